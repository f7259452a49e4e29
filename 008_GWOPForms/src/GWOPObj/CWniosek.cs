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
        [XmlIgnore]
        public List<CZal2_6Pozycja> Pozycje_Zal2_6_TylkoWidoczne { get { return m_lPozycjeZal26; } }
        [XmlArray("ZAL2_8")] [XmlArrayItem("POZYCJA")]
        public List<CZal2_8Pozycja> Pozycje_Zal2_8 { get { return m_lPozycjeZal28; } set { m_lPozycjeZal28 = value; } }
        [XmlArray("ZAL2_8_UZYTKOWNIKA")] [XmlArrayItem("POZYCJA")]
        public List<CZal2_8Pozycja> Pozycje_Zal2_8_Uzytkownika { get { return m_lPozycjeZal28Uzytkownika; } set { m_lPozycjeZal28Uzytkownika = value; } }

        public void Zal2_8_Uzytkownika_Dodaj() { throw new NotImplementedException(); }
        public void Zal2_8_Uzytkownika_Usuń(CZal2_8Pozycja pozycja) { throw new NotImplementedException(); }
        public void Zal2_6_Dodatkowe_Dodaj() { throw new NotImplementedException(); }
        public void Zal2_6_Dodatkowe_Usuń(CZal2_6Pozycja pozycja) { throw new NotImplementedException(); }

        public static List<CError> Sprawdz(CWniosek wniosek, Type beneficjent, Type projekt, Type finanse, Type harmonogram,
                                           Type informacje, Type instytucje, Type zalaczniki, Type zalacznik2, ref List<CError> errors)
        {
            throw new NotImplementedException();
        }
    }
}
