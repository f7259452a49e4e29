/*
 * Tests the help window and CHelpEngine, mostly through reflection. Protected event handlers such
 * as OnMouseHover are invoked directly, and the engine's private help dictionary is read. Counting
 * the dictionary's elements before an action shows which keys that action added, because the
 * engine appends any key it does not find. So walking every control of a form in BrakujaceKlucze
 * must add nothing when the help resource covers them all. Keys join the names of a control and
 * its parents with the form's name, as in listapasekTest for item lista on strip pasek of form
 * Test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GWOPBaseForm;
using GWOPCtx;
using GWOPForms;
using GWOPObj;
using LorlaFen;
using LorlaFenEngine;
using MinoZa;
using WinFormsHelper;
using Xunit;

namespace GWOPApp.Tests
{
    public class PomocTests
    {
        static void Wywolaj(object o, string metoda, EventArgs e)
        {
            // Finds the handler on the object's runtime type and passes the single event argument.
            // A handler that is not found makes GetMethod return null, and the test fails with an
            // exception here.
            o.GetType().GetMethod(metoda, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { e });
        }

        /// <summary>
        /// Kliknięcie nagłówka kolumny siatki trafia wprost do obsługi silnika (Mono nie przyjmuje
        /// OnCellMouseDown siatki bez wierszy).
        /// </summary>
        static void Kliknij(CHelpEngine engine, DataGridView dg, int kolumna)
        {
            // Row index -1 stands for the column header. The arguments are a single left click at
            // 0,0.
            typeof(CHelpEngine).GetMethod("dataGridView_CellMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(engine,
                new object[] { dg, new DataGridViewCellMouseEventArgs(kolumna, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
        }

        static CSlownik Slownik(CHelpEngine engine)
        {
            // Reads the engine's private help dictionary. Comparing its ELEMS length before and
            // after an action shows which keys were added.
            return (CSlownik)typeof(CHelpEngine).GetField("slownikPomoc", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(engine);
        }

        static string Tekst(string klucz)
        {
            // Help texts are read from the "GWOPApp_Forms" resource, parsed as a dictionary, and
            // taken from WARTOSC_2 of the element named by the key. The expected text in the
            // asserts therefore comes from the same data the engine shows.
            return CSlownik.OtworzZXML("", GWOPResources.ResourcesRM.HelpConfigRM.GetString("GWOPApp_Forms")).ELEM(klucz, false).WARTOSC_2;
        }

        /// <summary>
        /// Wywołuje na każdej kontrolce zdarzenia, na które czeka silnik pomocy, i zwraca klucze,
        /// których brakowało w słowniku pomocy (silnik dopisuje je puste).
        /// </summary>
        static List<string> BrakujaceKlucze(Form form)
        {
            // The engine lives in a static field of BaseForm, so every form shares it, and keys
            // added by earlier forms or tests are already present before przed is counted.
            CHelpEngine engine = (CHelpEngine)typeof(BaseForm).GetField("cHelpEngine", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            int przed = Slownik(engine).ELEMS.Length;
            Wywolaj(form, "OnActivated", EventArgs.Empty);
            Przejdz(engine, form.Controls);
            // Elements beyond the earlier count are the ones appended during this walk.
            return Slownik(engine).ELEMS.Skip(przed).Select(el => el.NAZWA).ToList();
        }

        static void Przejdz(CHelpEngine engine, Control.ControlCollection kontrolki)
        {
            // The walk is depth-first. Each control gets a hover and a focus, and then its
            // children are visited through the recursive call at the end.
            foreach (Control c in kontrolki)
            {
                Wywolaj(c, "OnMouseHover", EventArgs.Empty);
                Wywolaj(c, "OnGotFocus", EventArgs.Empty);
                if (c is ToolStrip)
                    foreach (ToolStripItem item in ((ToolStrip)c).Items)
                    {
                        Wywolaj(item, "OnMouseHover", EventArgs.Empty);
                        if (item is ToolStripDropDownButton)
                            foreach (ToolStripItem child in ((ToolStripDropDownButton)item).DropDownItems)
                                Wywolaj(child, "OnMouseHover", EventArgs.Empty);
                    }
                if (c is TabControl)
                    for (int i = ((TabControl)c).TabCount - 1; i >= 0; i--)
                        ((TabControl)c).SelectedIndex = i;
                if (c is DataGridView)
                    foreach (DataGridViewColumn kolumna in ((DataGridView)c).Columns)
                        if (kolumna.Visible)
                            Kliknij(engine, (DataGridView)c, kolumna.Index);
                Przejdz(engine, c.Controls);
            }
        }

        [Fact]
        public void OknoPomocyZMenuPokazujeTekstKontrolkiIZamykaSieZOknemGlownym()
        {
            CAppContext ctx = new CAppContext();
            ctx.Slowniki = new CSlowniki();
            ctx.Wniosek = new CWniosek();
            GWOPApp.Forms.GWOPMain main = new GWOPApp.Forms.GWOPMain(ctx);
            main.Show();
            // Processes pending window messages so the main window is fully shown before the menu
            // is used.
            Application.DoEvents();
            ((ToolStripMenuItem)main.MainMenuStrip.Items["miPomoc"]).DropDownItems["miOknoPomocy"].PerformClick();
            Assert.True(BaseForm.formPomoc.Visible);
            Wywolaj(((ToolStrip)main.Controls["tsPasek"]).Items["tsbZalacznik2"], "OnMouseHover", EventArgs.Empty);
            // The key joins the item name, the strip name and the form name: tsbZalacznik2,
            // tsPasek and GWOPMain.
            Assert.Equal(Tekst("tsbZalacznik2tsPasekGWOPMain"), BaseForm.formPomoc.TextBoxHelp.Text);
            // Mysz nad pozycją menu: Mono zgłasza MouseHover z zegara podpowiedzi paska.
            ToolStripItem plik = main.MainMenuStrip.Items["miPlik"];
            Wywolaj(main.MainMenuStrip, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, plik.Bounds.X + 5, plik.Bounds.Y + 5, 0));
            Zalacznik2Tests.Czekaj(() => BaseForm.formPomoc.TextBoxHelp.Text == Tekst("miPlikmsMenuGWOPMain"));
            // After the hover checks, the walk over the whole main window must add no key.
            Assert.Empty(BrakujaceKlucze(main));

            ((ToolStripMenuItem)main.MainMenuStrip.Items["miWniosek"]).DropDownItems["miProjekt"].PerformClick();
            Application.DoEvents();
            Assert.Empty(BrakujaceKlucze((Form)ctx.htFormsDialogs[typeof(Projekt).ToString()]));

            ((ToolStripMenuItem)main.MainMenuStrip.Items["miWniosek"]).DropDownItems["miZalacznik2"].PerformClick();
            Application.DoEvents();
            Form zal2 = (Form)ctx.htFormsDialogs[typeof(Zalacznik2Form).ToString()];
            Wywolaj(zal2.Controls.Find("btnCsv", true)[0], "OnMouseHover", EventArgs.Empty);
            Assert.Equal(Tekst("btnCsvtpMainZalacznik2Form"), BaseForm.formPomoc.TextBoxHelp.Text);
            TabControl zakladki = (TabControl)zal2.Controls.Find("oM_TabControl1", true)[0];
            // Okno mogło odtworzyć zapamiętaną zakładkę 7; zmiana indeksu wywołuje pomoc.
            zakladki.SelectedIndex = 0;
            zakladki.SelectedIndex = 7;
            // The key holds the tab control's name, the form name, the new index 7 and the form
            // name again.
            Assert.Equal(Tekst("oM_TabControl1Zalacznik2Form7Zalacznik2Form"), BaseForm.formPomoc.TextBoxHelp.Text);
            Assert.Empty(BrakujaceKlucze(zal2));

            // Okno zbudowane jako nie-główne nie zastępuje okna głównego ani okna pomocy.
            Pomoc pomoc = BaseForm.formPomoc;
            // A BaseForm built with false is shown and closed. The context's main form and the
            // shared help window must stay as they were and the help window must not be disposed.
            using (BaseForm inne = new BaseForm(ctx, false)) { inne.Show(); inne.Close(); }
            Assert.Same(main, ctx.MainFormReference);
            Assert.Same(pomoc, BaseForm.formPomoc);
            Assert.False(pomoc.IsDisposed);

            main.Close();
            // Closing the main window also disposes the shared help window.
            Assert.True(BaseForm.formPomoc.IsDisposed);
        }

        [Fact]
        public void ZamkniecieOknaPomocyChowaJeICzysciTekst()
        {
            Pomoc pomoc = new Pomoc();
            pomoc.Show();
            // Pod Xvfb bez menedżera okien okno nie dostaje Activated samo.
            Wywolaj(pomoc, "OnActivated", EventArgs.Empty);
            pomoc.PokazPomocEx(new CSlownikElement("k", 0, "Tekst"));
            Assert.Equal("Tekst", pomoc.TextBoxHelp.Text);
            pomoc.Close();
            // Close on the help window only hides it: it is neither disposed nor visible. Showing
            // it again gives an empty text, and only Zamknij disposes it.
            Assert.False(pomoc.IsDisposed || pomoc.Visible);
            pomoc.Show();
            Assert.Equal("", pomoc.TextBoxHelp.Text);
            pomoc.Zamknij();
            Assert.True(pomoc.IsDisposed);
        }

        [Fact]
        public void PlikiPomocySaObokProgramuIWKataloguTymczasowym()
        {
            string indeks = CHelp.DajIndeks();
            Assert.True(File.Exists(indeks));
            // The index path is found with and without naming index.htm, and both calls give the
            // same file.
            Assert.Equal(indeks, CHelp.DajIndeks("index.htm"));
            Assert.True(File.Exists(CHelp.DajSciezke("index.htm")));

            string nazwa = Guid.NewGuid().ToString();
            // Bytes given with a name are written to a file of that name in the temp folder. A
            // second call with other bytes returns the same path and leaves the first content, 1
            // and 2, in the file.
            string pdf = CHelp.DajSciezke(new byte[] { 1, 2 }, nazwa);
            try
            {
                Assert.Equal(Path.GetTempPath(), Path.GetDirectoryName(pdf) + Path.DirectorySeparatorChar);
                Assert.Equal(pdf, CHelp.DajSciezke(new byte[] { 3 }, nazwa));
                Assert.Equal(new byte[] { 1, 2 }, File.ReadAllBytes(pdf));
            }
            finally
            {
                File.Delete(pdf);
            }
        }

        [Theory]
        [InlineData(false, false, 0, "dg_rodzicTestNazwa")]
        [InlineData(true, false, 0, "dg_rodzicTest")]
        [InlineData(true, true, 0, "dg_rodzicTestNazwa")]
        [InlineData(false, false, -1, null)]
        public void KluczKolumnySiatki(bool wPanelu, bool rozciagana, int kolumna, string klucz)
        {
            Form form = new Form { Name = "Test" };
            Control rodzic = wPanelu ? (Control)new Panel() : new GroupBox();
            rodzic.Name = "rodzic";
            DataGridView dg = rozciagana ? new ResizableDatagridView() : new DataGridView();
            dg.Name = "dg";
            dg.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Nazwa" });
            rodzic.Controls.Add(dg);
            form.Controls.Add(rodzic);
            // A separate engine on its own help window, so the clicks here do not touch the static
            // engine of BaseForm.
            CHelpEngine engine = new CHelpEngine(new Pomoc(), "GWOPApp.Forms");
            int przed = Slownik(engine).ELEMS.Length;

            Kliknij(engine, dg, kolumna);

            Assert.Equal(klucz, Slownik(engine).ELEMS.Skip(przed).Select(el => el.NAZWA).SingleOrDefault());
        }

        [Fact]
        public void KluczePozycjiPaskaIZakladki()
        {
            Form form = new Form { Name = "Test" };
            ToolStrip pasek = new ToolStrip { Name = "pasek" };
            ToolStripDropDownButton lista = new ToolStripDropDownButton { Name = "lista" };
            lista.DropDownItems.Add(new ToolStripMenuItem { Name = "pozycja" });
            pasek.Items.Add(lista);
            TabControl tab = new TabControl { Name = "tab" };
            tab.TabPages.Add("a");
            tab.TabPages.Add("b");
            form.Controls.Add(pasek);
            form.Controls.Add(tab);
            Pomoc pomoc = new Pomoc();
            CHelpEngine engine = new CHelpEngine(pomoc, "GWOPApp.Forms");
            // Attaches the engine's handlers to the form and its controls before it is shown.
            engine.PrzypnijPomoc(form, true);
            form.Show();
            // Text is shown first so that the empty text asserted later shows it was replaced by
            // the entry for a control that had no key.
            pomoc.PokazPomocEx(new CSlownikElement("k", 0, "Tekst"));
            int przed = Slownik(engine).ELEMS.Length;

            Wywolaj(lista, "OnMouseHover", EventArgs.Empty);
            Wywolaj(lista.DropDownItems[0], "OnMouseHover", EventArgs.Empty);
            tab.SelectedIndex = 1;

            // Keys are drop-down name plus strip and form (listapasekTest), item plus drop-down
            // and form (pozycjalistaTest), and tab, form, index 1 and form (tabTest1Test).
            Assert.Equal(new[] { "listapasekTest", "pozycjalistaTest", "tabTest1Test" }, Slownik(engine).ELEMS.Skip(przed).Select(el => el.NAZWA));
            // Kontrolka bez wpisu w słowniku pokazuje pusty tekst.
            Assert.Equal("", pomoc.TextBoxHelp.Text);
            form.Close();
        }
    }
}
