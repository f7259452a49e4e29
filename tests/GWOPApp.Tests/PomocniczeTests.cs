using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DorlaRo;
using GWOPApp.Forms;
using GWOPBaseForm;
using GWOPCtx;
using GWOPForms;
using GWOPObj;
using MinoZa;
using OMErrorHelper;
using Xunit;

namespace GWOPApp.Tests
{
    public class PomocniczeTests
    {
        const string Dz61 = "6.1 Poprawa dostępu do zatrudnienia oraz wspieranie aktywności zawodowej w regionie";
        static readonly CSlowniki slowniki = new CSlowniki();

        [Fact]
        public void SlownikiZZasobow_ElementyTabelaILista()
        {
            CSlownik priorytety = new CSlowniki().DajSlownik("priorytety");
            Assert.Equal(4, priorytety.ELEMS.Length);
            Assert.Equal("POKL.07.%", priorytety["Priorytet VII Promocja integracji społecznej"]);
            Assert.Equal("Brak elementu w słowniku", Assert.Throws<Exception>(() => priorytety["Priorytet X"]).Message);
            Assert.Null(priorytety.ELEM("Priorytet X", false));
            CSlownikElement nowy = priorytety.ELEM("Priorytet X", true);
            Assert.Same(nowy, priorytety.ELEM("Priorytet X", false));
            Assert.Equal(new object[] { 0, "", priorytety }, new object[] { nowy.Wartosc, priorytety["Priorytet X"], nowy.PARENT });

            // Tabela i lista do edycji są czytane z zasobu, nie z elementów XML.
            Assert.Equal(4, priorytety.DataTable.Rows.Count);
            Assert.Equal("Priorytet IX Rozwój wykształcenia i kompetencji w regionach|9|POKL.09.%",
                priorytety.ListaDoEdycji[3].NAZWA + "|" + priorytety.ListaDoEdycji[3].Wartosc + "|" + priorytety.ListaDoEdycji[3].WARTOSC_2);
            priorytety.ListaDoEdycji[0].WARTOSC_2 = "zmieniony";
            Assert.Equal("zmieniony", priorytety.ListaDoEdycji[0].WARTOSC_2);
            Assert.Equal("Brak słownika o nazwie 'gminy'", Assert.Throws<Exception>(() => slowniki["gminy"]).Message);
        }

        [Theory]
        [InlineData("O'Brien", "")]
        [InlineData(null, null)]
        public void FiltrujPoKodzie(string kod, string dzialania)
        {
            DataTable dt = CDictionariesUtils.FiltrujPoKodzie(kod == null ? null : new CSlownikElement("", 0, kod), slowniki.DajSlownik("dzialania"));
            Assert.Equal(dzialania, dt == null ? null : string.Concat(dt.Rows.Cast<DataRow>().Select(r => r["name"].ToString().Substring(0, 4) + "|")).TrimEnd('|'));
        }

        static GWOPMain OknoGlowne(CAppContext ctx)
        {
            ctx.Slowniki = slowniki;
            ctx.Wniosek = new CWniosek();
            GWOPMain okno = new GWOPMain(ctx);
            okno.Show();
            return okno;
        }

        [Fact]
        public void ShowRestore_BladOznaczaIPodswietlaKontrolke()
        {
            CAppContext ctx = new CAppContext();
            using (GWOPMain okno = OknoGlowne(ctx))
            {
                CError blad = new CError("cbDzialanie", "WNIOSEK - Brak działania projektu", "Wybierz działanie", typeof(Projekt));
                Projekt projekt = (Projekt)FormsUtils.ShowRestore(blad.TypeForm, ctx.htFormsDialogs, okno, ctx, blad);
                Application.DoEvents();
                Control cb = projekt.Controls["cbDzialanie"];
                Assert.Equal("Wybierz działanie", projekt.ERR.GetError(cb));
                // Mono zaznacza pierwszą kontrolkę po pierwszej aktywacji okna; każda następna aktywacja ponawia błąd.
                typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(projekt, new object[] { EventArgs.Empty });
                Assert.Same(cb, projekt.ActiveControl);
                okno.Close();
            }
        }

