using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using GWPBaseObj;
using OMErrorHelper;

namespace GWOPObj
{
    /// <summary>
    /// Wniosek o płatność.
    /// </summary>
    [Serializable]
    [XmlRoot("WNIOSEK")]
    public partial class CWniosek : CWniosekBase
    {
        public enum TypeOfRow6 { Integer, Decimal, Percent }

        public class Row6Exception : Exception
        {
            private bool m_bHandled = false;
            public Row6Exception(string message) : base(message) { }
            public bool Handled { get { return m_bHandled; } set { m_bHandled = value; } }
        }

        private string m_strProjektPriorytet = "";
        private string m_strProjektDzialanie = "";
        private bool m_bZal2Dostepne7 = false;
        private bool m_bZal28NieDotyczy = false;
        private List<CZal2_6Pozycja> m_lPozycjeZal26 = new List<CZal2_6Pozycja>();
        private List<CZal2_6Pozycja> m_lPozycjeZal26Dodatkowe = new List<CZal2_6Pozycja>();
        private List<CZal2_8Pozycja> m_lPozycjeZal28 = new List<CZal2_8Pozycja>();
        private List<CZal2_8Pozycja> m_lPozycjeZal28Uzytkownika = new List<CZal2_8Pozycja>();

        [XmlElement("PROJEKT_PRIORYTET")] public string PROJEKT_PRIORYTET { get { return m_strProjektPriorytet; } set { m_strProjektPriorytet = value; } }
        [XmlElement("PROJEKT_DZIALANIE")] public string PROJEKT_DZIALANIE { get { return m_strProjektDzialanie; } set { m_strProjektDzialanie = value; } }
        [XmlAttribute("ZAL2_DOSTEPNE_7")] public bool Zal2_Dostepne_7 { get { return m_bZal2Dostepne7; } set { m_bZal2Dostepne7 = value; } }
        [XmlAttribute("ZAL2_8_NIE_DOTYCZY")] public bool Zal2_8_NieDotyczy { get { return m_bZal28NieDotyczy; } set { m_bZal28NieDotyczy = value; } }

        [XmlArray("ZAL2_6")] [XmlArrayItem("POZYCJA")]
        public List<CZal2_6Pozycja> Pozycje_Zal2_6 { get { return m_lPozycjeZal26; } set { m_lPozycjeZal26 = value; } }
        [XmlArray("ZAL2_6_DODATKOWE")] [XmlArrayItem("POZYCJA")]
        public List<CZal2_6Pozycja> Pozycje_Zal2_6_Dodatkowe { get { return m_lPozycjeZal26Dodatkowe; } set { m_lPozycjeZal26Dodatkowe = value; } }
        /// <summary>
        /// Widoczne pozycje tabeli 7 (nowa lista tych samych obiektów).
        /// </summary>
        [XmlIgnore]
        public List<CZal2_6Pozycja> Pozycje_Zal2_6_TylkoWidoczne { get { return m_lPozycjeZal26.FindAll(p => p.Widoczny); } }
        [XmlArray("ZAL2_8")] [XmlArrayItem("POZYCJA")]
        public List<CZal2_8Pozycja> Pozycje_Zal2_8 { get { return m_lPozycjeZal28; } set { m_lPozycjeZal28 = value; } }
        [XmlArray("ZAL2_8_UZYTKOWNIKA")] [XmlArrayItem("POZYCJA")]
        public List<CZal2_8Pozycja> Pozycje_Zal2_8_Uzytkownika { get { return m_lPozycjeZal28Uzytkownika; } set { m_lPozycjeZal28Uzytkownika = value; } }

        /// <summary>
        /// Dodaje pusty wskaźnik użytkownika do tabeli 8; numeracja ciągnie się po wierszach tabeli.
        /// </summary>
        public void Zal2_8_Uzytkownika_Dodaj()
        {
            m_lPozycjeZal28Uzytkownika.Add(new CZal2_8Pozycja());
            NumerujZal28Uzytkownika();
        }

        public void Zal2_8_Uzytkownika_Usuń(CZal2_8Pozycja pozycja)
        {
            m_lPozycjeZal28Uzytkownika.Remove(pozycja);
            NumerujZal28Uzytkownika();
        }

        /// <summary>
        /// Dodaje pusty wiersz dodatkowy tabeli 7 (wartości dziesiętne, z podziałem na K i M).
        /// </summary>
        public void Zal2_6_Dodatkowe_Dodaj()
        {
            CZal2_6Pozycja pozycja = new CZal2_6Pozycja();
            pozycja.Row.Mode = TypeOfRow6.Decimal;
            pozycja.Row.Dodatkowy = true;
            m_lPozycjeZal26Dodatkowe.Add(pozycja);
            NumerujZal26Dodatkowe();
        }

        public void Zal2_6_Dodatkowe_Usuń(CZal2_6Pozycja pozycja)
        {
            m_lPozycjeZal26Dodatkowe.Remove(pozycja);
            NumerujZal26Dodatkowe();
        }

        private void NumerujZal28Uzytkownika()
        {
            for (int i = 0; i < m_lPozycjeZal28Uzytkownika.Count; i++)
                m_lPozycjeZal28Uzytkownika[i].Lp = (m_lPozycjeZal28.Count + i + 1).ToString();
        }

        private void NumerujZal26Dodatkowe()
        {
            int iWidoczne = Pozycje_Zal2_6_TylkoWidoczne.Count;
            for (int i = 0; i < m_lPozycjeZal26Dodatkowe.Count; i++)
                m_lPozycjeZal26Dodatkowe[i].Lp = (iWidoczne + i + 1).ToString();
        }

        public static List<CError> Sprawdz(CWniosek wniosek, Type beneficjent, Type projekt, Type finanse, Type harmonogram,
                                           Type informacje, Type instytucje, Type zalaczniki, Type zalacznik2, ref List<CError> errors)
        {
            throw new NotImplementedException();
        }
    }
}
