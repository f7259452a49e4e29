/*
 * Collects dictionaries in a hashtable keyed by name. It fills the table at construction from
 * every resource of the dictionary resource manager for the current culture, and lets callers add
 * further dictionaries built from a resource key or a whole database table.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using GWOPResources;

namespace MinoZa
{
    /// <summary>
    /// Slowniki to zbiór slowników
    /// </summary>
    public class CSlowniki
    {
        private Hashtable m_htSlowniki;

        public Hashtable Slowniki
        {
            get { return m_htSlowniki; }
            set { m_htSlowniki = value; }
        }

        public CSlowniki()
        {
            m_htSlowniki = new Hashtable();

            ResourceManager rm = ResourcesRM.DictionariesRM;

            if (rm != null)
            {
                ResourceSet rs = rm.GetResourceSet(Thread.CurrentThread.CurrentCulture, true, true);
                if (rs != null)
                {
                    System.Collections.IDictionaryEnumerator enumRes = rs.GetEnumerator();

                    if (enumRes != null)
                    {
                        // Each resource value is parsed as dictionary XML; its key becomes
                        // NazwaPliku so the lazy DataTable reloads that same resource. The
                        // hashtable key is the nazwa attribute, and a repeated name makes
                        // Hashtable.Add throw.
                        while (enumRes.MoveNext())
                        {
                            String strResNode = enumRes.Key.ToString();
                            CSlownik cSlownik = CSlownik.OtworzZXML(strResNode, enumRes.Value.ToString());
                            cSlownik.NazwaPliku = strResNode;

                            DodajSlownik(cSlownik);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null for an unknown name.
        /// </summary>
        public CSlownik DajSlownik(string nazwa)
        {
            return (CSlownik)m_htSlowniki[nazwa];
        }

        public DataTable this[String NazwaSlownika]
        {
            get
            {
                // An unknown name gives null, whose DataTable read throws; that and any loading
                // failure are reported as a missing dictionary.
                try
                {
                    return ((CSlownik)m_htSlowniki[NazwaSlownika]).DataTable;
                }
                catch
                { throw new Exception(String.Format("Brak słownika o nazwie '{0}'", NazwaSlownika)); }
            }
        }

        public void DodajSlownik(String Nazwa,
                                               String Plik)
        {
            CSlownik Nowy = new CSlownik(Nazwa, Plik);
            m_htSlowniki.Add(Nazwa, Nowy);
        }

        public void DodajSlownik(CSlownik slownik)
        {
            m_htSlowniki.Add(slownik.NazwaSlownika, slownik);
        }

        /// <summary>
        /// Brackets each dot-separated part, unwrapping and unescaping any existing brackets first
        /// so they are not doubled: dbo.[a]]b] becomes [dbo].[a]]b].
        /// </summary>
        private static string CytujNazweTabeli(string nazwa)
        {
            string[] czesci = nazwa.Split('.');
            for (int i = 0; i < czesci.Length; i++)
            {
                string c = czesci[i].Trim();
                if (c.Length >= 2 && c.StartsWith("[") && c.EndsWith("]"))
                    c = c.Substring(1, c.Length - 2).Replace("]]", "]");
                czesci[i] = "[" + c.Replace("]", "]]") + "]";
            }
            return String.Join(".", czesci);
        }

        /// <summary>
        /// Loads every row of the table and assigns it as the DataTable, so no resource is read;
        /// NazwaPliku stays empty.
        /// </summary>
        public void DodajSlownik(String table_name, LanraTro.Classes.SQLHelper oSQL)
        {
            DataSet dsTable = oSQL.ProvideDataSet(" select * from " + CytujNazweTabeli(table_name));
            CSlownik Nowy = new CSlownik();
            Nowy.NazwaSlownika = table_name;
            Nowy.DataTable = dsTable.Tables[0];
            DodajSlownik(Nowy);
        }
    }
}
