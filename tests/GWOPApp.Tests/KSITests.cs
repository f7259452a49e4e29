/*
 * Tests the KSI export, the import of POKL indicators in COperacje and the import of an
 * application file, all against one shared CSlowniki. Wniosek builds a sample application for
 * Działanie 6.1 with one counted indicator (W1) and one percent indicator (W2). The export tests
 * check that codes come from the dictionaries and that a missing value throws without leaving a
 * file. The import tests export that sample to a temp file and read it back into a new CWniosek,
 * filtered by the indicators the dictionaries give for a Działanie.
 */
using System;
using System.Data;
using System.IO;
using GWOPCtx;
using GWOPObj;
using MinoZa;
using Xunit;

namespace GWOPApp.Tests
{
    public class KSITests
    {
        const string Dz61 = "6.1 Poprawa dostępu do zatrudnienia oraz wspieranie aktywności zawodowej w regionie";
        const string W1 = "Liczba osób, które zakończyły udział w projektach realizowanych w ramach Działania";
        const string W2 = "Liczba osób, które uzyskały zatrudnienie w okresie do 3 miesięcy po zakończeniu udziału w projekcie";

        /// <summary>
        /// One dictionary set serves every test in the class. Wskazniki and EksportDoKSI only read
        /// from it here.
        /// </summary>
        static readonly CSlowniki slowniki = new CSlowniki();

