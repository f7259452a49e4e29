using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GWOPObj
{
    /// <summary>
    /// Tabele 1-5 załącznika 2 i ich komentarze.
    /// </summary>
    public partial class CWniosek
    {
        private List<CZal2Pozycja> m_lPozycjeZal21bGora = new List<CZal2Pozycja>();
        private List<CZal2Pozycja> m_lPozycjeZal21bDolLewa = new List<CZal2Pozycja>();
        private List<CZal2Pozycja> m_lPozycjeZal21bDolPrawa = new List<CZal2Pozycja>();
        private List<CZal2Pozycja> m_lPozycjeZal22 = new List<CZal2Pozycja>();
        private List<CZal2Pozycja> m_lPozycjeZal23 = new List<CZal2Pozycja>();
        private List<CZal2Pozycja> m_lPozycjeZal24 = new List<CZal2Pozycja>();
        private List<CZal2Pozycja> m_lPozycjeZal25 = new List<CZal2Pozycja>();
        private string m_strZal28Komentarz = "";

        [XmlArray("ZAL2_1B_GORA")] [XmlArrayItem("POZYCJA")]
        public List<CZal2Pozycja> Pozycje_Zal2_1B_Gora { get { return m_lPozycjeZal21bGora; } set { m_lPozycjeZal21bGora = value; } }
        [XmlArray("ZAL2_1B_DOL_LEWA")] [XmlArrayItem("POZYCJA")]
        public List<CZal2Pozycja> Pozycje_Zal2_1B_DolLewa { get { return m_lPozycjeZal21bDolLewa; } set { m_lPozycjeZal21bDolLewa = value; } }
        [XmlArray("ZAL2_1B_DOL_PRAWA")] [XmlArrayItem("POZYCJA")]
        public List<CZal2Pozycja> Pozycje_Zal2_1B_DolPrawa { get { return m_lPozycjeZal21bDolPrawa; } set { m_lPozycjeZal21bDolPrawa = value; } }
        [XmlArray("ZAL2_2")] [XmlArrayItem("POZYCJA")]
        public List<CZal2Pozycja> Pozycje_Zal2_2 { get { return m_lPozycjeZal22; } set { m_lPozycjeZal22 = value; } }
        [XmlArray("ZAL2_3")] [XmlArrayItem("POZYCJA")]
        public List<CZal2Pozycja> Pozycje_Zal2_3 { get { return m_lPozycjeZal23; } set { m_lPozycjeZal23 = value; } }
        [XmlArray("ZAL2_4")] [XmlArrayItem("POZYCJA")]
        public List<CZal2Pozycja> Pozycje_Zal2_4 { get { return m_lPozycjeZal24; } set { m_lPozycjeZal24 = value; } }
        [XmlArray("ZAL2_5")] [XmlArrayItem("POZYCJA")]
        public List<CZal2Pozycja> Pozycje_Zal2_5 { get { return m_lPozycjeZal25; } set { m_lPozycjeZal25 = value; } }
        [XmlElement("ZAL2_8_KOMENTARZ")]
        public string Zal28Komentarz { get { return m_strZal28Komentarz; } set { m_strZal28Komentarz = value; } }

        /// <summary>
        /// Listy tabel 1-5 w kolejności arkuszy pliku Excela: 1B (góra, dół lewa, dół prawa), 2, 3, 4, 5.
        /// Metoda, nie właściwość, żeby GWPBaseObj.Helper.NormalizeStrings nie schodził w tablicę list.
        /// </summary>
        public List<CZal2Pozycja>[] Tabele_Zal2_1_5()
        {
            return new List<CZal2Pozycja>[] { m_lPozycjeZal21bGora, m_lPozycjeZal21bDolLewa, m_lPozycjeZal21bDolPrawa,
                m_lPozycjeZal22, m_lPozycjeZal23, m_lPozycjeZal24, m_lPozycjeZal25 };
        }

        /// <summary>
        /// Zwraca true, gdy załącznik 2 ma już pozycje lub wpisane wartości, które import nadpisze.
        /// </summary>
        public bool SprawdzCzyIsniejaPozycjeZestawieniaDokumentow()
        {
            foreach (List<CZal2Pozycja> lista in Tabele_Zal2_1_5())
            {
                if (lista.Count > 0)
                    return true;
            }

            if (Pozycje_Zal2_6_Dodatkowe.Count > 0 || Pozycje_Zal2_8_Uzytkownika.Count > 0)
                return true;

            foreach (CZal2_6Pozycja pozycja in Pozycje_Zal2_6)
            {
                // K i M wiersza bez podziału na płeć pokazują "Nie dotyczy", więc liczą się tylko
                // w pozostałych wierszach.
                if ((pozycja.WDW_Gui + pozycja.Mr_O_Gui + pozycja.Mp_O_Gui).Length > 0 || !pozycja.Row.KM_ND
                    && (pozycja.Mr_K_Gui + pozycja.Mr_M_Gui + pozycja.Mp_K_Gui + pozycja.Mp_M_Gui).Length > 0)
                    return true;
            }

            foreach (CZal2_8Pozycja pozycja in Pozycje_Zal2_8)
            {
                if ((pozycja.WartoscDocelowa + pozycja.ZakonczylyK + pozycja.ZakonczylyM + pozycja.KontynuujaK + pozycja.KontynuujaM).Length > 0)
                    return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Wiersz tabel 1-5 załącznika 2: liczba uczestników w okresie rozliczeniowym (Mr) i od początku
    /// realizacji projektu (Mp), kobiety, mężczyźni i ogółem.
    /// </summary>
    [Serializable]
    public class CZal2Pozycja
    {
        public string Lp { get; set; }
        public string Nazwa { get; set; }
        public string Mr_K { get; set; }
        public string Mr_M { get; set; }
        public string Mr_O { get; set; }
        public string Mp_K { get; set; }
        public string Mp_M { get; set; }
        public string Mp_O { get; set; }
    }
}