        /// <summary>Okno ponownie otwarte po imporcie wskaźników jest w tabeli pod nazwą typu, więc zamknięte znika z niej.</summary>
        [Fact]
        public void ShowRestore_PonowneOtwarcieOkna()
        {
            CAppContext ctx = new CAppContext();
            using (GWOPMain okno = OknoGlowne(ctx))
            {
                Form stary = (Form)FormsUtils.ShowRestore(typeof(Projekt), ctx.htFormsDialogs, okno, ctx);
                Form nowy = (Form)FormsUtils.ShowRestore(ctx.htFormsDialogs, okno, ctx);
                Assert.True(stary.IsDisposed);
                Assert.Same(nowy, ctx.htFormsDialogs[typeof(Projekt).ToString()]);
                nowy.Close();
                Assert.Empty(ctx.htFormsDialogs);
                Assert.Null(FormsUtils.ShowRestore(ctx.htFormsDialogs, okno, ctx));
                okno.Close();
            }
        }

        /// <summary>Okno, które nie daje się zamknąć (ERROR_ON_FORM), zostaje w tabeli z komunikatem i nowe się nie otwiera.</summary>
        [Fact]
        public void ShowRestore_OknoZBledemNieZamykaSie()
        {
            CAppContext ctx = new CAppContext();
            using (GWOPMain okno = OknoGlowne(ctx))
            using (Timer zegar = new Timer { Interval = 200 })
            {
                BaseForm projekt = (BaseForm)FormsUtils.ShowRestore(typeof(Projekt), ctx.htFormsDialogs, okno, ctx);
                projekt.FormClosing += (s, e) => { e.Cancel = true; projekt.ERROR_ON_FORM = true; projekt.ERROR_MESSAGE = "Popraw dane"; };
                string komunikat = null;
                zegar.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    {
                        komunikat = f.Text;
                        f.Close();
                    }
                };
                zegar.Start();
                Assert.Null(FormsUtils.ShowRestore(typeof(Zalacznik2Form), ctx.htFormsDialogs, okno, ctx));
                Assert.Equal("Błąd", komunikat);
                Assert.Same(projekt, ctx.htFormsDialogs[typeof(Projekt).ToString()]);
                Assert.Single(ctx.htFormsDialogs);
                Assert.False(projekt.IsDisposed);
            }
        }

