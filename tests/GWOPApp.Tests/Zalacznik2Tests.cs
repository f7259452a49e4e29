using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GWOPApp.Forms;
using GWOPBaseForm;
using GWOPCtx;
using GWOPForms;
using GWOPImpExp.CSV;
using GWOPObj;
using MinoZa;
using Xunit;

namespace GWOPApp.Tests
{
    /// <summary>
    /// Ekran załącznika 2 otwarty z okna głównego na wniosku Dane/wniosek.xml (tabela 7: wiersz
    /// liczbowy K/M i procentowy tylko Ogółem; tabela 8: dwa wiersze).
    /// </summary>
    public class Zalacznik2Tests
    {
        private const BindingFlags NP = BindingFlags.Instance | BindingFlags.NonPublic;

        private static string Dane(string plik)
        {
            return Path.Combine(Path.GetDirectoryName(new Uri(typeof(Zalacznik2Tests).Assembly.CodeBase).LocalPath), "../../../Dane", plik);
        }

        private static T Pole<T>(object o, string nazwa)
        {
            return (T)o.GetType().GetField(nazwa, NP).GetValue(o);
        }

        private static void Zakladka(Zalacznik2Form f, string tp)
        {
            Pole<TabControl>(f, "oM_TabControl1").SelectedTab = Pole<TabPage>(f, tp);
            Application.DoEvents();
        }

        private static void Wywolaj(object o, string metoda, params object[] args)
        {
            o.GetType().GetMethod(metoda, NP).Invoke(o, args);
        }

        private static void NaEkranie(Action<Zalacznik2Form, CAppContext> akcja, CWniosek wniosek = null)
        {
            CAppContext ctx = new CAppContext();
            ctx.Slowniki = new CSlowniki();
            ctx.Wniosek = wniosek ?? OBJHelper.OtworzZXML(Dane("wniosek.xml"), true);
            using (GWOPMain main = new GWOPMain(ctx))
            {
                main.Show();
                Zalacznik2Form f = (Zalacznik2Form)FormsUtils.ShowRestore(typeof(Zalacznik2Form), ctx.htFormsDialogs, main, ctx);
                try { akcja(f, ctx); }
                finally { f.Close(); }
            }
        }

