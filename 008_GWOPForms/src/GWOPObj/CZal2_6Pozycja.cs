using System;
using System.Xml.Serialization;

namespace GWOPObj
{
    /// <summary>
    /// Wiersz tabeli 7 załącznika 2 (postęp rzeczowy).
    /// </summary>
    [Serializable]
    public class CZal2_6Pozycja
    {
        public class CRow6
        {
            public CWniosek.TypeOfRow6 Mode;
            public bool KM_ND;
            public bool IsEditable(string property) { throw new NotImplementedException(); }
            public bool IsDecimal(string property) { throw new NotImplementedException(); }
            public bool IsInteger(string property) { throw new NotImplementedException(); }
        }

        public string Lp { get; set; }
        public string Nazwa { get; set; }
        public string WDW_Gui { get; set; }
        public string Mr_K_Gui { get; set; }
        public string Mr_M_Gui { get; set; }
        public string Mr_O_Gui { get; set; }
        public string Mp_K_Gui { get; set; }
        public string Mp_M_Gui { get; set; }
        public string Mp_O_Gui { get; set; }
        public string SRW_Gui { get; set; }
        public bool TylkoO { get; set; }
        [XmlIgnore] public CRow6 Row { get; set; }

        public void UstawNieOkreslono() { throw new NotImplementedException(); }
        public void WyliczSRW() { throw new NotImplementedException(); }
    }
}
