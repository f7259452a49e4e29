/*
 * Builds the printout of a payment request as a DataSet of named tables and passes it to a
 * ReportClass. The data table is always filled, and attachment 2 adds tables 7 and 8. The report
 * lays out each table under its name, with the column captions as headers.
 */
using System;
using System.Data;
using System.Linq;
using CrystalDecisions.CrystalReports.Engine;
using GWOPObj;

namespace GWOPRap
{
    public class CRapFactory
    {
        /// <summary>
        /// Przygotowuje wydruk wniosku o płatność z danych wniosku: status wydruku, priorytet
        /// i działanie, a przy włączonym załączniku nr 2 jego tabele 7 (wiersze widoczne i dodatkowe)
        /// i 8 (wiersze tabeli i wskaźniki użytkownika, o ile tabela dotyczy projektu).
        /// </summary>
        public static ReportClass PrzygotujWydruk(CWniosek wniosek)
        {
            // The DataSet name becomes the report title.
            DataSet ds = new DataSet("Wniosek o płatność");

            DataTable dtWniosek = DodajTabele(ds, "Dane wniosku", "Pole", "Wartość");
            dtWniosek.Rows.Add("Status wydruku", wniosek.STATUS_WYDRUKU);
            dtWniosek.Rows.Add("Priorytet", wniosek.PROJEKT_PRIORYTET);
            dtWniosek.Rows.Add("Działanie", wniosek.PROJEKT_DZIALANIE);

            if (wniosek.FLAGA_ZALACZNIK2)
            {
                DataTable dt7 = DodajTabele(ds, "Załącznik nr 2 - tabela 7: postęp rzeczowy",
                    "Lp.", "Nazwa wskaźnika", "Wartość docelowa", "Mr K", "Mr M", "Mr Ogółem",
                    "Mp K", "Mp M", "Mp Ogółem", "Stopień realizacji");
                // Visible rows come first, then additional rows, and they print in that order.
                foreach (CZal2_6Pozycja p in wniosek.Pozycje_Zal2_6_TylkoWidoczne.Concat(wniosek.Pozycje_Zal2_6_Dodatkowe))
                    dt7.Rows.Add(p.Lp, p.Nazwa, p.WDW_Gui, p.Mr_K_Gui, p.Mr_M_Gui, p.Mr_O_Gui,
                                 p.Mp_K_Gui, p.Mp_M_Gui, p.Mp_O_Gui, p.SRW_Gui);

                // When table 8 does not apply, the table is still added under a suffixed name with
                // its headers but no rows, so the section appears empty.
                DataTable dt8 = DodajTabele(ds, "Załącznik nr 2 - tabela 8: efektywność zatrudnieniowa" + (wniosek.Zal2_8_NieDotyczy ? " - nie dotyczy" : ""),
                    "Lp.", "Grupa docelowa", "Wartość docelowa", "Zakończyły K", "Zakończyły M", "Zakończyły Ogółem",
                    "Kontynuują K", "Kontynuują M", "Kontynuują Ogółem", "Efektywność K", "Efektywność M",
                    "Efektywność Ogółem", "Stopień realizacji");
                if (!wniosek.Zal2_8_NieDotyczy)
                    foreach (CZal2_8Pozycja p in wniosek.Pozycje_Zal2_8.Concat(wniosek.Pozycje_Zal2_8_Uzytkownika))
                        dt8.Rows.Add(p.Lp, p.GrupaDocelowa, p.WartoscDocelowa, p.ZakonczylyK, p.ZakonczylyM, p.ZakonczylyO,
                                     p.KontynuujaK, p.KontynuujaM, p.KontynuujaO, p.EfektywnoscK, p.EfektywnoscM,
                                     p.EfektywnoscO, p.StopienRealizacjiWskaznika);
            }

            // The data source is set only after every table is filled, so the report receives
            // complete data.
            ReportClass raport = new ReportClass();
            raport.SetDataSource(ds);
            return raport;
        }

        /// <summary>
        /// Adds a table whose columns are named only by caption, which makes them string columns by
        /// default.
        /// </summary>
        private static DataTable DodajTabele(DataSet ds, string nazwa, params string[] kolumny)
        {
            // Table names within one DataSet must differ, or Tables.Add throws.
            DataTable dt = ds.Tables.Add(nazwa);
            foreach (string kolumna in kolumny)
                dt.Columns.Add(kolumna);
            return dt;
        }
    }
}
