/*
 * Tests of the application's form helpers, dictionaries and value converters. Form tests open
 * windows through Otworz, which builds one GWOPMain per test instance and then reuses it, so every
 * form shares ctx.htFormsDialogs. Dispose closes that window and deletes the layouts saved in the
 * registry. The constructor runs Dispose first, so no layout from an earlier run leaks into a
 * test. Protected handlers such as OnKeyUp, OnActivated and OnDataError are called by reflection
 * to stand for user input, and modal message boxes are closed by a WinForms timer that ticks while
 * their loop runs. The dictionary, filter and conversion tests need no main window.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DorlaRo;
using GWOPApp.Forms;
using GWOPBaseForm;
using GWOPCtx;
using GWOPForms;
using GWOPObj;
using Microsoft.Win32;
using MinoZa;
using OMErrorHelper;
using UIPersistLib;
using Xunit;

namespace GWOPApp.Tests
{
    public class PomocniczeTests : IDisposable
    {
        /// <summary>
        /// Shared by every test instance: Otworz hands it to the context, and the filter and grid
        /// tests read it directly. SlownikiZZasobow appends elements to a fresh CSlowniki instead
        /// of this one.
        /// </summary>
        static readonly CSlowniki slowniki = new CSlowniki();
        /// <summary>
        /// Flags for reaching the protected On... handlers of Control, Form and DataGridView
        /// through reflection.
        /// </summary>
        const BindingFlags Chronione = BindingFlags.NonPublic | BindingFlags.Instance;

        readonly CAppContext ctx = new CAppContext();
        /// <summary>
        /// Stays null until the first Otworz call, so tests that open no form leave Dispose nothing
        /// to close.
        /// </summary>
        GWOPMain okno;

        public PomocniczeTests()
        {
            // Here okno is still null, so this call only deletes layouts left in the registry, and
            // each test starts from the default layout.
            Dispose();
        }

        /// <summary>Zamyka okno główne i usuwa układy okien zapisane w rejestrze.</summary>
        public void Dispose()
        {
            if (okno != null)
            {
                okno.Close();
                okno.Dispose();
            }
            // DeleteSubKeyTree with false does not throw when the key is absent, so the cleanup
            // works whether or not a form saved its layout.
            foreach (string nazwa in new[] { "GWOPMain", "Zalacznik2Form" })
                Registry.CurrentUser.DeleteSubKeyTree(Names.Software + new BaseForm().MainRegistryKey + "\\" + nazwa, false);
        }

        /// <summary>Otwiera okno wniosku w oknie głównym tak jak jego menu.</summary>
        BaseForm Otworz(Type typ, CError blad = null)
        {
            // The main window and context are built once per test. Later calls reuse them, so
            // every opened form is registered in the same htFormsDialogs table.
            if (okno == null)
            {
                ctx.Slowniki = slowniki;
                ctx.Wniosek = new CWniosek();
                okno = new GWOPMain(ctx);
                okno.Show();
            }
            BaseForm f = (BaseForm)FormsUtils.ShowRestore(typ, ctx.htFormsDialogs, okno, ctx, blad);
            // Lets the messages queued by showing the form run before the test reads its controls.
            Application.DoEvents();
            return f;
        }

        /// <summary>
        /// Searches nested containers too, and throws if no control has that name, so a renamed
        /// control fails the test at once.
        /// </summary>
        static T Kontrolka<T>(Form f, string nazwa) where T : Control { return (T)f.Controls.Find(nazwa, true)[0]; }

        [Fact]
        public void UkladOkna_ZapisanyPrzyZamknieciu_WracaPoOtwarciu()
        {
            // Changes three layout settings and closes the form. The reopened form must come back
            // with all three values, read from the registry keys that Dispose later removes.
            BaseForm z = Otworz(typeof(Zalacznik2Form));
            Kontrolka<TabControl>(z, "oM_TabControl1").SelectedIndex = 7;
            Kontrolka<DataGridView>(z, "dg_6").Columns["columnName"].Width = 321;
            Kontrolka<SplitContainer>(z, "splitContainer2").SplitterDistance = 123;
            z.Close();
            z = Otworz(typeof(Zalacznik2Form));
            Assert.Equal(new[] { 7, 321, 123 }, new[] { Kontrolka<TabControl>(z, "oM_TabControl1").SelectedIndex,
                Kontrolka<DataGridView>(z, "dg_6").Columns["columnName"].Width, Kontrolka<SplitContainer>(z, "splitContainer2").SplitterDistance });
        }

        /// <summary>Ctrl+Tab przechodzi do następnej zakładki, z Shift do poprzedniej, bez zawijania na końcach.</summary>
        [Fact]
        public void CtrlTab_PrzelaczaZakladki()
        {
            BaseForm z = Otworz(typeof(Zalacznik2Form));
            TabControl tc = Kontrolka<TabControl>(z, "oM_TabControl1");
            string zakladki = "";
            // Trace: '-' at tab 0 stays 0; eight '+' give 1 through 7 and then 7 again at the end;
            // the final '-' gives 6, which yields "0123456776".
            foreach (char k in "-++++++++-")
            {
                // Shift is added only for '-'. OnKeyUp is protected, so it is invoked through
                // reflection on the form itself.
                typeof(Control).GetMethod("OnKeyUp", Chronione).Invoke(z, new object[] { new KeyEventArgs(Keys.Control | Keys.Tab | (k == '-' ? Keys.Shift : 0)) });
                zakladki += tc.SelectedIndex;
            }
            Assert.Equal("0123456776", zakladki);
        }

        /// <summary>Błąd oznacza kontrolkę, daje jej fokus i wybiera jej zakładkę (gdy leży na niej wprost albo w panelu).</summary>
        [Theory]
        [InlineData(typeof(Projekt), "cbDzialanie", null)]
        [InlineData(typeof(Zalacznik2Form), "dg_2", "tp2")]
        [InlineData(typeof(Zalacznik2Form), "cbZal28NieDotyczy", "tp8")]
        public void ProcessError_OznaczaKontrolkeIWybieraZakladke(Type typ, string kontrolka, string zakladka)
        {
            // The error is passed to ShowRestore, so the form receives it as it opens, and the
            // control is located by the same name.
            BaseForm f = Otworz(typ, new CError(kontrolka, "Brak danych", "Uzupełnij", typ));
            // Mono daje fokus pierwszej kontrolce po pierwszej aktywacji; każda następna ponawia błąd.
            typeof(Form).GetMethod("OnActivated", Chronione).Invoke(f, new object[] { EventArgs.Empty });
            Control c = Kontrolka<Control>(f, kontrolka);
            Assert.Equal("Uzupełnij", f.ERR.GetError(c));
            Assert.Same(c, f.ActiveControl);
            // A null tab name, as in the Projekt case, skips the tab check and leaves only the
            // error text and focus to verify.
            if (zakladka != null)
                Assert.Equal(zakladka, Kontrolka<TabControl>(f, "oM_TabControl1").SelectedTab.Name);
        }

        /// <summary>Okno otwarte ponownie (po imporcie wskaźników) zamknięte znika z tabeli okien.</summary>
        [Fact]
        public void ShowRestore_PonowneOtwarcieOkna()
        {
            Otworz(typeof(Projekt));
            // The overload without a type is expected to reopen the form already in the table and
            // store the new instance under the type's full name.
            Form nowy = (Form)FormsUtils.ShowRestore(ctx.htFormsDialogs, okno, ctx);
            Assert.Same(nowy, ctx.htFormsDialogs[typeof(Projekt).ToString()]);
            nowy.Close();
            // Closing the new form removes its entry, so the same call has nothing to reopen and
            // returns null.
            Assert.Null(FormsUtils.ShowRestore(ctx.htFormsDialogs, okno, ctx));
        }

        /// <summary>Okno, które nie daje się zamknąć (ERROR_ON_FORM), zostaje z komunikatem; nowe się nie otwiera.</summary>
        [Fact]
        public void ShowRestore_OknoZBledemNieZamykaSie()
        {
            using (Timer zegar = new Timer { Interval = 200 })
            {
                BaseForm projekt = Otworz(typeof(Projekt));
                // Every close attempt is cancelled and marks the form as holding an error, so
                // ShowRestore cannot close Projekt to make room for Zalacznik2Form.
                projekt.FormClosing += (s, e) => { e.Cancel = projekt.ERROR_ON_FORM = true; projekt.ERROR_MESSAGE = "Popraw dane"; };
                string komunikat = null;
                zegar.Tick += delegate
                {
                    // The timer ticks on the UI thread while the modal box runs its message loop.
                    // It records the box's caption and closes it so that ShowRestore can return.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    { komunikat = f.Text; f.Close(); }
                };
                zegar.Start();
                Assert.Null(FormsUtils.ShowRestore(typeof(Zalacznik2Form), ctx.htFormsDialogs, okno, ctx));
                Assert.Equal("Błąd", komunikat);
                // Only Projekt stays registered; Zalacznik2Form was never added to the table.
                Assert.Equal(new object[] { projekt }, ctx.htFormsDialogs.Values.Cast<object>());
            }
        }

        /// <summary>Słowniki z zasobów: element po nazwie (dopisany z wartością 0), a tabela i lista do edycji z XML-a zasobu.</summary>
        [Fact]
        public void SlownikiZZasobow()
        {
            CSlownik p = new CSlowniki().DajSlownik("priorytety");
            // A missing name makes the indexer throw instead of returning a default value.
            Assert.Equal("Brak elementu w słowniku", Assert.Throws<Exception>(() => p["Priorytet X"]).Message);
            // With true, ELEM appends the missing element. The test then expects the element in
            // ELEMS (5 entries) but not in DataTable or ListaDoEdycji (4 each), and expects its
            // name to read as "" through the indexer.
            CSlownikElement nowy = p.ELEM("Priorytet X", true);
            CSlownikElement e = p.ListaDoEdycji[3];
            Assert.Equal(new object[] { "POKL.07.%", "", 0, p, 5, 4, 4, "Priorytet IX Rozwój wykształcenia i kompetencji w regionach|9|POKL.09.%" },
                new object[] { p["Priorytet VII Promocja integracji społecznej"], p["Priorytet X"], nowy.Wartosc, nowy.PARENT, p.ELEMS.Length,
                               p.DataTable.Rows.Count, p.ListaDoEdycji.Count, e.NAZWA + "|" + e.Wartosc + "|" + e.WARTOSC_2 });
            Assert.Equal("Brak słownika o nazwie 'gminy'", Assert.Throws<Exception>(() => slowniki["gminy"]).Message);

            // Słownik bez elementów: zapis, brak elementu i dopisanie pierwszego.
            string plik = Path.GetTempFileName();
            CSlownik pusty = new CSlownik("pusty", plik);
            pusty.ZapiszDoXML(plik);
            Assert.Empty(CSlownik.OtworzZXML(plik).ELEMS);
            Assert.Equal("Brak elementu w słowniku", Assert.Throws<Exception>(() => pusty["x"]).Message);
            Assert.Same(pusty, pusty.ELEM("x", true).PARENT);
            File.Delete(plik);
        }

        [Theory]
        [InlineData("O'Brien", 0)]
        [InlineData(null, -1)]
        public void FiltrujPoKodzie_CudzyslowIBrakElementu(string kod, int wierszy)
        {
            // A code containing a single quote must filter without throwing and match no rows. A
            // null element gives a null table, which the next line counts as -1.
            DataTable dt = CDictionariesUtils.FiltrujPoKodzie(kod == null ? null : new CSlownikElement("", 0, kod), slowniki.DajSlownik("dzialania"));
            Assert.Equal(wierszy, dt == null ? -1 : dt.Rows.Count);
        }

        [Fact]
        public void BladGrida_BrakWskaznikaWSlowniku()
        {
            // Its Nazwa is not among the indicator names offered by the combo column.
            BindingList<CZal2_6Pozycja> pozycje = new BindingList<CZal2_6Pozycja> { new CZal2_6Pozycja { Nazwa = "Wskaźnik spoza działania" } };
            string poprzednia = null;
            using (Form f = new Form())
            {
                DataGridView dg = new DataGridView { AutoGenerateColumns = false };
                dg.Columns.Add(new DataGridViewComboBoxColumn { DataPropertyName = "Nazwa", DisplayMember = "name", ValueMember = "name",
                    DataSource = CDictionariesUtils.FiltrujWskazniki(slowniki.DajSlownik("dzialania").ELEMS[0], slowniki.DajSlownik("wskaznikiPOKL")) });
                // The handler is expected to clear the cell and hand the rejected value back
                // through poprzednia.
                dg.DataError += (s, e) => CDictionariesUtils.PrzetwarzajWyjatekGrida_BrakElementuWSlowniku(e, dg, ref poprzednia);
                f.Controls.Add(dg);
                dg.DataSource = pozycje;
                // The form is shown so the grid builds its rows from pozycje before the error is
                // raised. The false passed to OnDataError below turns off the default error dialog
                // when no handler exists.
                f.Show();
                // Pod .NET komórka listy sama zgłasza ten błąd, pokazując wartość spoza listy; Mono go nie zgłasza.
                typeof(DataGridView).GetMethod("OnDataError", Chronione).Invoke(dg, new object[] { false, new DataGridViewDataErrorEventArgs(
                    new ArgumentException("DataGridViewComboBoxCell value is not valid."), 0, 0, DataGridViewDataErrorContexts.Formatting | DataGridViewDataErrorContexts.Display) });
                // After the handler runs, the cell is empty and the old text survives only in
                // poprzednia.
                Assert.Equal("", dg.Rows[0].Cells[0].Value);
            }
            Assert.Equal("Wskaźnik spoza działania", poprzednia);
        }

        /// <summary>Zapis do napisu i odczyt z powrotem; CConvert_v2 pisze zero jako "" i brak jako "NULL".</summary>
        [Theory]
        [InlineData(typeof(CConvert), "Decimal", "-12.34", "-1234")]
        [InlineData(typeof(CConvert), "NullableDecimal", null, "")]
        [InlineData(typeof(CConvert), "NullableDate", "2024-03-05", "2024.03.05")]
        [InlineData(typeof(CConvert), "Bool", "True", "T")]
        [InlineData(typeof(CConvert_v2), "Decimal", "0", "")]
        [InlineData(typeof(CConvert_v2), "NullableDecimal", null, "NULL")]
        [InlineData(typeof(CConvert_v2), "NullableDecimalPREC10", "1.5", "15000000000")]
        [InlineData(typeof(CConvert_v2), "NullableInt", "0", "")]
        [InlineData(typeof(CConvert_v2), "NullableDate", "2024-12-31", "2024.12.31")]
        public void Konwersje_WObieStrony(Type klasa, string rodzaj, string wartosc, string napis)
        {
            // Each case names a pair of static methods; for example, "Decimal" picks
            // DecimalToString and StringToDecimal.
            MethodInfo doNapisu = klasa.GetMethod(rodzaj + "ToString"), zNapisu = klasa.GetMethod("StringTo" + rodzaj);
            Type typ = doNapisu.GetParameters()[0].ParameterType;
            // The input text is converted to the method's parameter type, unwrapping Nullable,
            // with invariant culture. For example, "-12.34" becomes decimal -12.34, which CConvert
            // is expected to write as "-1234".
            object w = wartosc == null ? null : Convert.ChangeType(wartosc, Nullable.GetUnderlyingType(typ) ?? typ, CultureInfo.InvariantCulture);
            Assert.Equal(napis, doNapisu.Invoke(null, new[] { w }));
            // Reading the written text back must give the same value, so one case checks both
            // directions.
            Assert.Equal(w, zNapisu.Invoke(null, new object[] { napis }));
        }

        [Theory]
        [InlineData("2023.02.30")]
        [InlineData("2024.03")]
        [InlineData("2024.marzec.05")]
        public void Konwersje_ZlaData(string napis)
        {
            // Each input is an impossible date, lacks the day, or has a word for the month.
            // StringToNullableDate must fail with this message prefix, while Parse<int> is
            // expected to fall back to 0.
            Assert.StartsWith("Błąd konwersji: ", Assert.ThrowsAny<Exception>(() => CConvert.StringToNullableDate(napis)).Message);
            Assert.Equal(0, CConvert.Parse<int>(napis));
        }
    }
}