        /// <summary>
        /// Wczytuje plik tak jak przyciski importu: okno postępu, odczyt w tle, odświeżenie ekranu.
        /// </summary>
        private static void Wczytaj(Zalacznik2Form f, CAppContext ctx, string plik, Action<LoadingForm> start)
        {
            LoadingForm loader = new LoadingForm(f, ctx, plik);
            start(loader);
            loader.Show();
            for (int i = 0; i < 500 && !loader.IsDisposed; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Assert.True(loader.IsDisposed);
        }

        [Fact]
        public void Tabela8_NieDotyczy_WlaczaIWylacza()
        {
            NaEkranie((f, ctx) =>
            {
                CheckBox cb = Pole<CheckBox>(f, "cbZal28NieDotyczy");
                cb.Checked = true;
                Assert.True(ctx.Wniosek.Zal2_8_NieDotyczy);
                Assert.Equal(1, Pole<TabPage>(f, "tp8").ImageIndex);
                Assert.False(Pole<Control>(f, "dg_8_WskaznikiUzytkownika").Enabled);
                cb.Checked = false;
                Assert.False(ctx.Wniosek.Zal2_8_NieDotyczy);
                Assert.True(Pole<Control>(f, "btnWskaznikEfektywnosciAdd").Enabled);
            });
        }

        [Fact]
        public void Tabela8_DodajUsunWskaznikINieOkreslono()
        {
            NaEkranie((f, ctx) =>
            {
                Zakladka(f, "tp8");
                Wywolaj(f, "btnWskaznikEfektywnosciAdd_Click", null, EventArgs.Empty);
                Wywolaj(f, "btnWskaznikEfektywnosciAdd_Click", null, EventArgs.Empty);
                DataGridView dg = Pole<DataGridView>(f, "dg_8_WskaznikiUzytkownika");
                Assert.Equal(2, dg.Rows.Count);
                dg.CurrentCell = dg[1, 0];
                Wywolaj(f, "dg_8_WskaznikiUzytkownika_CellClick", dg, new DataGridViewCellEventArgs(dg.Columns["UzupelnijWDGridViewButtonColumn"].Index, 0));
                Assert.Equal(CZal2_6Pozycja.NIE_OKRESLONO, ctx.Wniosek.Pozycje_Zal2_8_Uzytkownika[0].WartoscDocelowa);
                Wywolaj(f, "btnWskaznikEfektywnosciDelete_Click", null, EventArgs.Empty);
                Assert.Equal("3", ctx.Wniosek.Pozycje_Zal2_8_Uzytkownika.Single().Lp);
                Assert.Equal("", ctx.Wniosek.Pozycje_Zal2_8_Uzytkownika[0].WartoscDocelowa);

                DataGridView dg8 = Pole<DataGridView>(f, "dgEfektywnoscZatrudnieniowa");
                Wywolaj(f, "dgEfektywnoscZatrudnieniowa_CellClick", dg8, new DataGridViewCellEventArgs(dg8.Columns["UzupelnijWD"].Index, 0));
                Assert.Equal(CZal2_6Pozycja.NIE_OKRESLONO, ctx.Wniosek.Pozycje_Zal2_8[0].StopienRealizacjiWskaznika);
            });
        }

        [Fact]
        public void Tabela7_DodajUsunWierszIWypelnijZerami()
        {
            NaEkranie((f, ctx) =>
            {
                PostepRzeczowyTabela7 ctrl = Pole<PostepRzeczowyTabela7>(f, "ctrlTabela7");
                Zakladka(f, "tp7");
                Pole<Button>(f, "btnAdd").PerformClick();
                Pole<Button>(f, "btnAdd").PerformClick();
                DataGridView dol = Pole<DataGridView>(ctrl, "dg_6_Bottom");
                dol.CurrentCell = dol[1, 0];
                dol.Rows[0].Selected = true;
                Pole<Button>(f, "btnRemove").PerformClick();
                Assert.Equal("3", ctx.Wniosek.Pozycje_Zal2_6_Dodatkowe.Single().Lp);

                ctx.Wniosek.Pozycje_Zal2_6[0].Mr_M_Gui = "";
                ctx.Wniosek.Pozycje_Zal2_6[1].Mp_O_Gui = "";
                LinkLabel zera = Pole<LinkLabel>(f, "lbWypelnijZerami");
                typeof(LinkLabel).GetMethod("OnLinkClicked", NP).Invoke(zera, new object[] { new LinkLabelLinkClickedEventArgs(zera.Links[0]) });
                Assert.Equal("0", ctx.Wniosek.Pozycje_Zal2_6[0].Mr_M_Gui);
                Assert.Equal("10", ctx.Wniosek.Pozycje_Zal2_6[0].Mr_O_Gui);
                Assert.Equal("0%", ctx.Wniosek.Pozycje_Zal2_6[1].Mp_O_Gui);
                Assert.Equal("0", ctx.Wniosek.Pozycje_Zal2_6_Dodatkowe[0].Mr_K_Gui);
            });
        }

        [Fact]
        public void Tabela7_EdycjaKomorkiIPrzyciskiWiersza()
        {
            NaEkranie((f, ctx) =>
            {
                Zakladka(f, "tp7");
                PostepRzeczowyTabela7 ctrl = Pole<PostepRzeczowyTabela7>(f, "ctrlTabela7");
                DataGridView dg = Pole<DataGridView>(ctrl, "dg_6");
                string komunikat = null;
                Timer t = new Timer { Interval = 100 };
                t.Tick += (s, e) =>
                {
                    Form mb = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Modal);
                    if (mb != null)
                    {
                        komunikat = Convert.ToString(mb.GetType().GetField("msgbox_text", NP).GetValue(mb));
                        mb.Close();
                    }
                };
                t.Start();
                dg.CurrentCell = dg["columnMp_K", 0];
                dg.BeginEdit(true);
                dg.EditingControl.Text = "-40";
                dg.EndEdit();
                t.Stop();
                Assert.StartsWith("Nie można wprowadzać wartości ujemnych", komunikat);
                Assert.Equal("60", ctx.Wniosek.Pozycje_Zal2_6[0].Mp_O_Gui);

                dg.CurrentCell = dg[0, 0];
                Wywolaj(ctrl, "dg_6_CellClick", dg, new DataGridViewCellEventArgs(dg.Columns["Column4"].Index, 0));
                Assert.Equal("60,00", ctx.Wniosek.Pozycje_Zal2_6[0].SRW_Gui);
                dg.CurrentCell = dg[0, 1];
                Wywolaj(ctrl, "dg_6_CellClick", dg, new DataGridViewCellEventArgs(dg.Columns["UzupelnijWDW"].Index, 1));
                Assert.Equal(CZal2_6Pozycja.NIE_OKRESLONO, ctx.Wniosek.Pozycje_Zal2_6[1].SRW_Gui);
            });
        }

