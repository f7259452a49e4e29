using System;

namespace GWOPObj
{
    /// <summary>
    /// Wiersz tabeli 8 załącznika 2 (efektywność zatrudnieniowa).
    /// </summary>
    [Serializable]
    public class CZal2_8Pozycja
    {
        public string Lp { get; set; }
        public string GrupaDocelowa { get; set; }
        public string WartoscDocelowa { get; set; }
        public void UstawWartoscDocelowaNieokreslona() { throw new NotImplementedException(); }
    }
}
