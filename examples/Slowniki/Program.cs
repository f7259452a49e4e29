using System;
using System.Collections.Generic;
using System.Windows.Forms;

using LanraTro.Classes;
using LanraTro.Forms;
using MinoZa;

namespace Slowniki
{
    /// <summary>
    /// Przykład: okna ustawień SQL i DBF (SQLCfg/cfg.xml) i słownik "wskaznikiPOKL" zapisany w
    /// bazie, usunięte dwa wiersze i tabela wczytana z powrotem. Z argumentem (adres serwera, np.
    /// 127.0.0.1,14330) okna same wpisują serwer i zapisują; bez niego czekają na użytkownika.
    /// </summary>
    static class Program
    {
        private static bool m_bSam;

        [STAThread]
        static void Main(string[] args)
        {
            m_bSam = args.Length > 0;
            string strSerwer = m_bSam ? args[0] : null;
            Pokaz(new FormSQLParams(), "sERVERTextBox", strSerwer);
            Pokaz(new FormDBFParams(), "dBTextBox", null);
            Pokaz(new FormSQLParams(), "sERVERTextBox", null);

            SQL oSql = SQL.OpenConfig();
            CSlownik oSlownik = new CSlowniki().DajSlownik("wskaznikiPOKL");
            List<CSlownikElement> lista = oSlownik.ListaDoEdycji;
            // Wartość 0 to wpis, którego nie ma jeszcze w bazie: zapis nada mu identyfikator.
            foreach (CSlownikElement oElement in lista)
                oElement.Wartosc = 0;
            lista.Add(new CSlownikElement("Liczba osób objętych wsparciem", 0, "6.1.3"));
            oSlownik.ZapiszDoBazy(oSql);
            Wypisz("Po pierwszym zapisie", lista);

            lista[0].WARTOSC_2 = "6.1.1 (zmieniony)";
            oSlownik.ZapiszDoBazy(oSql);
            oSlownik.Usun(oSql, lista.GetRange(1, 2));

            CSlowniki oSlowniki = new CSlowniki();
            oSlowniki.DodajSlownik("dbo.wskaznikiPOKL", oSql.SQLOper);
            Wypisz("Tabela [dbo].[wskaznikiPOKL] po zmianie i usunięciu dwóch wierszy", oSlowniki.DajSlownik("dbo.wskaznikiPOKL").ListaDoEdycji);
        }

        /// <summary>
        /// Pokazuje okno ustawień; bez użytkownika wpisuje w pole podaną wartość (null: zostawia
        /// wczytaną) i po sekundzie klika przycisk zapisu.
        /// </summary>
        static void Pokaz(BASE oOkno, string strPole, string strWartosc)
        {
            TextBox oPole = (TextBox)oOkno.Controls[strPole];
            oOkno.Shown += delegate
            {
                Console.WriteLine("{0}: {1} = {2}", oOkno.Name, strPole, oPole.Text);
                if (strWartosc != null)
                {
                    oPole.Focus();
                    oPole.Text = strWartosc;
                }
            };
            Timer oZegar = new Timer { Interval = 1000, Enabled = m_bSam };
            oZegar.Tick += delegate
            {
                oZegar.Stop();
                Button oPrzycisk = (Button)oOkno.Controls["button1"];
                oPrzycisk.Focus();
                oPrzycisk.PerformClick();
            };
            Console.WriteLine("{0}: {1}", oOkno.Name, oOkno.ShowDialog());
        }

        static void Wypisz(string strNaglowek, List<CSlownikElement> lista)
        {
            Console.WriteLine(strNaglowek + ":");
            foreach (CSlownikElement oElement in lista)
                Console.WriteLine("  {0,3}  {1,-20} {2}", oElement.Wartosc, oElement.WARTOSC_2, oElement.NAZWA);
        }
    }
}