        [Fact]
        public void Tabela7_Okno_OKZostawiaAnulujPrzywraca()
        {
            NaEkranie((f, ctx) =>
            {
                DialogResult wynik = DialogResult.OK;
                Timer t = new Timer { Interval = 100 };
                t.Tick += (s, e) =>
                {
                    WskaznikiTabela7 okno = Application.OpenForms.OfType<WskaznikiTabela7>().FirstOrDefault();
                    if (okno != null)
                    {
                        ctx.Wniosek.Pozycje_Zal2_6[0].Mr_K_Gui = "12";
                        ctx.Wniosek.Pozycje_Zal2_6[1].WDW_Gui = "90%";
                        okno.DialogResult = wynik;
                    }
                };
                t.Start();
                Wywolaj(f, "lnkTabela7Window_LinkClicked", null, null);
                Assert.Equal("17", ctx.Wniosek.Pozycje_Zal2_6[0].Mr_O_Gui);
                ctx.Wniosek.Pozycje_Zal2_6[0].Mr_K_Gui = "1";
                wynik = DialogResult.Cancel;
                Wywolaj(f, "lnkTabela7Window_LinkClicked", null, null);
                t.Stop();
                Assert.Equal("6", ctx.Wniosek.Pozycje_Zal2_6[0].Mr_O_Gui);
                Assert.Equal("90%", ctx.Wniosek.Pozycje_Zal2_6[1].WDW_Gui);
            });
        }

        [Fact]
        public void ImportTabel1Do5ZExcela()
        {
            NaEkranie((f, ctx) =>
            {
                Zakladka(f, "tp5");
                Wczytaj(f, ctx, Dane("tabele1-5.xls"), l => l.BeginLoadingTable1To5(f));
                Assert.Equal(new[] { "Wiersz 1.1", "Wiersz 1.2" }, ctx.Wniosek.Pozycje_Zal2_1B_Gora.Select(p => p.Nazwa));
                Assert.Equal("23", ctx.Wniosek.Pozycje_Zal2_5[1].Mp_O);
                Assert.Equal("Wiersz 7.2", Pole<DataGridView>(f, "dg_5")[1, 1].Value);
                Assert.True(ctx.Wniosek.SprawdzCzyIsniejaPozycjeZestawieniaDokumentow());
            });
        }

        [Fact]
        public void ImportZalacznika2ZExcela()
        {
            NaEkranie((f, ctx) =>
            {
                Wczytaj(f, ctx, Dane("zalacznik2.xls"), l => l.BeginLoadingAttachement2(f));
                CWniosek w = ctx.Wniosek;
                Assert.Equal(new[] { "200", "7", "3", "10", "70" }, new[] { w.Pozycje_Zal2_6[0].WDW_Gui, w.Pozycje_Zal2_6[0].Mr_K_Gui,
                    w.Pozycje_Zal2_6[0].Mr_M_Gui, w.Pozycje_Zal2_6[0].Mr_O_Gui, w.Pozycje_Zal2_6[0].Mp_O_Gui });
                Assert.Equal("45%", w.Pozycje_Zal2_6[1].Mr_O_Gui);
                Assert.Equal("Liczba szkoleń", w.Pozycje_Zal2_6_Dodatkowe.Single().Nazwa);
                Assert.Equal("60%", w.Pozycje_Zal2_8[0].WartoscDocelowa);
                Assert.Equal("3", w.Pozycje_Zal2_8_Uzytkownika.Single().Lp);
                Assert.Equal("100%", w.Pozycje_Zal2_8_Uzytkownika[0].StopienRealizacjiWskaznika);
            });
        }

        /// <summary>
        /// Eksport do CSV i import tego pliku do wniosku z wyczyszczonymi wartościami oddaje te same
        /// tabele 7 i 8, także nazwy ze średnikiem, cudzysłowem i końcem wiersza.
        /// </summary>
        [Fact]
        public void EksportIImportCsv_OddajeTeSameTabele()
        {
            NaEkranie((f, ctx) =>
            {
                Zakladka(f, "tp8");
                CWniosek w = ctx.Wniosek;
                w.Zal2_6_Dodatkowe_Dodaj();
                w.Pozycje_Zal2_6_Dodatkowe[0].Nazwa = "Szkolenia; \"kursy\"\r\ni staże";
                w.Pozycje_Zal2_6_Dodatkowe[0].Mp_K_Gui = "2,5";
                w.Zal2_8_Uzytkownika_Dodaj();
                w.Pozycje_Zal2_8_Uzytkownika[0].GrupaDocelowa = "Osoby 50+";
                w.Zal2_8_NieDotyczy = true;
                string plik = Path.GetTempFileName();
                CSVImportEksport.ExportAttachement2ToCsv(plik, w);
                string oczekiwane = File.ReadAllText(plik);

                foreach (CZal2_6Pozycja p in w.Pozycje_Zal2_6)
                {
                    p.WDW_Gui = "";
                    p.SRW_Gui = "";
                }
                w.Zal2_6_Dodatkowe_Usuń(w.Pozycje_Zal2_6_Dodatkowe[0]);
                w.Zal2_8_Uzytkownika_Usuń(w.Pozycje_Zal2_8_Uzytkownika[0]);
                w.Zal2_8_NieDotyczy = false;
                Assert.NotEqual(oczekiwane, CsvWniosku(w));

                Wczytaj(f, ctx, plik, l => l.BeginLoadingAttachement2FromCsv(f));
                Assert.Equal(oczekiwane, CsvWniosku(w));
                Assert.Equal(1, Pole<DataGridView>(f, "dg_8_WskaznikiUzytkownika").Rows.Count);
                File.Delete(plik);
            });
        }

