using System;
using System.Globalization;
using System.Xml.Serialization;

namespace GWOPObj
{
    /// <summary>
    /// Wiersz tabeli 7 załącznika 2 (postęp rzeczowy): wartość docelowa wskaźnika (kolumna 3),
    /// wartości w okresie rozliczeniowym (4-6) i od początku realizacji projektu (7-9) dla kobiet,
    /// mężczyzn i ogółem, stopień realizacji wskaźnika (10) = (9/3)*100.
    /// </summary>
    [Serializable]
    public class CZal2_6Pozycja
    {
        public const string NIE_DOTYCZY = "Nie dotyczy";
        public const string NIE_OKRESLONO = "Nie określono";
        internal static readonly CultureInfo PL = new CultureInfo("pl-PL");

        /// <summary>
        /// Rodzaj wiersza: typ wartości (Mode) i brak podziału na kobiety i mężczyzn (KM_ND, wtedy
        /// wpisuje się tylko Ogółem). Bez KM_ND Ogółem jest sumą K i M, chyba że wartości są
        /// procentami.
        /// </summary>
        public class CRow6
        {
            [XmlAttribute("TYP")] public CWniosek.TypeOfRow6 Mode = CWniosek.TypeOfRow6.Integer;
            [XmlAttribute("KM_ND")] public bool KM_ND = false;
            /// <summary>
            /// Wiersz dodany przez użytkownika: ma edytowalną nazwę.
            /// </summary>
            [XmlAttribute("DODATKOWY")] public bool Dodatkowy = false;

            public bool IsEditable(string property)
            {
                switch (property)
                {
                    case "Nazwa": return Dodatkowy;
                    case "WDW_Gui": return true;
                    case "Mr_K_Gui": case "Mr_M_Gui": case "Mp_K_Gui": case "Mp_M_Gui": return !KM_ND;
                    case "Mr_O_Gui": case "Mp_O_Gui": return KM_ND || Mode == CWniosek.TypeOfRow6.Percent;
                    default: return false;
                }
            }

            public bool IsDecimal(string property)
            {
                return property != "Nazwa" && IsEditable(property) && Mode != CWniosek.TypeOfRow6.Integer;
            }

            public bool IsInteger(string property)
            {
                return property != "Nazwa" && IsEditable(property) && Mode == CWniosek.TypeOfRow6.Integer;
            }
        }

        private CRow6 m_oRow = new CRow6();
        private bool m_bWidoczny = true;
        private string m_strLp = "";
        private string m_strNazwa = "";
        private string m_strWDW = "";
        private string m_strMrK = "";
        private string m_strMrM = "";
        private string m_strMrO = "";
        private string m_strMpK = "";
        private string m_strMpM = "";
        private string m_strMpO = "";
        private string m_strSRW = "";

        /// <summary>
        /// Zapisywany przed wartościami, bo od niego zależy, które z nich się wczytuje.
        /// </summary>
        [XmlElement("ROW")] public CRow6 Row { get { return m_oRow; } set { m_oRow = value; } }
        /// <summary>
        /// Wiersz pokazywany w tabeli 7 (Pozycje_Zal2_6_TylkoWidoczne).
        /// </summary>
        [XmlAttribute("WIDOCZNY")] public bool Widoczny { get { return m_bWidoczny; } set { m_bWidoczny = value; } }
        [XmlElement("LP")] public string Lp { get { return m_strLp; } set { m_strLp = value ?? ""; } }
        [XmlElement("NAZWA")] public string Nazwa { get { return m_strNazwa; } set { m_strNazwa = value ?? ""; } }
        [XmlElement("WDW")] public string WDW_Gui { get { return m_strWDW; } set { m_strWDW = value == NIE_OKRESLONO ? value : Wartosc(value, "WDW_Gui"); } }
        [XmlElement("MR_K")] public string Mr_K_Gui { get { return KM(m_strMrK); } set { m_strMrK = Wartosc(value, "Mr_K_Gui"); } }
        [XmlElement("MR_M")] public string Mr_M_Gui { get { return KM(m_strMrM); } set { m_strMrM = Wartosc(value, "Mr_M_Gui"); } }
        [XmlElement("MR_O")] public string Mr_O_Gui { get { return Ogolem(m_strMrO, m_strMrK, m_strMrM, "Mr_O_Gui"); } set { m_strMrO = Wartosc(value, "Mr_O_Gui"); } }
        [XmlElement("MP_K")] public string Mp_K_Gui { get { return KM(m_strMpK); } set { m_strMpK = Wartosc(value, "Mp_K_Gui"); } }
        [XmlElement("MP_M")] public string Mp_M_Gui { get { return KM(m_strMpM); } set { m_strMpM = Wartosc(value, "Mp_M_Gui"); } }
        [XmlElement("MP_O")] public string Mp_O_Gui { get { return Ogolem(m_strMpO, m_strMpK, m_strMpM, "Mp_O_Gui"); } set { m_strMpO = Wartosc(value, "Mp_O_Gui"); } }
        /// <summary>
        /// Wyliczany przez WyliczSRW.
        /// </summary>
        [XmlElement("SRW")] public string SRW_Gui { get { return m_strSRW; } set { m_strSRW = value ?? ""; } }
        /// <summary>
        /// Tylko Ogółem: to samo co Row.KM_ND.
        /// </summary>
        [XmlIgnore] public bool TylkoO { get { return m_oRow.KM_ND; } set { m_oRow.KM_ND = value; } }