        /// <summary>Zapis do napisu i odczyt z powrotem: CConvert_v2 pisze zero jako "" i brak jako "NULL".</summary>
        [Theory]
        [InlineData("kwota", "12.34", "1234")]
        [InlineData("kwota", "-0.5", "-50")]
        [InlineData("kwota", null, "")]
        [InlineData("kwota_v2", "0", "")]
        [InlineData("kwota_v2", null, "NULL")]
        [InlineData("kwota10_v2", "1.5", "15000000000")]
        [InlineData("kwota10_v2", "0", "")]
        [InlineData("liczba_v2", "0", "")]
        [InlineData("liczba_v2", "-7", "-7")]
        [InlineData("liczba_v2", null, "NULL")]
        [InlineData("data", "2024-03-05", "2024.03.05")]
        [InlineData("data", null, "NULL")]
        [InlineData("data_v2", "2024-12-31", "2024.12.31")]
        [InlineData("tak", "True", "T")]
        [InlineData("tak", "False", "N")]
        public void Konwersje_WObieStrony(string rodzaj, string wartosc, string napis)
        {
            CultureInfo ic = CultureInfo.InvariantCulture;
            decimal? d = wartosc == null || !rodzaj.StartsWith("kwota") ? (decimal?)null : decimal.Parse(wartosc, ic);
            DateTime? dt = wartosc == null || !rodzaj.StartsWith("data") ? (DateTime?)null : DateTime.Parse(wartosc, ic);
            int? n = wartosc == null || !rodzaj.StartsWith("liczba") ? (int?)null : int.Parse(wartosc);
            switch (rodzaj)
            {
                case "kwota":
                    Assert.Equal(napis, CConvert.NullableDecimalToString(d));
                    Assert.Equal(d, CConvert.StringToNullableDecimal(napis));
                    if (d != null)
                        Assert.Equal(d, CConvert.StringToDecimal(CConvert.DecimalToString(d.Value)));
                    break;
                case "kwota_v2":
                    Assert.Equal(napis, CConvert_v2.NullableDecimalToString(d));
                    Assert.Equal(d, CConvert_v2.StringToNullableDecimal(napis));
                    if (d != null)
                        Assert.Equal(d, CConvert_v2.StringToDecimal(CConvert_v2.DecimalToString(d.Value)));
                    break;
                case "kwota10_v2":
                    Assert.Equal(napis, CConvert_v2.NullableDecimalPREC10ToString(d));
                    Assert.Equal(d, CConvert_v2.StringToNullableDecimalPREC10(napis));
                    break;
                case "liczba_v2":
                    Assert.Equal(napis, CConvert_v2.NullableIntToString(n));
                    Assert.Equal(n ?? (int?)null, CConvert_v2.StringToNullableInt(napis));
                    break;
                case "data":
                    Assert.Equal(napis, CConvert.NullableDateToString(dt));
                    Assert.Equal(dt, CConvert.StringToNullableDate(napis));
                    break;
                case "data_v2":
                    Assert.Equal(napis, CConvert_v2.NullableDateToString(dt));
                    Assert.Equal(dt, CConvert_v2.StringToNullableDate(napis));
                    break;
                case "tak":
                    Assert.Equal(napis, CConvert.BoolToString(bool.Parse(wartosc)));
                    Assert.Equal(bool.Parse(wartosc), CConvert.StringToBool(napis.ToLower()));
                    break;
            }
        }

        [Theory]
        [InlineData("2023.02.30")]
        [InlineData("2024.03")]
        [InlineData("2024.marzec.05")]
        public void Konwersje_ZlaDataZglaszaBladKonwersji(string napis)
        {
            Assert.StartsWith("Błąd konwersji: ", Assert.ThrowsAny<Exception>(() => CConvert.StringToNullableDate(napis)).Message);
            Assert.Equal(0, CConvert.Parse<int>(napis));
        }

        [Fact]
        public void BladGrida_BrakWskaznikaWSlowniku()
        {
            BindingList<CZal2_6Pozycja> pozycje = new BindingList<CZal2_6Pozycja>();
            pozycje.Add(new CZal2_6Pozycja { Nazwa = "Wskaźnik spoza działania" });
            string poprzednia = null;
            using (Form okno = new Form())
            {
                DataGridView dg = new DataGridView { AutoGenerateColumns = false, Dock = DockStyle.Fill };
                dg.Columns.Add(new DataGridViewComboBoxColumn { Name = "nazwa", DataPropertyName = "Nazwa", Width = 300, DisplayMember = "name", ValueMember = "name",
                    DataSource = CDictionariesUtils.FiltrujWskazniki(slowniki.DajSlownik("dzialania").ELEM(Dz61, false), slowniki.DajSlownik("wskaznikiPOKL")) });
                int bledy = 0;
                dg.DataError += (s, e) => CDictionariesUtils.PrzetwarzajWyjatekGrida_BrakElementuWSlowniku(e, dg, ref poprzednia);
                okno.Controls.Add(dg);
                dg.DataSource = pozycje;
                okno.Show();
                // Pod .NET komórka listy zgłasza ten błąd sama przy wyświetlaniu wartości spoza listy; Mono go nie zgłasza.
                typeof(DataGridView).GetMethod("OnDataError", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dg, new object[] { false,
                    new DataGridViewDataErrorEventArgs(new ArgumentException("DataGridViewComboBoxCell value is not valid."), 0, 0, DataGridViewDataErrorContexts.Formatting | DataGridViewDataErrorContexts.Display) });
                Assert.Equal("", dg.Rows[0].Cells[0].Value);
            }
            Assert.Equal("Wskaźnik spoza działania", poprzednia);
            Assert.Equal("", pozycje[0].Nazwa);
        }
    }
}
