/*
 * Holds one named dictionary in two separate forms: an element list filled by XML deserialization
 * or ELEM, and a DataTable read lazily from the resource named by NazwaPliku or assigned directly.
 * The name indexer and ELEM search only the element list. ListaDoEdycji copies table rows into an
 * edit list, and ZapiszDoBazy writes that list back through stored procedures, so ListaDoEdycji
 * must be read before saving or nothing is written. Usun deletes given elements by their numeric
 * value.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using System.Resources;
using System.Collections.Generic;
using System.Xml.Serialization;

using LanraTro.Classes;
using GWOPResources;

namespace MinoZa
{
    /// <summary>
    /// Summary description for CSlownik.
    /// </summary>
    [XmlRoot(ElementName = "Slownik",
        IsNullable = false)]
    public class CSlownik
    {
        [XmlAttribute("nazwa")]
        public String NazwaSlownika = "";

        /// <summary>
        /// Resource key or file path; the DataTable getters use it as the resource key.
        /// </summary>
        [XmlIgnore()]
        public String NazwaPliku = "";

        private ArrayList m_aElementy = new ArrayList();
        private DataTable m_dtElementy; 

         private List<CSlownikElement> m_lListaElementów = new List<CSlownikElement>();

        public CSlownik()
        {
        }

        public void Dispose()
        {
        }

        public CSlownik( String nazwa,
                         String plik
                         )
        {
            NazwaPliku    = plik;
            NazwaSlownika = nazwa;
        }

        [XmlIgnore()]
        public DataTable DataTable
        {
            get
            {
                // Loaded only on first read; a table assigned through the setter is never replaced
                // here. If the resource holds no element table, the result stays null and the load
                // is retried next time.
                if (m_dtElementy == null)
                {
                    DataSet dsSlownik = WczytajSlownikDoDS(NazwaPliku);
                    m_dtElementy = dsSlownik.Tables["element"];
                }
                return m_dtElementy; 
            }
            set { m_dtElementy = value; }

        }
        [XmlIgnore()]
        public DataTable DataTableFill
        {
            get
            {
                    // Unlike DataTable, reloads the resource on every read and overwrites the
                    // cached table, discarding any assigned one.
                    DataSet dsSlownik = WczytajSlownikDoDS(NazwaPliku);
                    m_dtElementy = dsSlownik.Tables["element"];
                    
                return m_dtElementy;
            }
            set { m_dtElementy = value; }

        }

        /// <summary>
        /// XML serialization reads and writes elements through this array: the getter copies the
        /// list so editing the array leaves it unchanged, and the setter ignores null, clears the
        /// list and re-adds each item through DodajDoListy so PARENT is set.
        /// </summary>
        [XmlElement("element")]
        public CSlownikElement[] ELEMS
        {
            get
            {
                // zwracana jest po prostu zawartość kolekcji
                CSlownikElement[] Elementy = 
                    new CSlownikElement[m_aElementy.Count];
                m_aElementy.CopyTo(Elementy);
                return (Elementy);
            }
            set
            {
                if (value == null) return;
                if (m_aElementy == null)
                    m_aElementy = new ArrayList();
                m_aElementy.Clear();

                foreach (CSlownikElement Item in value)
                    DodajDoListy(Item);

            }
        }

        public void DodajDoListy(CSlownikElement pozycja)
        {
            if (m_aElementy == null)
            {
                m_aElementy = new ArrayList();
            }

            pozycja.PARENT = this;
            m_aElementy.Add(pozycja);
        }


        /// <summary>
        /// Returns WARTOSC_2 of the first element whose NAZWA equals the key, found by a linear
        /// scan; a missing key throws rather than returning null.
        /// </summary>
        public String this[String Nazwa]
        {
            get
            {
                foreach (CSlownikElement item in m_aElementy)
                {
                    if (item.NAZWA == Nazwa)
                        return (item.WARTOSC_2);
                }
                throw new Exception("Brak elementu w słowniku");
            }
        }

        /// <summary>
        /// Finds the first element named klucz; when none exists and dodaj is true, appends a new
        /// one with value 0 and an empty string, otherwise returns null.
        /// </summary>
        public CSlownikElement ELEM (String klucz, bool dodaj) 
        {
            foreach (CSlownikElement item in m_aElementy)
            {
                if (item.NAZWA == klucz)
                    return (item);
            }
            if (dodaj)
            {
                CSlownikElement nowy = new CSlownikElement(klucz, 0,"");
                DodajDoListy(nowy);
                return (nowy);
            }
            return (null);

        }

        public void ZapiszDoXML(String FileName)
        {
            XmlSerializer serializer =
                new XmlSerializer(typeof(CSlownik));
            // The writer is closed also when serialization throws.
            using (TextWriter writer = new StreamWriter(FileName))
            {
                serializer.Serialize(writer, this);
                writer.Close();
            }
        }

        /// <summary>
        /// Deserializes from a file path and records that path in NazwaPliku.
        /// </summary>
        public static CSlownik OtworzZXML(String FileName)
        {
            CSlownik cSlownik;
            XmlSerializer Serializer = 
                new XmlSerializer(typeof(CSlownik));
            using (TextReader Reader = 
                new StreamReader(FileName))
            {
                cSlownik = (CSlownik)Serializer.Deserialize(Reader);
                Reader.Close();
            }

            cSlownik.NazwaPliku    = FileName;

            return (cSlownik);
        }

        /// <summary>
        /// Parses dictionary XML held in a string, with external resolution turned off; NazwaPliku
        /// gets dicName so a later DataTable read loads the resource with that key.
        /// </summary>
        public static CSlownik OtworzZXML(String dicName,String dicXML)
        {
            CSlownik cSlownik = new CSlownik();
            var tr = new StringReader(dicXML);
            if (tr != null)
            {
                XmlTextReader xr = new XmlTextReader(tr);
                if (xr != null)
                {
                    xr.XmlResolver = null;
                    XmlSerializer serializer = new XmlSerializer(typeof(CSlownik));

                    cSlownik = (CSlownik)serializer.Deserialize(xr);
                    xr.Close();

                    cSlownik.NazwaPliku = dicName;
                }
            }
            return cSlownik;
        }

        /// <summary>
        /// Reads the resource string named by strFilename into a new DataSet, again without an XML
        /// resolver; when the resource manager is null the DataSet comes back empty.
        /// </summary>
        public static DataSet WczytajSlownikDoDS(String strFilename)
        {
            ResourceManager rm = ResourcesRM.DictionariesRM;
            DataSet DataSet = new DataSet();
            if (rm != null)
            {
                string str = rm.GetString(strFilename);
                StringReader tr = new StringReader(str);

                if (tr != null)
                {
                    XmlTextReader xr = new XmlTextReader(tr);
                    if (xr != null)
                    {
                        xr.XmlResolver = null;
                        DataSet.ReadXml(xr);
                        xr.Close();
                    }
                }
            }
            return DataSet;
        }

        [XmlIgnore()]
        public List<CSlownikElement> ListaDoEdycji
        {
            get {
                // Built from DataTable only while the list is empty, so a dictionary with no rows
                // rereads on each access; rows need name, valuestr and an integer-convertible
                // value column.
                if (m_lListaElementów.Count == 0)
                {
                    CSlownikElement cSlownikElement;

                    foreach (DataRow oDataRow in DataTable.Rows)
                    {
                        cSlownikElement = new CSlownikElement();
                        cSlownikElement.NAZWA = oDataRow["name"].ToString();
                        cSlownikElement.Wartosc = Convert.ToInt32( oDataRow["value"]);
                        cSlownikElement.WARTOSC_2 = oDataRow["valuestr"].ToString();
                        m_lListaElementów.Add(cSlownikElement);
                    }
                    
                }
               return m_lListaElementów;
            }
            set {  m_lListaElementów = value; }
        }

        /// <summary>
        /// Doubles single quotes so the text stays inside its quoted SQL literal; null passes
        /// through.
        /// </summary>
        private static string ZabezpieczTekst(string tekst)
        {
            return tekst == null ? null : tekst.Replace("'", "''");
        }

        public void ZapiszDoBazy(LanraTro.Classes.SQL oSql)
        {


            // Only the list from ListaDoEdycji is saved; if it was never built or is empty,
            // nothing runs.
            if (m_lListaElementów.Count != 0)
            {
                foreach (CSlownikElement cSlownikElement in m_lListaElementów)
                {
                    // Value 0 marks an element not yet in the database: the first cell returned by
                    // the insert procedure becomes its value, so a second save updates it instead
                    // of inserting again.
                    if (cSlownikElement.Wartosc == 0)
                    {
                        // insert -> trza odczytać retrun valuye
                        string strQuery = String.Format(" [dbo].[OM_InsertDictElem] '{0}' , '{1}' , '{2}' ", ZabezpieczTekst(NazwaSlownika), ZabezpieczTekst(cSlownikElement.NAZWA), ZabezpieczTekst(cSlownikElement.WARTOSC_2));
                        DataSet dsReturned = oSql.SQLOper.ProvideDataSet(strQuery);
                        cSlownikElement.Wartosc = Convert.ToInt32(dsReturned.Tables[0].Rows[0][0]);
                    }
                    else
                    {
                        // update -> execute only
                        string strQuery = String.Format(" [dbo].[OM_UpdateDictElem] '{3}' , '{0}' , '{1}' , '{2}' ", ZabezpieczTekst(NazwaSlownika), ZabezpieczTekst(cSlownikElement.NAZWA), ZabezpieczTekst(cSlownikElement.WARTOSC_2), cSlownikElement.Wartosc);
                        oSql.SQLOper.ExecuteQuery(strQuery);
                    }
                }
                
            }

        }

        /// <summary>
        /// Runs the delete procedure once per listed element, keyed by its numeric value and this
        /// dictionary's name; the element lists held here are left unchanged.
        /// </summary>
        public void Usun(LanraTro.Classes.SQL oSql, List<CSlownikElement> list)
        {
            foreach (CSlownikElement cSlownikElement in list)
            {
                string strQuery = String.Format(" [dbo].[OM_DeleteDictElem] '{1}' , '{0}' ", cSlownikElement.Wartosc, ZabezpieczTekst(NazwaSlownika));
                oSql.SQLOper.ExecuteQuery(strQuery);
            }
        }

    }
}
