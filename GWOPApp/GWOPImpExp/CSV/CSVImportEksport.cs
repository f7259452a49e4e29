/*
 * Moves attachment 2 data between a CWniosek and semicolon-separated UTF-8 text. Export reads each
 * named column through reflection and prefixes every line with its table name. WczytajCsv parses
 * that text back into tables keyed by the name, and its result is what ImportujZalacznik2 takes,
 * with each table's header row deciding which value goes to which property. Tables 7 and 8 are
 * updated in place by Lp, while the additional and user lists are rebuilt from the file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using GWOPObj;

namespace GWOPImpExp.CSV
{
    /// <summary>
    /// Eksport i import załącznika 2 (tabele 7 i 8 z ich flagami). Każdy wiersz pliku zaczyna się
    /// nazwą tabeli; pierwszy wiersz tabeli podaje nazwy kolumn, następne wartości. Arkusz pliku .xls
    /// nazwany jak tabela ma ten sam układ bez pierwszej kolumny.
    /// </summary>
    public class CSVImportEksport
    {
        /// <summary>
        /// Used both for writing and for parsing, so changing it changes the file format in both
        /// directions.
        /// </summary>
        private const char SEPARATOR = ';';

        /// <summary>
        /// Written as the first field of every line and matched by the switch in
        /// ImportujZalacznik2.
        /// </summary>
        public const string FLAGI = "FLAGI";
        public const string ZAL2_6 = "ZAL2_6";
        public const string ZAL2_6_DODATKOWE = "ZAL2_6_DODATKOWE";
        public const string ZAL2_8 = "ZAL2_8";
        public const string ZAL2_8_UZYTKOWNIKA = "ZAL2_8_UZYTKOWNIKA";

        /// <summary>
        /// Export column order per table; on import, columns are found by header name, so reordered
        /// columns still load.
        /// </summary>
        private static readonly string[] KOLUMNY_FLAGI = { "Zal2_Dostepne_7", "Zal2_8_NieDotyczy" };
        private static readonly string[] KOLUMNY_7 = { "Lp", "Nazwa", "WDW_Gui", "Mr_K_Gui", "Mr_M_Gui", "Mr_O_Gui",
                                                       "Mp_K_Gui", "Mp_M_Gui", "Mp_O_Gui", "SRW_Gui" };
        private static readonly string[] KOLUMNY_8 = { "Lp", "GrupaDocelowa", "WartoscDocelowa", "ZakonczylyK", "ZakonczylyM",
                                                       "ZakonczylyO", "KontynuujaK", "KontynuujaM", "KontynuujaO", "EfektywnoscK",
                                                       "EfektywnoscM", "EfektywnoscO", "StopienRealizacjiWskaznika" };

        /// <summary>
        /// Overwrites fileName. The flags table gets a single row built from the wniosek itself,
        /// because its columns are properties of CWniosek.
        /// </summary>
        public static void ExportAttachement2ToCsv(string fileName, CWniosek wniosek)
        {
            using (StreamWriter sw = new StreamWriter(fileName, false, Encoding.UTF8))
            {
                ZapiszTabele(sw, FLAGI, KOLUMNY_FLAGI, new CWniosek[] { wniosek });
                ZapiszTabele(sw, ZAL2_6, KOLUMNY_7, wniosek.Pozycje_Zal2_6_TylkoWidoczne);
                ZapiszTabele(sw, ZAL2_6_DODATKOWE, KOLUMNY_7, wniosek.Pozycje_Zal2_6_Dodatkowe);
                ZapiszTabele(sw, ZAL2_8, KOLUMNY_8, wniosek.Pozycje_Zal2_8);
                ZapiszTabele(sw, ZAL2_8_UZYTKOWNIKA, KOLUMNY_8, wniosek.Pozycje_Zal2_8_Uzytkownika);
            }
        }

        private static void ZapiszTabele(StreamWriter sw, string tabela, string[] kolumny, IEnumerable pozycje)
        {
            // The header line, e.g. ZAL2_8;Lp;GrupaDocelowa;..., comes back from WczytajCsv as the
            // table's first row.
            sw.WriteLine(tabela + SEPARATOR + String.Join(SEPARATOR.ToString(), kolumny));
            foreach (object pozycja in pozycje)
            {
                StringBuilder sb = new StringBuilder(tabela);
                foreach (string kolumna in kolumny)
                {
                    // Each entry in kolumny must be a readable property of every item in pozycje.
                    object wartosc = pozycja.GetType().GetProperty(kolumna).GetValue(pozycja, null);
                    // Booleans become 1 or 0, which is what the FLAGI import compares against;
                    // null becomes an empty string.
                    string tekst = wartosc is bool ? ((bool)wartosc ? "1" : "0") : Convert.ToString(wartosc);
                    // Quoting with inner quotes doubled, e.g. a;"b becomes "a;""b", lets the
                    // parser read the value back as one field.
                    if (tekst.IndexOfAny(new char[] { SEPARATOR, '"', '\r', '\n' }) >= 0)
                        tekst = "\"" + tekst.Replace("\"", "\"\"") + "\"";
                    sb.Append(SEPARATOR).Append(tekst);
                }
                sw.WriteLine(sb.ToString());
            }
        }

        /// <summary>
        /// Czyta plik CSV zapisany przez ExportAttachement2ToCsv: tabele w kolejności z pliku, każda
        /// z wierszami bez pierwszej kolumny (nagłówek jako pierwszy wiersz).
        /// </summary>
        public static List<KeyValuePair<string, List<string[]>>> WczytajCsv(string fileName)
        {
            List<KeyValuePair<string, List<string[]>>> tabele = new List<KeyValuePair<string, List<string[]>>>();
            string tekst = File.ReadAllText(fileName, Encoding.UTF8);
            List<string> wiersz = new List<string>();
            StringBuilder pole = new StringBuilder();
            bool wCudzyslowie = false;

            // Runs one step past the end with a virtual line break, so the last line is flushed
            // even without a trailing newline.
            for (int i = 0; i <= tekst.Length; i++)
            {
                char c = i < tekst.Length ? tekst[i] : '\n';
                // Outside quotes, a quote starts quoted text even in mid-field, and carriage
                // returns are dropped, so CRLF and LF line ends parse alike.
                if (wCudzyslowie)
                {
                    // Inside quotes, separators and line breaks are kept; a doubled quote yields
                    // one quote, and a single quote ends the quoted part.
                    if (c != '"')
                        pole.Append(c);
                    else if (i + 1 < tekst.Length && tekst[i + 1] == '"')
                        pole.Append(tekst[++i]);
                    else
                        wCudzyslowie = false;
                }
                else if (c == '"')
                    wCudzyslowie = true;
                else if (c == SEPARATOR || c == '\n')
                {
                    wiersz.Add(pole.ToString());
                    pole.Length = 0;
                    if (c == '\n')
                    {
                        // Lines with only one field, such as blank lines, are skipped; every kept
                        // line loses its first field, the table name.
                        if (wiersz.Count > 1)
                        {
                            // Consecutive lines with the same name form one table; a name that
                            // comes back after a different one starts a separate entry.
                            if (tabele.Count == 0 || tabele[tabele.Count - 1].Key != wiersz[0])
                                tabele.Add(new KeyValuePair<string, List<string[]>>(wiersz[0], new List<string[]>()));
                            tabele[tabele.Count - 1].Value.Add(wiersz.GetRange(1, wiersz.Count - 1).ToArray());
                        }
                        wiersz.Clear();
                    }
                }
                else if (c != '\r')
                    pole.Append(c);
            }

            return tabele;
        }

        /// <summary>
        /// Przenosi do wniosku tabele wczytane z pliku CSV lub z arkuszy .xls. Wiersze tabel 7 i 8 są
        /// odnajdywane po Lp; pozycje dodatkowe i wskaźniki użytkownika zastępują dotychczasowe.
        /// </summary>
        public static void ImportujZalacznik2(List<KeyValuePair<string, List<string[]>>> tabele, CWniosek wniosek)
        {
            foreach (KeyValuePair<string, List<string[]>> tabela in tabele)
            {
                if (tabela.Value.Count == 0)
                    continue;

                // With only a header row, wiersze is empty.
                string[] kolumny = tabela.Value[0];
                List<string[]> wiersze = tabela.Value.GetRange(1, tabela.Value.Count - 1);

                switch (tabela.Key)
                {
                    case FLAGI:
                        foreach (string[] w in wiersze)
                        {
                            // Any value other than 1 counts as false, and when there are several
                            // rows the last one wins.
                            wniosek.Zal2_Dostepne_7 = Wartosc(kolumny, w, KOLUMNY_FLAGI[0]) == "1";
                            wniosek.Zal2_8_NieDotyczy = Wartosc(kolumny, w, KOLUMNY_FLAGI[1]) == "1";
                        }
                        break;
                    case ZAL2_6:
                        foreach (string[] w in wiersze)
                        {
                            // Rows are matched to existing positions by Lp, and rows with an
                            // unknown Lp are ignored, so this table never gains or loses rows
                            // here.
                            CZal2_6Pozycja pozycja = wniosek.Pozycje_Zal2_6_TylkoWidoczne.Find(p => p.Lp == Wartosc(kolumny, w, "Lp"));
                            if (pozycja != null)
                                UstawWartosci(pozycja, kolumny, w);
                        }
                        break;
                    case ZAL2_6_DODATKOWE:
                        // All existing additional positions are removed, then each file row adds a
                        // fresh one, which is filled as the last list entry.
                        while (wniosek.Pozycje_Zal2_6_Dodatkowe.Count > 0)
                            wniosek.Zal2_6_Dodatkowe_Usuń(wniosek.Pozycje_Zal2_6_Dodatkowe[0]);
                        foreach (string[] w in wiersze)
                        {
                            wniosek.Zal2_6_Dodatkowe_Dodaj();
                            UstawWartosci(wniosek.Pozycje_Zal2_6_Dodatkowe[wniosek.Pozycje_Zal2_6_Dodatkowe.Count - 1], kolumny, w);
                        }
                        break;
                    case ZAL2_8:
                        foreach (string[] w in wiersze)
                        {
                            CZal2_8Pozycja pozycja = wniosek.Pozycje_Zal2_8.Find(p => p.Lp == Wartosc(kolumny, w, "Lp"));
                            if (pozycja != null)
                                UstawWartosci(pozycja, kolumny, w);
                        }
                        break;
                    case ZAL2_8_UZYTKOWNIKA:
                        // Rebuilt the same way as the table 7 additions, so a table with only a
                        // header empties this list.
                        while (wniosek.Pozycje_Zal2_8_Uzytkownika.Count > 0)
                            wniosek.Zal2_8_Uzytkownika_Usuń(wniosek.Pozycje_Zal2_8_Uzytkownika[0]);
                        foreach (string[] w in wiersze)
                        {
                            wniosek.Zal2_8_Uzytkownika_Dodaj();
                            UstawWartosci(wniosek.Pozycje_Zal2_8_Uzytkownika[wniosek.Pozycje_Zal2_8_Uzytkownika.Count - 1], kolumny, w);
                        }
                        break;
                }
            }
        }

        private static string Wartosc(string[] kolumny, string[] wiersz, string kolumna)
        {
            // A missing header or a short row gives an empty string, e.g. header Lp;Nazwa with row
            // 3 gives an empty Nazwa.
            int i = Array.IndexOf(kolumny, kolumna);
            return i >= 0 && i < wiersz.Length ? wiersz[i] : "";
        }

        /// <summary>
        /// Wpisuje wartości kolumn w kolejności pliku, z pominięciem Lp, kolumn nieznanych i wartości,
        /// które wiersz już ma (np. wyliczonych z innych kolumn).
        /// </summary>
        private static void UstawWartosci(object pozycja, string[] kolumny, string[] wiersz)
        {
            // Header and row are paired by position, stopping at the shorter of the two.
            for (int i = 0; i < kolumny.Length && i < wiersz.Length; i++)
            {
                // Lp only identifies the row and is never written; unknown column names find no
                // property and are skipped.
                PropertyInfo pi = kolumny[i] == "Lp" ? null : pozycja.GetType().GetProperty(kolumny[i]);
                // The setter is called only when the current value as text differs, e.g. a value
                // of 5 against the text 5 is left alone; the value is passed as a string.
                if (pi != null && pi.CanWrite && Convert.ToString(pi.GetValue(pozycja, null)) != wiersz[i])
                    pi.SetValue(pozycja, wiersz[i], null);
            }
        }
    }
}
