/*
 * UI tests for the attachment 2 form, opened from the main window on the fixture claim or on a
 * given claim. The controls and handlers are private, so Pole and Wywolaj reach them by
 * reflection. Message boxes and file dialogs are modal and would block the test. To handle them,
 * Zegar starts a WinForms timer that ticks inside the modal loop, records and closes messages, and
 * fills in file choosers. Imports run through LoadingForm, and Czekaj pumps messages until a
 * condition holds or the wait runs out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GWOPApp.Forms;
using GWOPBaseForm;
using GWOPCtx;
using GWOPForms;
using GWOPImpExp.CSV;
using GWOPObj;
using MinoZa;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace GWOPApp.Tests
{
    /// <summary>Ekran załącznika 2 z okna głównego na Dane/wniosek.xml.</summary>
    public class Zalacznik2Tests
    {
        /// <summary>
        /// Only non-public instance members are searched, so public or static members cannot be
        /// reached through Pole and Wywolaj.
        /// </summary>
        private const BindingFlags NP = BindingFlags.Instance | BindingFlags.NonPublic;

        private static string Dane(string plik) =>
            Path.Combine(Path.GetDirectoryName(new Uri(typeof(Zalacznik2Tests).Assembly.CodeBase).LocalPath), "../../../Dane", plik);

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelled field fails here with a
        /// NullReferenceException.
        /// </summary>
        private static T Pole<T>(object o, string nazwa) => (T)o.GetType().GetField(nazwa, NP).GetValue(o);

        /// <summary>
        /// Runs a private or protected method; any exception it throws comes back wrapped in
        /// TargetInvocationException.
        /// </summary>
        private static void Wywolaj(object o, string metoda, params object[] args) => o.GetType().GetMethod(metoda, NP).Invoke(o, args);

        /// <summary>
        /// Depth-first list of every descendant control, each one before its children.
        /// </summary>
        private static IEnumerable<Control> Wszystkie(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Wszystkie(x)));

        private static void Zakladka(Zalacznik2Form f, string tp)
        {
            // DoEvents lets the tab-change handlers run before the test touches that page.
            Pole<TabControl>(f, "oM_TabControl1").SelectedTab = Pole<TabPage>(f, tp);
            Application.DoEvents();
        }

        /// <summary>Zegar zamyka komunikaty (treść do listy) i wybiera plik w oknie wyboru.</summary>
        private static Timer Zegar(List<string> komunikaty, string plik = null)
        {
            // A WinForms Timer ticks on the UI thread's message loop, so it keeps firing while a
            // modal dialog's loop holds the test. Callers must stop it when they are done.
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // A modal form with a msgbox_text field is treated as the application's message
                // box: its text is saved and the box is closed. Otherwise, when a file is given,
                // the modal form is treated as a file chooser.
                Form okno = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Modal);
                FieldInfo fi = okno?.GetType().GetField("msgbox_text", NP);
                if (fi != null)
                {
                    komunikaty.Add(Convert.ToString(fi.GetValue(okno)));
                    okno.Close();
                }
                else if (okno != null && plik != null)
                {
                    // The file name goes into the editable combo box, and the button reading
                    // "Open" is clicked once its mnemonic ampersand is removed.
                    Wszystkie(okno).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = plik;
                    Wszystkie(okno).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
                }
            };
            t.Start();
            return t;
        }

        private static void NaEkranie(Action<Zalacznik2Form, CWniosek> akcja, CWniosek wniosek = null)
        {
            // A given claim replaces the fixture. The form is closed in finally even if an assert
            // fails, and the using block then disposes the main window.
            CAppContext ctx = new CAppContext { Slowniki = new CSlowniki(), Wniosek = wniosek ?? OBJHelper.OtworzZXML(Dane("wniosek.xml"), true) };
            using (GWOPMain main = new GWOPMain(ctx))
            {
                main.Show();
                Zalacznik2Form f = (Zalacznik2Form)FormsUtils.ShowRestore(typeof(Zalacznik2Form), ctx.htFormsDialogs, main, ctx);
                try { akcja(f, ctx.Wniosek); }
                finally { f.Close(); }
            }
        }

        internal static void Czekaj(Func<bool> warunek)
        {
            // Up to 500 rounds of 10 ms, about 5 seconds plus handler time, pumping messages so UI
            // and loader events can run. The final assert reports a timeout.
            for (int i = 0; i < 500 && !warunek(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(warunek());
        }

        private static void Wczytaj(Zalacznik2Form f, string plik, Action<LoadingForm> start)
        {
            // The start delegate chooses which Begin… method runs the import. The loader disposing
            // itself is taken as the sign that loading has finished.
            LoadingForm loader = new LoadingForm(f, f.appCtx, plik);
            start(loader);
            loader.Show();
            Czekaj(() => loader.IsDisposed);
        }

        [Fact]
        public void Tabela8_NieDotyczy_WlaczaIWylacza()
        {
            NaEkranie((f, w) =>
            {
                CheckBox cb = Pole<CheckBox>(f, "cbZal28NieDotyczy");
                // Checking "not applicable" sets the claim flag, switches tab 8's icon to index 1
                // and disables the user grid; unchecking clears the flag again.
                cb.Checked = true;
                Assert.True(w.Zal2_8_NieDotyczy);
                Assert.Equal(1, Pole<TabPage>(f, "tp8").ImageIndex);
                Assert.False(Pole<Control>(f, "dg_8_WskaznikiUzytkownika").Enabled);
                cb.Checked = false;
                Assert.False(w.Zal2_8_NieDotyczy);
            });
        }

        [Fact]
        public void Tabela8_DodajUsunWskaznikINieOkreslono()
        {
            NaEkranie((f, w) =>
            {
                Zakladka(f, "tp8");
                Wywolaj(f, "btnWskaznikEfektywnosciAdd_Click", null, EventArgs.Empty);
                Wywolaj(f, "btnWskaznikEfektywnosciAdd_Click", null, EventArgs.Empty);
                DataGridView dg = Pole<DataGridView>(f, "dg_8_WskaznikiUzytkownika");
                // Row 0 is made current before the fill button column is clicked, and later the
                // delete handler is run. The one remaining user row is renumbered to "3".
                dg.CurrentCell = dg[1, 0];
                Wywolaj(f, "dg_8_WskaznikiUzytkownika_CellClick", dg, new DataGridViewCellEventArgs(dg.Columns["UzupelnijWDGridViewButtonColumn"].Index, 0));
                Assert.Equal(CZal2_6Pozycja.NIE_OKRESLONO, w.Pozycje_Zal2_8_Uzytkownika[0].WartoscDocelowa);
                Wywolaj(f, "btnWskaznikEfektywnosciDelete_Click", null, EventArgs.Empty);
                Assert.Equal("3", w.Pozycje_Zal2_8_Uzytkownika.Single().Lp);

                DataGridView dg8 = Pole<DataGridView>(f, "dgEfektywnoscZatrudnieniowa");
                // The same kind of fill button on the standard table 8 grid marks row 0's degree
                // of realisation as not determined.
                Wywolaj(f, "dgEfektywnoscZatrudnieniowa_CellClick", dg8, new DataGridViewCellEventArgs(dg8.Columns["UzupelnijWD"].Index, 0));
                Assert.Equal(CZal2_6Pozycja.NIE_OKRESLONO, w.Pozycje_Zal2_8[0].StopienRealizacjiWskaznika);
            });
        }

        [Fact]
        public void Tabela7_DodajUsunWierszIWypelnijZerami()
        {
            NaEkranie((f, w) =>
            {
                Zakladka(f, "tp7");
                Pole<Button>(f, "btnAdd").PerformClick();
                Pole<Button>(f, "btnAdd").PerformClick();
                DataGridView dol = Pole<DataGridView>(Pole<PostepRzeczowyTabela7>(f, "ctrlTabela7"), "dg_6_Bottom");
                // With row 0 of the bottom grid current and selected, removing leaves the second
                // added row, renumbered to "3".
                dol.CurrentCell = dol[1, 0];
                dol.Rows[0].Selected = true;
                Pole<Button>(f, "btnRemove").PerformClick();
                Assert.Equal("3", w.Pozycje_Zal2_6_Dodatkowe.Single().Lp);
                // Tab po edycji K w wierszu dodatkowym przechodzi do następnej komórki.
                dol.CurrentCell = dol["dataGridViewTextBoxColumn24", 0];
                dol.BeginEdit(true);
                dol.EditingControl.Text = "4";
                // ProcessTabKey is protected and is called by reflection. It commits the edit into
                // Mr_K and moves the current cell to the column the assert names.
                Wywolaj(dol, "ProcessTabKey", Keys.Tab);
                Application.DoEvents();
                Assert.Equal("4", w.Pozycje_Zal2_6_Dodatkowe[0].Mr_K_Gui);
                Assert.Equal(new System.Drawing.Point(dol.Columns["dataGridViewTextBoxColumn26"].Index, 0), dol.CurrentCellAddress);

                w.Pozycje_Zal2_6[0].Mr_M_Gui = "";
                w.Pozycje_Zal2_6[1].Mp_O_Gui = "";
                LinkLabel zera = Pole<LinkLabel>(f, "lbWypelnijZerami");
                // Calling the protected OnLinkClicked raises LinkClicked as a real click would.
                // Blank cells are filled with zeros, so row 0's O equals its K alone, and the
                // percent row's O becomes "0%".
                Wywolaj(zera, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(zera.Links[0]));
                Assert.Equal("10", w.Pozycje_Zal2_6[0].Mr_O_Gui);
                Assert.Equal("0%", w.Pozycje_Zal2_6[1].Mp_O_Gui);
            });
        }

        [Fact]
        public void Tabela7_EdycjaKomorkiIPrzyciskiWiersza()
        {
            NaEkranie((f, w) =>
            {
                Zakladka(f, "tp7");
                PostepRzeczowyTabela7 ctrl = Pole<PostepRzeczowyTabela7>(f, "ctrlTabela7");
                DataGridView dg = Pole<DataGridView>(ctrl, "dg_6");
                List<string> komunikaty = new List<string>();
                // The timer catches the message box that a negative entry opens. The value is
                // refused, so Mp_O keeps the fixture's 60.
                Timer t = Zegar(komunikaty);
                dg.CurrentCell = dg["columnMp_K", 0];
                dg.BeginEdit(true);
                dg.EditingControl.Text = "-40";
                dg.EndEdit();
                t.Stop();
                Assert.StartsWith("Nie można wprowadzać wartości ujemnych", komunikaty.Single());
                Assert.Equal("60", w.Pozycje_Zal2_6[0].Mp_O_Gui);
                // Enter po edycji przechodzi do następnego wiersza, a siatka pokazuje nowe Ogółem.
                dg.CurrentCell = dg["columnMr_K", 0];
                dg.BeginEdit(true);
                dg.EditingControl.Text = "9";
                // Enter commits the edit and moves down one row in the same column. The grid then
                // shows the recalculated O, 14, with the new K of 9.
                Wywolaj(dg, "ProcessEnterKey", Keys.Enter);
                Application.DoEvents();
                Assert.Equal(new System.Drawing.Point(dg.Columns["columnMr_K"].Index, 1), dg.CurrentCellAddress);
                Assert.Equal("14", dg["columnMr_O", 0].FormattedValue);

                dg.CurrentCell = dg[0, 0];
                // The Column4 button fills row 0's SRW as "60,00", and the UzupelnijWDW button
                // marks row 1's SRW as not determined.
                Wywolaj(ctrl, "dg_6_CellClick", dg, new DataGridViewCellEventArgs(dg.Columns["Column4"].Index, 0));
                Assert.Equal("60,00", w.Pozycje_Zal2_6[0].SRW_Gui);
                dg.CurrentCell = dg[0, 1];
                Wywolaj(ctrl, "dg_6_CellClick", dg, new DataGridViewCellEventArgs(dg.Columns["UzupelnijWDW"].Index, 1));
                Assert.Equal(CZal2_6Pozycja.NIE_OKRESLONO, w.Pozycje_Zal2_6[1].SRW_Gui);
            });
        }

        [Fact]
        public void Tabela7_Okno_OKZostawiaAnulujPrzywraca()
        {
            NaEkranie((f, w) =>
            {
                DialogResult wynik = DialogResult.OK;
                Timer t = new Timer { Interval = 100 };
                // While the modal window is open, each tick edits the claim and then closes the
                // window with the current result.
                t.Tick += (s, e) =>
                {
                    WskaznikiTabela7 okno = Application.OpenForms.OfType<WskaznikiTabela7>().FirstOrDefault();
                    if (okno != null)
                    {
                        w.Pozycje_Zal2_6[0].Mr_K_Gui = "12";
                        w.Pozycje_Zal2_6[1].WDW_Gui = "90%";
                        okno.DialogResult = wynik;
                    }
                };
                t.Start();
                Wywolaj(f, "lnkTabela7Window_LinkClicked", null, null);
                // OK keeps the edits: O becomes 17 once K is 12.
                Assert.Equal("17", w.Pozycje_Zal2_6[0].Mr_O_Gui);
                w.Pozycje_Zal2_6[0].Mr_K_Gui = "1";
                // Cancel restores the values from when the window opened: O goes back to 6 with K
                // = 1. WDW was already 90% before that opening, so it stays.
                wynik = DialogResult.Cancel;
                Wywolaj(f, "lnkTabela7Window_LinkClicked", null, null);
                t.Stop();
                Assert.Equal("6", w.Pozycje_Zal2_6[0].Mr_O_Gui);
                Assert.Equal("90%", w.Pozycje_Zal2_6[1].WDW_Gui);
            });
        }

        [Fact]
        public void ImportTabel1Do5ZExcela()
        {
            NaEkranie((f, w) =>
            {
                Zakladka(f, "tp5");
                // Imports tables 1–5 from the workbook while tab 5 is shown. Both the claim and
                // the grid cell must show row 1's data.
                Wczytaj(f, Dane("tabele1-5.xls"), l => l.BeginLoadingTable1To5(f));
                Assert.Equal("23", w.Pozycje_Zal2_5[1].Mp_O);
                Assert.Equal("Wiersz 7.2", Pole<DataGridView>(f, "dg_5")[1, 1].Value);
            });
        }

        [Fact]
        public void ImportZalacznika2ZExcela()
        {
            NaEkranie((f, w) =>
            {
                // One workbook fills table 6 (values and one extra row) and table 8 (standard and
                // user rows).
                Wczytaj(f, Dane("zalacznik2.xls"), l => l.BeginLoadingAttachement2(f));
                CZal2_6Pozycja p = w.Pozycje_Zal2_6[0];
                Assert.Equal("200 7 3 10 70", string.Join(" ", p.WDW_Gui, p.Mr_K_Gui, p.Mr_M_Gui, p.Mr_O_Gui, p.Mp_O_Gui));
                Assert.Equal("Liczba szkoleń", w.Pozycje_Zal2_6_Dodatkowe.Single().Nazwa);
                Assert.Equal("60%", w.Pozycje_Zal2_8[0].WartoscDocelowa);
                Assert.Equal("100%", w.Pozycje_Zal2_8_Uzytkownika.Single().StopienRealizacjiWskaznika);
            });
        }

        private static string Csv(CWniosek w)
        {
            string plik = Path.GetTempFileName();
            // Exports attachment 2 to a temporary file and returns its text; the file is deleted
            // before returning.
            CSVImportEksport.ExportAttachement2ToCsv(plik, w);
            string tekst = File.ReadAllText(plik);
            File.Delete(plik);
            return tekst;
        }

        /// <summary>Import eksportu CSV oddaje te same tabele 7 i 8, też nazwę z ; " i końcem wiersza.</summary>
        [Fact]
        public void EksportIImportCsv_OddajeTeSameTabele()
        {
            NaEkranie((f, w) =>
            {
                Zakladka(f, "tp8");
                // The extra row's name holds a semicolon, quotes and a CRLF, to check how the CSV
                // round trip handles separators, quotes and line breaks.
                w.Zal2_6_Dodatkowe_Dodaj();
                w.Pozycje_Zal2_6_Dodatkowe[0].Nazwa = "Szkolenia; \"kursy\"\r\ni staże";
                w.Pozycje_Zal2_6_Dodatkowe[0].Mp_K_Gui = "2,5";
                w.Zal2_8_Uzytkownika_Dodaj();
                w.Pozycje_Zal2_8_Uzytkownika[0].GrupaDocelowa = "Osoby 50+";
                w.Zal2_8_NieDotyczy = true;
                string oczekiwane = Csv(w), plik = Path.GetTempFileName();
                File.WriteAllText(plik, oczekiwane);

                // Every field the export wrote is cleared or reversed, so a matching export
                // afterwards can only come from the import.
                foreach (CZal2_6Pozycja p in w.Pozycje_Zal2_6)
                    p.WDW_Gui = p.SRW_Gui = "";
                w.Zal2_6_Dodatkowe_Usuń(w.Pozycje_Zal2_6_Dodatkowe[0]);
                w.Zal2_8_Uzytkownika_Usuń(w.Pozycje_Zal2_8_Uzytkownika[0]);
                w.Zal2_8_NieDotyczy = false;
                Assert.NotEqual(oczekiwane, Csv(w));

                Wczytaj(f, plik, l => l.BeginLoadingAttachement2FromCsv(f));
                // Exporting again after the import must give the same text, and the user grid must
                // show the one imported row.
                Assert.Equal(oczekiwane, Csv(w));
                Assert.Equal(1, Pole<DataGridView>(f, "dg_8_WskaznikiUzytkownika").Rows.Count);
                // FLAGI z pliku od razu zaznaczają "Nie dotyczy" tabeli 8 i wyłączają jej siatki.
                Assert.True(Pole<CheckBox>(f, "cbZal28NieDotyczy").Checked);
                Assert.False(Pole<Control>(f, "dg_8_WskaznikiUzytkownika").Enabled);
                File.Delete(plik);
            });
        }

        /// <summary>Wniosek bez pozycji importuje z każdego przycisku bez pytania o nadpisanie.</summary>
        [Theory]
        [InlineData("btnFromCsv_Click", null, "50%")]
        [InlineData("btnFromExcel_Click", "zalacznik2.xls", "60%")]
        [InlineData("btn1To5FromExcel_Click", "tabele1-5.xls", "23")]
        public void Import_BezPozycji_BezPytania(string przycisk, string xls, string oczekiwana)
        {
            // The CSV case exports the fixture to a temporary file first. The workbook cases pass
            // an absolute path, since the timer types it straight into the file chooser.
            string plik = xls == null ? Path.GetTempFileName() : Path.GetFullPath(Dane(xls));
            if (xls == null)
                CSVImportEksport.ExportAttachement2ToCsv(plik, OBJHelper.OtworzZXML(Dane("wniosek.xml"), true));
            // The claim has no document-statement rows, which the assert confirms. Because of
            // that, no overwrite question appears, so the message list must stay empty.
            CWniosek pusty = new CWniosek { FLAGA_ZALACZNIK2 = true, PROJEKT_PRIORYTET = "6", PROJEKT_DZIALANIE = "6.1" };
            pusty.Pozycje_Zal2_8.Add(new CZal2_8Pozycja { Lp = "1" });
            Assert.False(pusty.SprawdzCzyIsniejaPozycjeZestawieniaDokumentow());
            NaEkranie((f, w) =>
            {
                List<string> komunikaty = new List<string>();
                Timer t = Zegar(komunikaty, plik);
                Wywolaj(f, przycisk, null, EventArgs.Empty);
                // The test waits until every LoadingForm has closed, then checks Mp_O for the
                // tables 1–5 import, or the target value of the Lp "1" table 8 row for the other
                // imports.
                Czekaj(() => !Application.OpenForms.OfType<LoadingForm>().Any());
                t.Stop();
                Assert.Empty(komunikaty);
                Assert.Equal(oczekiwana, xls == "tabele1-5.xls" ? w.Pozycje_Zal2_5[1].Mp_O : w.Pozycje_Zal2_8[0].WartoscDocelowa);
            }, pusty);
            if (xls == null)
                File.Delete(plik);
        }
    }
}
