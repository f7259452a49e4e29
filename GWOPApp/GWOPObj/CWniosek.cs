/*
 * Holds a payment application's project priority and action, two attachment 2 flags, and the rows
 * of tables 7 and 8, each table split into base rows and user-added rows. Adding or removing a
 * user row always renumbers the user list, so its Lp values continue after the base rows.
 * KSIController.DajPozycje appends base rows to table 7 and then calls NumerujZal26Dodatkowe,
 * because the extra rows' numbers depend on how many base rows are visible. Sprawdz appends
 * completeness errors to the caller's list and returns that same list.
 */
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
        /// <summary>
        /// DajPozycje parses the TYP attribute with Enum.Parse on these names, and ZapiszWskaznik
        /// writes Mode.ToString(), so renaming a member stops files written earlier from loading.
        /// </summary>
        public enum TypeOfRow6 { Integer, Decimal, Percent }

        /// <summary>
        /// CZal2_6Pozycja throws this when it rejects a cell value; Handled is a settable flag that
        /// starts as false.
        /// </summary>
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
        /// <summary>
        /// Base rows of table 7; only the visible ones count toward the numbering of the extra
        /// rows.
        /// </summary>
        private List<CZal2_6Pozycja> m_lPozycjeZal26 = new List<CZal2_6Pozycja>();
        private List<CZal2_6Pozycja> m_lPozycjeZal26Dodatkowe = new List<CZal2_6Pozycja>();
        /// <summary>
        /// Base rows of table 8; user rows are numbered after all of them, hidden or not.
        /// </summary>
        private List<CZal2_8Pozycja> m_lPozycjeZal28 = new List<CZal2_8Pozycja>();
        private List<CZal2_8Pozycja> m_lPozycjeZal28Uzytkownika = new List<CZal2_8Pozycja>();

        [XmlElement("PROJEKT_PRIORYTET")] public string PROJEKT_PRIORYTET { get { return m_strProjektPriorytet; } set { m_strProjektPriorytet = value; } }
        [XmlElement("PROJEKT_DZIALANIE")] public string PROJEKT_DZIALANIE { get { return m_strProjektDzialanie; } set { m_strProjektDzialanie = value; } }
        /// <summary>
        /// When true, Sprawdz skips the checks of table 7.
        /// </summary>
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
            // For example, with 3 base rows and 2 user rows, the new third user row gets Lp "6".
            NumerujZal28Uzytkownika();
        }

        public void Zal2_8_Uzytkownika_Usuń(CZal2_8Pozycja pozycja)
        {
            // If the row is not in the list, nothing is removed, but renumbering still runs so
            // later rows close any gap.
            m_lPozycjeZal28Uzytkownika.Remove(pozycja);
            NumerujZal28Uzytkownika();
        }

        /// <summary>
        /// Dodaje pusty wiersz dodatkowy tabeli 7 (wartości dziesiętne, z podziałem na K i M).
        /// </summary>
        public void Zal2_6_Dodatkowe_Dodaj()
        {
            CZal2_6Pozycja pozycja = new CZal2_6Pozycja();
            // Decimal with KM_ND left false makes K and M editable, and Ogółem becomes their
            // computed sum. Dodatkowy makes Nazwa editable and required by SprawdzZal26.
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

        /// <summary>
        /// Wiersze dodatkowe tabeli 7 są numerowane za widocznymi.
        /// </summary>
        internal void NumerujZal26Dodatkowe()
        {
            // The visible count is read once. For example, with 5 base rows of which 1 is hidden,
            // the extras get "5", "6" and so on.
            int iWidoczne = Pozycje_Zal2_6_TylkoWidoczne.Count;
            for (int i = 0; i < m_lPozycjeZal26Dodatkowe.Count; i++)
                m_lPozycjeZal26Dodatkowe[i].Lp = (iWidoczne + i + 1).ToString();
        }

        /// <summary>
        /// Sprawdza kompletność wniosku: priorytet i działanie projektu oraz, przy włączonym
        /// załączniku 2, puste komórki tabel 7 i 8 (gdy nie są oznaczone "nie dotyczy"). Każdy brak
        /// trafia do errors jako CError z kontrolką i formularzem, które go pokazują; zwraca errors.
        /// </summary>
        public static List<CError> Sprawdz(CWniosek wniosek, Type beneficjent, Type projekt, Type finanse, Type harmonogram,
                                           Type informacje, Type instytucje, Type zalaczniki, Type zalacznik2, ref List<CError> errors)
        {
            // The priority and action are checked even when attachment 2 is switched off.
            if (wniosek.PROJEKT_PRIORYTET.Length == 0)
                errors.Add(new CError("cbPriorytet", "WNIOSEK - Brak priorytetu projektu", "Wybierz priorytet", projekt));
            if (wniosek.PROJEKT_DZIALANIE.Length == 0)
                errors.Add(new CError("cbDzialanie", "WNIOSEK - Brak działania projektu", "Wybierz działanie", projekt));

            // With attachment 2 off, only the two project fields are checked.
            if (!wniosek.FLAGA_ZALACZNIK2)
                return errors;

            if (!wniosek.Zal2_Dostepne_7)
            {
                // Hidden base rows are skipped. Missing values in the extra rows are reported
                // against the lower grid.
                SprawdzZal26(wniosek.Pozycje_Zal2_6_TylkoWidoczne, "dg_6", zalacznik2, errors);
                SprawdzZal26(wniosek.Pozycje_Zal2_6_Dodatkowe, "dg_6_Bottom", zalacznik2, errors);
            }
            if (!wniosek.Zal2_8_NieDotyczy)
            {
                SprawdzZal28(wniosek.Pozycje_Zal2_8, "dgEfektywnoscZatrudnieniowa", zalacznik2, errors);
                SprawdzZal28(wniosek.Pozycje_Zal2_8_Uzytkownika, "dg_8_WskaznikiUzytkownika", zalacznik2, errors);
            }
            return errors;
        }

        private static void SprawdzZal26(List<CZal2_6Pozycja> pozycje, string kontrolka, Type zalacznik2, List<CError> errors)
        {
            foreach (CZal2_6Pozycja p in pozycje)
            {
                // Only an extra row needs a name, because base rows take their name from the
                // indicator list.
                bool bBrak = p.Row.Dodatkowy && p.Nazwa.Length == 0;
                // The getters are read, so in a KM_ND row the K and M cells show "Nie dotyczy" and
                // pass. In an Integer row with Mr_K "3" and Mr_M "", the computed Mr_O is "" as
                // well. SRW is never checked.
                foreach (string wartosc in new string[] { p.WDW_Gui, p.Mr_K_Gui, p.Mr_M_Gui, p.Mr_O_Gui, p.Mp_K_Gui, p.Mp_M_Gui, p.Mp_O_Gui })
                    bBrak |= wartosc.Length == 0;
                // A row gets one error however many of its cells are empty.
                if (bBrak)
                    errors.Add(new CError(kontrolka, "WNIOSEK - Brak wartości w tabeli 7 załącznika 2, wiersz " + p.Lp,
                                          "Uzupełnij wiersz " + p.Lp + " tabeli 7", zalacznik2));
            }
        }

        private static void SprawdzZal28(List<CZal2_8Pozycja> pozycje, string kontrolka, Type zalacznik2, List<CError> errors)
        {
            foreach (CZal2_8Pozycja p in pozycje)
            {
                // Only the group, the target value and the two Ogółem columns are required; K and
                // M may stay empty.
                if (p.GrupaDocelowa.Length == 0 || p.WartoscDocelowa.Length == 0 || p.ZakonczylyO.Length == 0 || p.KontynuujaO.Length == 0)
                    errors.Add(new CError(kontrolka, "WNIOSEK - Brak wartości w tabeli 8 załącznika 2, wiersz " + p.Lp,
                                          "Uzupełnij wiersz " + p.Lp + " tabeli 8", zalacznik2));
            }
        }
    }
}
