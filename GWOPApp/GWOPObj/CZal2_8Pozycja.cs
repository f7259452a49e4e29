/*
 * Holds one row of the employment-effectiveness table. The target value and four counts are stored
 * as strings and normalised when set. Totals, effectiveness percentages and the degree of
 * realisation are recomputed from those fields on every read, so they are excluded from XML and
 * always match the stored counts. Suma and Procent return "" when an input is empty. Procent
 * returns NIE_DOTYCZY when the numerator is already NIE_DOTYCZY or the denominator is zero. A
 * target marked NIE_OKRESLONO is stored and reported unchanged.
 */
using System;
using System.Xml.Serialization;

namespace GWOPObj
{
    /// <summary>
    /// Wiersz tabeli 8 załącznika 2 (efektywność zatrudnieniowa): wartość docelowa w procentach,
    /// liczby osób, które zakończyły udział i które kontynuują zatrudnienie (kobiety, mężczyźni,
    /// ogółem = suma), efektywność = kontynuują / zakończyły * 100 i stopień realizacji wskaźnika =
    /// efektywność ogółem / wartość docelowa * 100. Kolumny wyliczane są tylko do odczytu.
    /// </summary>
    [Serializable]
    public class CZal2_8Pozycja
    {
        private string m_strLp = "";
        private string m_strGrupaDocelowa = "";
        private string m_strWartoscDocelowa = "";
        private string m_strZakonczylyK = "";
        private string m_strZakonczylyM = "";
        private string m_strKontynuujaK = "";
        private string m_strKontynuujaM = "";

        /// <summary>
        /// Lp and GrupaDocelowa turn null into "", as the other fields start as "".
        /// </summary>
        [XmlElement("LP")] public string Lp { get { return m_strLp; } set { m_strLp = value ?? ""; } }
        [XmlElement("GRUPA_DOCELOWA")] public string GrupaDocelowa { get { return m_strGrupaDocelowa; } set { m_strGrupaDocelowa = value ?? ""; } }
        [XmlElement("WARTOSC_DOCELOWA")] public string WartoscDocelowa
        {
            get { return m_strWartoscDocelowa; }
            // The NIE_OKRESLONO marker is stored verbatim and any other value goes through percent
            // normalisation, so the equality test in StopienRealizacjiWskaznika still recognises
            // the marker.
            set { m_strWartoscDocelowa = value == CZal2_6Pozycja.NIE_OKRESLONO ? value : CZal2_6Pozycja.Normalizuj(value, CWniosek.TypeOfRow6.Percent); }
        }
        [XmlElement("ZAKONCZYLY_K")] public string ZakonczylyK { get { return m_strZakonczylyK; } set { m_strZakonczylyK = Liczba(value); } }
        [XmlElement("ZAKONCZYLY_M")] public string ZakonczylyM { get { return m_strZakonczylyM; } set { m_strZakonczylyM = Liczba(value); } }
        [XmlIgnore] public string ZakonczylyO { get { return Suma(m_strZakonczylyK, m_strZakonczylyM); } }
        [XmlElement("KONTYNUUJA_K")] public string KontynuujaK { get { return m_strKontynuujaK; } set { m_strKontynuujaK = Liczba(value); } }
        [XmlElement("KONTYNUUJA_M")] public string KontynuujaM { get { return m_strKontynuujaM; } set { m_strKontynuujaM = Liczba(value); } }
        [XmlIgnore] public string KontynuujaO { get { return Suma(m_strKontynuujaK, m_strKontynuujaM); } }
        [XmlIgnore] public string EfektywnoscK { get { return Procent(m_strKontynuujaK, m_strZakonczylyK); } }
        [XmlIgnore] public string EfektywnoscM { get { return Procent(m_strKontynuujaM, m_strZakonczylyM); } }
        /// <summary>
        /// The overall figure uses the summed counts, not the average of the two rates: K 8 of 10
        /// and M 3 of 10 give 11 of 20, which is 55, not the mean of 80 and 30.
        /// </summary>
        [XmlIgnore] public string EfektywnoscO { get { return Procent(KontynuujaO, ZakonczylyO); } }
        [XmlIgnore] public string StopienRealizacjiWskaznika
        {
            // Chains two Procent calls: an overall effectiveness of 55 against a target of 50
            // gives 110; if effectiveness is NIE_DOTYCZY, that is passed on.
            get { return m_strWartoscDocelowa == CZal2_6Pozycja.NIE_OKRESLONO ? m_strWartoscDocelowa : Procent(EfektywnoscO, m_strWartoscDocelowa); }
        }

        /// <summary>
        /// Wartość docelowa "Nie określono".
        /// </summary>
        public void UstawWartoscDocelowaNieokreslona()
        {
            m_strWartoscDocelowa = CZal2_6Pozycja.NIE_OKRESLONO;
        }

        private static string Liczba(string value)
        {
            // Trims the input and turns null into "" before integer normalisation, so null and
            // padded input are both accepted.
            return CZal2_6Pozycja.Normalizuj((value ?? "").Trim(), CWniosek.TypeOfRow6.Integer);
        }

        private static string Suma(string k, string m)
        {
            // No partial sums: with K "5" and M "" the total is "", so a missing half never shows
            // as a complete total.
            if (k.Length == 0 || m.Length == 0)
                return "";
            return CZal2_6Pozycja.Tekst(CZal2_6Pozycja.Liczba(k) + CZal2_6Pozycja.Liczba(m), CWniosek.TypeOfRow6.Integer);
        }

        /// <summary>
        /// licznik / mianownik * 100 w procentach; "" przy brakującej wartości, "Nie dotyczy" przy
        /// zerowym lub nieliczbowym mianowniku.
        /// </summary>
        private static string Procent(string licznik, string mianownik)
        {
            if (licznik.Length == 0 || mianownik.Length == 0)
                return "";
            // The numerator check matters for chained calls, where an earlier NIE_DOTYCZY result
            // arrives as the numerator and must not be parsed as a number.
            if (licznik == CZal2_6Pozycja.NIE_DOTYCZY || CZal2_6Pozycja.Liczba(mianownik) == 0)
                return CZal2_6Pozycja.NIE_DOTYCZY;
            // Rounds to two decimals before formatting: 11 of 20 gives 11 / 20 * 100 = 55.
            return CZal2_6Pozycja.Tekst(Math.Round(CZal2_6Pozycja.Liczba(licznik) / CZal2_6Pozycja.Liczba(mianownik) * 100, 2), CWniosek.TypeOfRow6.Percent);
        }
    }
}