        private static string CsvWniosku(CWniosek w)
        {
            string plik = Path.GetTempFileName();
            CSVImportEksport.ExportAttachement2ToCsv(plik, w);
            string tekst = File.ReadAllText(plik);
            File.Delete(plik);
            return tekst;
        }

        [Fact]
        public void SprawdzCzyIsniejaPozycje_TylkoGdyZalacznikMaWartosci()
        {
            CWniosek w = OBJHelper.OtworzZXML(Dane("wniosek.xml"), true);
            Assert.True(w.SprawdzCzyIsniejaPozycjeZestawieniaDokumentow());
            foreach (CZal2_6Pozycja p in w.Pozycje_Zal2_6)
            {
                foreach (string k in new[] { "WDW_Gui", "Mr_K_Gui", "Mr_M_Gui", "Mr_O_Gui", "Mp_K_Gui", "Mp_M_Gui", "Mp_O_Gui" })
                    typeof(CZal2_6Pozycja).GetProperty(k).SetValue(p, "", null);
            }
            foreach (CZal2_8Pozycja p in w.Pozycje_Zal2_8)
                p.WartoscDocelowa = p.ZakonczylyK = p.ZakonczylyM = p.KontynuujaK = p.KontynuujaM = "";
            Assert.False(w.SprawdzCzyIsniejaPozycjeZestawieniaDokumentow());
            w.Pozycje_Zal2_6[1].Mp_O_Gui = "5%";
            Assert.True(w.SprawdzCzyIsniejaPozycjeZestawieniaDokumentow());
        }
    
        /// <summary>
        /// Wniosek bez pozycji importuje plik bez pytania o nadpisanie (okna wyboru pliku i pytania
        /// obsługuje zegar).
        /// </summary>
        [Fact]
        public void ImportCsv_BezPozycji_BezPytania()
        {
            string plik = Path.GetTempFileName();
            CSVImportEksport.ExportAttachement2ToCsv(plik, OBJHelper.OtworzZXML(Dane("wniosek.xml"), true));
            CWniosek pusty = new CWniosek();
            pusty.FLAGA_ZALACZNIK2 = true;
            pusty.PROJEKT_PRIORYTET = pusty.PROJEKT_DZIALANIE = "6";
            pusty.Pozycje_Zal2_8.Add(new CZal2_8Pozycja { Lp = "1" });
            NaEkranie((f, ctx) =>
            {
                string pytanie = null;
                Timer t = new Timer { Interval = 100 };
                t.Tick += (s, e) =>
                {
                    Form okno = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Modal);
                    if (okno == null)
                        return;
                    FieldInfo fi = okno.GetType().GetField("msgbox_text", NP);
                    if (fi != null)
                    {
                        pytanie = Convert.ToString(fi.GetValue(okno));
                        okno.Close();
                        return;
                    }
                    Control[] kontrolki = Wszystkie(okno).ToArray();
                    kontrolki.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = plik;
                    kontrolki.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
                };
                t.Start();
                Wywolaj(f, "btnFromCsv_Click", null, EventArgs.Empty);
                for (int i = 0; i < 500 && Application.OpenForms.OfType<LoadingForm>().Any(); i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                t.Stop();
                Assert.Null(pytanie);
                Assert.Equal("50%", ctx.Wniosek.Pozycje_Zal2_8[0].WartoscDocelowa);
            }, pusty);
            File.Delete(plik);
        }

        private static System.Collections.Generic.IEnumerable<Control> Wszystkie(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in Wszystkie(x))
                    yield return y;
            }
        }
    }
}