        /// <summary>
        /// Wartość docelowa "Nie określono".
        /// </summary>
        public void UstawNieOkreslono()
        {
            m_strWDW = NIE_OKRESLONO;
        }

        /// <summary>
        /// Kolumna 10 = (9/3)*100; zerowa wartość docelowa daje "Nie dotyczy" (jak w tabeli 8).
        /// </summary>
        public void WyliczSRW()
        {
            string strMpO = Mp_O_Gui;
            if (m_strWDW == NIE_OKRESLONO)
                m_strSRW = NIE_OKRESLONO;
            else if (m_strWDW.Length == 0 || strMpO.Length == 0)
                m_strSRW = "";
            else if (Liczba(m_strWDW) == 0)
                m_strSRW = NIE_DOTYCZY;
            else
                m_strSRW = Math.Round(Liczba(strMpO) / Liczba(m_strWDW) * 100, 2).ToString("0.00", PL);
        }

        private string KM(string wartosc)
        {
            return m_oRow.KM_ND ? NIE_DOTYCZY : wartosc;
        }

        /// <summary>
        /// Ogółem wpisane albo, gdy nie jest edytowalne, suma K i M (pusta, gdy brak K lub M).
        /// </summary>
        private string Ogolem(string o, string k, string m, string property)
        {
            if (m_oRow.IsEditable(property))
                return o;
            if (k.Length == 0 || m.Length == 0)
                return "";
            return Tekst(Liczba(k) + Liczba(m), m_oRow.Mode);
        }

        /// <summary>
        /// Sprawdza i ujednolica wartość komórki. Nie dotyczące komórki przyjmują tylko pustą
        /// wartość albo "Nie dotyczy"; wyliczane Ogółem pomija wpisaną wartość.
        /// </summary>
        private string Wartosc(string value, string property)
        {
            value = (value ?? "").Trim();
            if (!m_oRow.IsEditable(property))
            {
                if (value.Length == 0 || value == NIE_DOTYCZY || property.EndsWith("_O_Gui"))
                    return "";
                throw new CWniosek.Row6Exception("Wartość w tej kolumnie: " + NIE_DOTYCZY + ".");
            }
            return Normalizuj(value, m_oRow.Mode);
        }

        /// <summary>
        /// Tekst liczby w postaci ujednoliconej ("1,5", "12%"); "" dla pustego tekstu. Przecinek i
        /// kropka są separatorem dziesiętnym. Znak minus jest przyjmowany (grid koryguje go po
        /// edycji).
        /// </summary>
        internal static string Normalizuj(string value, CWniosek.TypeOfRow6 mode)
        {
            string s = (value ?? "").Replace(" ", "").Replace('.', ',');
            if (s.Length == 0)
                return "";
            bool bProcent = s.EndsWith("%");
            if (bProcent && mode != CWniosek.TypeOfRow6.Percent)
                throw new CWniosek.Row6Exception("Wartość nie może być podana w procentach.");
            decimal d;
            if (!decimal.TryParse(s.TrimEnd('%'), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, PL, out d))
                throw new CWniosek.Row6Exception("Nieprawidłowy format wprowadzonej wartości: \"" + value + "\".");
            if (mode == CWniosek.TypeOfRow6.Integer && d != decimal.Truncate(d))
                throw new CWniosek.Row6Exception("Wartość musi być liczbą całkowitą.");
            return Tekst(d, mode);
        }

        internal static string Tekst(decimal d, CWniosek.TypeOfRow6 mode)
        {
            return d.ToString("0.##########", PL) + (mode == CWniosek.TypeOfRow6.Percent ? "%" : "");
        }

        internal static decimal Liczba(string wartosc)
        {
            return decimal.Parse(wartosc.TrimEnd('%'), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, PL);
        }
    }
}
