using System;
using System.Data;
using System.Text;
using System.Xml;
using GWOPObj;
using MinoZa;

namespace GWOPImpExp
{
    /// <summary>
    /// Eksport wniosku do KSI oraz eksport i import wskaźników POKL (tabela 7 załącznika 2).
    /// Plik wskaźników: &lt;WSKAZNIKI_POKL&gt; z elementami &lt;WSKAZNIK&gt;, których atrybuty
    /// odpowiadają kolumnom tabeli 7; wskaźnik rozpoznawany jest po nazwie (name słownika "wskaznikiPOKL").
    /// </summary>
    public class KSIController
    {
        /// <summary>
        /// Zapisuje wniosek w pliku XML dla KSI z kodami priorytetu, działania i wskaźników
        /// ze słowników. Brak wartości wymaganej przez KSI kończy się wyjątkiem "KSI - Brak ...".
        /// </summary>
        public static void EksportDoKSI(string fileName, CWniosek wniosek, CSlowniki slowniki)
        {
            CSlownikElement priorytet = slowniki.DajSlownik("priorytety").ELEM(wniosek.PROJEKT_PRIORYTET, false);
            if (priorytet == null)
            {
                throw new Exception("KSI - Brak priorytetu projektu.");
            }

            CSlownikElement dzialanie = slowniki.DajSlownik("dzialania").ELEM(wniosek.PROJEKT_DZIALANIE, false);
            if (dzialanie == null)
            {
                throw new Exception("KSI - Brak działania projektu.");
            }

            DataTable dtWskazniki = CDictionariesUtils.FiltrujWskazniki(dzialanie, slowniki.DajSlownik("wskaznikiPOKL"));
            string[] kody = new string[wniosek.Pozycje_Zal2_6.Count];
            for (int i = 0; i < kody.Length; i++)
            {
                DataRow wiersz = ZnajdzWskaznik(dtWskazniki, wniosek.Pozycje_Zal2_6[i].Nazwa);
                if (wiersz == null)
                {
                    throw new Exception("KSI - Brak kodu wskaźnika: " + wniosek.Pozycje_Zal2_6[i].Nazwa);
                }
                kody[i] = wiersz["valuestr"].ToString();
            }

            using (XmlTextWriter writer = new XmlTextWriter(fileName, Encoding.UTF8))
            {
                writer.Formatting = Formatting.Indented;
                writer.WriteStartElement("KSI");
                writer.WriteAttributeString("APP_WERSJA", wniosek.APP_WERSJA);
                writer.WriteStartElement("PRIORYTET");
                // valuestr priorytetu to wzorzec działań, np. "POKL.06.%"
                writer.WriteAttributeString("KOD", priorytet.WARTOSC_2.TrimEnd('%', '.'));
                writer.WriteString(priorytet.NAZWA);
                writer.WriteEndElement();
                writer.WriteStartElement("DZIALANIE");
                writer.WriteAttributeString("KOD", dzialanie.WARTOSC_2);
                writer.WriteString(dzialanie.NAZWA);
                writer.WriteEndElement();
                writer.WriteStartElement("WSKAZNIKI");
                for (int i = 0; i < kody.Length; i++)
                {
                    ZapiszWskaznik(writer, wniosek.Pozycje_Zal2_6[i], kody[i]);
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Zapisuje wskaźniki tabeli 7 do pliku XML.
        /// </summary>
        public static void EksportWskaznikowPOKL(string fileName, CWniosek wniosek)
        {
            using (XmlTextWriter writer = new XmlTextWriter(fileName, Encoding.UTF8))
            {
                writer.Formatting = Formatting.Indented;
                writer.WriteStartElement("WSKAZNIKI_POKL");
                foreach (CZal2_6Pozycja pozycja in wniosek.Pozycje_Zal2_6)
                {
                    ZapiszWskaznik(writer, pozycja, null);
                }
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Wczytuje wskaźniki z pliku zapisanego przez EksportWskaznikowPOKL, tylko te obecne w dt.
        /// Zwraca false, gdy żaden nie pasuje.
        /// </summary>
        public static bool ImportWskaznikPOKL(string fileName, CWniosek wniosek, DataTable dt)
        {
            return Wczytaj(fileName, wniosek, dt, false);
        }

        /// <summary>
        /// Przenosi z pliku wskaźników wcześniejszego wniosku wartości od początku realizacji
        /// projektu (Mp), tylko dla wskaźników obecnych w dt, i wylicza na nowo stopień realizacji.
        /// Zwraca false, gdy żaden nie pasuje.
        /// </summary>
        public static bool ImportHistoriiWskaznikowPOKL(string fileName, CWniosek wniosek, DataTable dt)
        {
            return Wczytaj(fileName, wniosek, dt, true);
        }

        private static bool Wczytaj(string fileName, CWniosek wniosek, DataTable dt, bool tylkoHistoria)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(fileName);
            }
            catch (XmlException)
            {
                // plik, który nie jest XML-em, nie zawiera żadnego wskaźnika
                return false;
            }

            bool wczytano = false;
            foreach (XmlElement el in doc.SelectNodes("/WSKAZNIKI_POKL/WSKAZNIK"))
            {
                DataRow wiersz = ZnajdzWskaznik(dt, el.GetAttribute("NAZWA"));
                if (wiersz == null)
                {
                    continue;
                }

                CZal2_6Pozycja pozycja = DajPozycje(wniosek, wiersz["name"].ToString(), el);
                if (!tylkoHistoria)
                {
                    pozycja.WDW_Gui = el.GetAttribute("WDW");
                    pozycja.Mr_K_Gui = el.GetAttribute("MR_K");
                    pozycja.Mr_M_Gui = el.GetAttribute("MR_M");
                    pozycja.Mr_O_Gui = el.GetAttribute("MR_O");
                    pozycja.SRW_Gui = el.GetAttribute("SRW");
                }
                pozycja.Mp_K_Gui = el.GetAttribute("MP_K");
                pozycja.Mp_M_Gui = el.GetAttribute("MP_M");
                pozycja.Mp_O_Gui = el.GetAttribute("MP_O");
                if (tylkoHistoria)
                {
                    // stopień realizacji zależy od wartości od początku realizacji projektu
                    pozycja.WyliczSRW();
                }
                wczytano = true;
            }

            if (wczytano)
            {
                wniosek.WskaznikiPOKLWczytano = true;
            }
            return wczytano;
        }

        /// <summary>
        /// Zwraca wiersz tabeli 7 o podanej nazwie wskaźnika; brakujący dopisuje na końcu widocznych (wiersze
        /// dodatkowe numerowane dalej), z rodzajem
        /// wiersza (atrybuty TYP i KM_ND) z elementu pliku.
        /// </summary>
        internal static CZal2_6Pozycja DajPozycje(CWniosek wniosek, string nazwa, XmlElement el)
        {
            foreach (CZal2_6Pozycja pozycja in wniosek.Pozycje_Zal2_6)
            {
                if (pozycja.Nazwa == nazwa)
                {
                    return pozycja;
                }
            }
            CZal2_6Pozycja nowa = new CZal2_6Pozycja();
            if (el.HasAttribute("TYP"))
            {
                nowa.Row.Mode = (CWniosek.TypeOfRow6)Enum.Parse(typeof(CWniosek.TypeOfRow6), el.GetAttribute("TYP"));
            }
            nowa.Row.KM_ND = el.GetAttribute("KM_ND") == "true";
            nowa.Lp = (wniosek.Pozycje_Zal2_6_TylkoWidoczne.Count + 1).ToString();
            nowa.Nazwa = nazwa;
            wniosek.Pozycje_Zal2_6.Add(nowa);
            wniosek.NumerujZal26Dodatkowe();
            return nowa;
        }

        private static DataRow ZnajdzWskaznik(DataTable dt, string nazwa)
        {
            if (dt != null)
            {
                foreach (DataRow wiersz in dt.Rows)
                {
                    if (wiersz["name"].ToString() == nazwa)
                    {
                        return wiersz;
                    }
                }
            }
            return null;
        }

        private static void ZapiszWskaznik(XmlWriter writer, CZal2_6Pozycja pozycja, string kod)
        {
            writer.WriteStartElement("WSKAZNIK");
            if (kod != null)
            {
                writer.WriteAttributeString("KOD", kod);
            }
            writer.WriteAttributeString("TYP", pozycja.Row.Mode.ToString());
            writer.WriteAttributeString("KM_ND", pozycja.Row.KM_ND ? "true" : "false");
            writer.WriteAttributeString("LP", pozycja.Lp);
            writer.WriteAttributeString("NAZWA", pozycja.Nazwa);
            writer.WriteAttributeString("WDW", pozycja.WDW_Gui);
            writer.WriteAttributeString("MR_K", pozycja.Mr_K_Gui);
            writer.WriteAttributeString("MR_M", pozycja.Mr_M_Gui);
            writer.WriteAttributeString("MR_O", pozycja.Mr_O_Gui);
            writer.WriteAttributeString("MP_K", pozycja.Mp_K_Gui);
            writer.WriteAttributeString("MP_M", pozycja.Mp_M_Gui);
            writer.WriteAttributeString("MP_O", pozycja.Mp_O_Gui);
            writer.WriteAttributeString("SRW", pozycja.SRW_Gui);
            writer.WriteEndElement();
        }
    }
}