        /// <summary>
        /// A new GUID name gives each test its own file in the temp folder. The file is not created
        /// here; only the code under test or the test writes it.
        /// </summary>
        static string Plik(string ext)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ext);
        }

        /// <summary>Wiersz z podziałem na K i M (Ogółem = suma) albo procentowy tylko z Ogółem.</summary>
        static CZal2_6Pozycja Poz(string nazwa, bool procent, string wdw, string mr, string mp)
        {
            // For a counted row, Mr and Mp go into both K and M, so Ogółem is twice the value: mp
            // "50" gives Mp_O_Gui "100", as the round-trip test expects. A percent row has KM_ND
            // set and fills only Ogółem. SRW is always "50".
            CZal2_6Pozycja p = new CZal2_6Pozycja { Nazwa = nazwa };
            p.Row.Mode = procent ? CWniosek.TypeOfRow6.Percent : CWniosek.TypeOfRow6.Integer;
            p.Row.KM_ND = procent;
            p.WDW_Gui = wdw;
            if (procent) { p.Mr_O_Gui = mr; p.Mp_O_Gui = mp; }
            else { p.Mr_K_Gui = p.Mr_M_Gui = mr; p.Mp_K_Gui = p.Mp_M_Gui = mp; }
            p.SRW_Gui = "50";
            return p;
        }

        static CWniosek Wniosek()
        {
            CWniosek w = new CWniosek();
            w.PROJEKT_PRIORYTET = "Priorytet VI Rynek pracy otwarty dla wszystkich";
            w.PROJEKT_DZIALANIE = Dz61;
            w.Pozycje_Zal2_6.Add(Poz(W1, false, "100", "10", "50"));
            // W2 is the percent row, with WDW 40%, Mr 4% and Mp 20%. The import tests below trace
            // these values back out.
            w.Pozycje_Zal2_6.Add(Poz(W2, true, "40%", "4%", "20%"));
            return w;
        }

        static DataTable Wskazniki(string dzialanie)
        {
            // Takes the Działanie's element from the "dzialania" dictionary and keeps the rows of
            // "wskaznikiPOKL" that FiltrujWskazniki matches to it. The import tests use the
            // resulting table as the list of indicators they accept.
            return CDictionariesUtils.FiltrujWskazniki(slowniki.DajSlownik("dzialania").ELEM(dzialanie, false), slowniki.DajSlownik("wskaznikiPOKL"));
        }

        [Fact]
        public void EksportDoKSI_ZapisujeKodyZeSlownikow()
        {
            string plik = Plik(".xml");
            COperacje.EksportDoKSI(plik, Wniosek(), slowniki);
            string xml = File.ReadAllText(plik);
            // Priority VI and Działanie 6.1 are exported as the codes POKL.06 and POKL.06.01, and
            // the two indicators as 6.1.1 and 6.1.2, all read from the dictionaries.
            Assert.Contains("<PRIORYTET KOD=\"POKL.06\">", xml);
            Assert.Contains("<DZIALANIE KOD=\"POKL.06.01\">", xml);
            Assert.Contains("KOD=\"6.1.1\"", xml);
            Assert.Contains("KOD=\"6.1.2\"", xml);
        }

        [Theory]
        [InlineData("priorytet", "KSI - Brak priorytetu")]
        [InlineData("dzialanie", "KSI - Brak działania")]
        [InlineData("wskaznik", "KSI - Brak kodu wskaźnika: Inny")]
        public void EksportDoKSI_OdrzucaBrakujacaWartosc(string brak, string komunikat)
        {
            CWniosek w = Wniosek();
            if (brak == "priorytet") w.PROJEKT_PRIORYTET = "";
            if (brak == "dzialanie") w.PROJEKT_DZIALANIE = "";
            // "Inny" is not an indicator name in the dictionary, so no code can be found for the
            // second row.
            if (brak == "wskaznik") w.Pozycje_Zal2_6[1].Nazwa = "Inny";
            string plik = Plik(".xml");
            Exception ex = Assert.ThrowsAny<Exception>(() => COperacje.EksportDoKSI(plik, w, slowniki));
            Assert.StartsWith(komunikat, ex.Message);
            // A failed export must not leave a partial file at the target path.
            Assert.False(File.Exists(plik));
        }

        [Fact]
        public void EksportIImportWskaznikowPOKL()
        {
            string plik = Plik(".xml");
            COperacje.EksportWskaznikiPOKL(plik, Wniosek());
            CWniosek nowy = new CWniosek();
            Assert.True(COperacje.ImportWskaznikiPOKL(plik, nowy, Wskazniki(Dz61)));
            Assert.True(nowy.WskaznikiPOKLWczytano);
            Assert.Equal(2, nowy.Pozycje_Zal2_6.Count);
            CZal2_6Pozycja p = nowy.Pozycje_Zal2_6[1];
            // The percent row comes back with K and M as "Nie dotyczy" and its Ogółem values and
            // SRW unchanged. The counted row's Mp Ogółem comes back as 100, the sum of its K and M
            // of 50.
            Assert.Equal(new[] { "2", W2, "Percent", "True", "40%", "Nie dotyczy", "4%", "Nie dotyczy", "20%", "50" },
                new[] { p.Lp, p.Nazwa, p.Row.Mode.ToString(), p.Row.KM_ND.ToString(), p.WDW_Gui, p.Mr_K_Gui, p.Mr_O_Gui, p.Mp_M_Gui, p.Mp_O_Gui, p.SRW_Gui });
            Assert.Equal("100", nowy.Pozycje_Zal2_6[0].Mp_O_Gui);
        }

        /// <summary>Bierze tylko wskaźniki z tabeli filtru; bez pasujących (albo z pliku, który nie jest XML-em) zwraca false i nic nie zmienia.</summary>
        [Theory]
        [InlineData("tylkoW2", false)]
        [InlineData("inneDzialanie", false)]
        [InlineData("zlyPlik", false)]
        [InlineData("tylkoW2", true)]
        [InlineData("inneDzialanie", true)]
        public void ImportWskaznikow_FiltrWskaznikow(string przypadek, bool historia)
        {
            string plik = Plik(".xml");
            COperacje.EksportWskaznikiPOKL(plik, Wniosek());
            if (przypadek == "zlyPlik") File.WriteAllText(plik, "to nie jest plik wskaźników");
            // Only "tylkoW2" expects a match. Its filter table loses row 0, leaving W2 as the
            // indicator the file and the target share. "inneDzialanie" filters by Działanie 7.1,
            // which W1 and W2 do not belong to. "zlyPlik" overwrites the export with plain text.
            bool pasuje = przypadek == "tylkoW2";
            DataTable dt = Wskazniki(przypadek == "inneDzialanie" ? "7.1 Rozwój i upowszechnienie aktywnej integracji" : Dz61);
            if (pasuje) dt.Rows.RemoveAt(0);
            CWniosek nowy = new CWniosek();
            // The target already holds one empty W2 row. On a match it must still hold one row,
            // now with Mp Ogółem 20% from the file, and on a failure it must stay empty.
            nowy.Pozycje_Zal2_6.Add(Poz(W2, true, "", "", ""));
            bool wynik = historia ? COperacje.ImportHistoriaWskaznikiPOKL(plik, nowy, dt) : COperacje.ImportWskaznikiPOKL(plik, nowy, dt);
            Assert.Equal(pasuje, wynik);
            Assert.Equal(pasuje, nowy.WskaznikiPOKLWczytano);
            Assert.Single(nowy.Pozycje_Zal2_6);
            Assert.Equal(pasuje ? "20%" : "", nowy.Pozycje_Zal2_6[0].Mp_O_Gui);
        }

        [Fact]
        public void ImportHistorii_PrzenosiTylkoMpIWyliczaSRW()
        {
            string plik = Plik(".xml");
            COperacje.EksportWskaznikiPOKL(plik, Wniosek());
            CWniosek nowy = new CWniosek();
            // The target's own WDW and Mr (90/7 and 30%/7%) differ from the exported ones, and its
            // Mp is zero, so the assertions show which values the history import takes.
            nowy.Pozycje_Zal2_6.Add(Poz(W1, false, "90", "7", "0"));
            nowy.Pozycje_Zal2_6.Add(Poz(W2, true, "30%", "7%", "0%"));
            Assert.True(COperacje.ImportHistoriaWskaznikiPOKL(plik, nowy, Wskazniki(Dz61)));
            CZal2_6Pozycja p = nowy.Pozycje_Zal2_6[0], q = nowy.Pozycje_Zal2_6[1];
            // Mp comes from the file (50, 50, 100 and 20%), while Mr and WDW keep the target's
            // values. SRW is recomputed: the expected values equal Mp Ogółem over WDW times a
            // hundred, rounded to two places with a comma. So 100/90 gives 111,11 and 20/30 gives
            // 66,67.
            Assert.Equal(new[] { "50", "50", "100", "7", "90", "111,11", "20%", "7%", "30%", "66,67" },
                new[] { p.Mp_K_Gui, p.Mp_M_Gui, p.Mp_O_Gui, p.Mr_K_Gui, p.WDW_Gui, p.SRW_Gui, q.Mp_O_Gui, q.Mr_O_Gui, q.WDW_Gui, q.SRW_Gui });
        }

        [Theory]
        [InlineData("wniosek_aplikacyjny.xml")]
        [InlineData("wniosek_aplikacyjny.zip")]
        [InlineData("")]
        public void ImportWnioskuAplikacyjnego(string nazwa)
        {
            // Sample files are read from the Dane folder three levels above the test assembly's
            // folder. An empty name instead writes a temp text file that is not an application.
            string plik = nazwa.Length > 0
                ? Path.Combine(Path.GetDirectoryName(new Uri(typeof(KSITests).Assembly.CodeBase).LocalPath), @"../../../Dane", nazwa)
                : Plik(".txt");
            if (nazwa.Length == 0) File.WriteAllText(plik, "to nie jest wniosek");

            CAppContext ctx = new CAppContext();
            ctx.Slowniki = slowniki;
            ctx.Wniosek = new CWniosek();
            // The import runs while a main window built on the same context exists, and that
            // window is disposed when the using block ends.
            using (GWOPApp.Forms.GWOPMain main = new GWOPApp.Forms.GWOPMain(ctx))
            {
                if (nazwa.Length == 0)
                {
                    Exception ex = Assert.ThrowsAny<Exception>(() => COperacje.ImportWnioskuAplikacyjnego(plik, ctx));
                    Assert.Contains("Generatorze Wniosków Aplikacyjnych", ex.Message);
                    // After the rejected import the context still holds an application.
                    Assert.NotNull(ctx.Wniosek);
                    return;
                }
                COperacje.ImportWnioskuAplikacyjnego(plik, ctx);
                Assert.Equal(Dz61, ctx.Wniosek.PROJEKT_DZIALANIE);
                // Lp, name and WDW of both rows are read from the file. The percent row's WDW
                // arrives as "40", without the percent sign.
                Assert.Equal(new[] { "1", W1, "100", "2", W2, "40" }, new[] { ctx.Wniosek.Pozycje_Zal2_6[0].Lp, ctx.Wniosek.Pozycje_Zal2_6[0].Nazwa, ctx.Wniosek.Pozycje_Zal2_6[0].WDW_Gui,
                    ctx.Wniosek.Pozycje_Zal2_6[1].Lp, ctx.Wniosek.Pozycje_Zal2_6[1].Nazwa, ctx.Wniosek.Pozycje_Zal2_6[1].WDW_Gui });
            }
        }
    }
}
