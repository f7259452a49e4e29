using System;
using System.Drawing;
using System.Windows.Forms;
using GWOPCtx;
using OMErrorHelper;
using WinFormsHelper.Classes;

namespace GWOPForms
{
    public partial class Zalacznik2Form
    {
        public Zalacznik2Form(CAppContext appCtx, CError err) : base(appCtx, err)
        {
            InitializeComponent();

            this.cZalacznik2BindingSource.DataSource = appCtx.Wniosek;
            this.cPozycjeZal27BindingSource.DataSource = appCtx.Wniosek.Pozycje_Zal2_6_TylkoWidoczne;
            this.cPozycjeZal28BindingSource.DataSource = appCtx.Wniosek.Pozycje_Zal2_8;
            this.cPozycjeUzytkownikaZal28BindingSource.DataSource = appCtx.Wniosek.Pozycje_Zal2_8_Uzytkownika;
            this.ctrlTabela7.Wniosek = appCtx.Wniosek;
            this.ctrlTabela7.Zal27PozycjeDataSource = appCtx.Wniosek.Pozycje_Zal2_6_TylkoWidoczne;
            this.ctrlTabela7.Zal27PozycjeDodatkoweDataSource = appCtx.Wniosek.Pozycje_Zal2_6_Dodatkowe;

            SetTab6AndTab8();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Nowa kolumna siatki związana z właściwością wiersza.
        /// </summary>
        private static T Kolumna<T>(T kolumna, string nazwa, string wlasciwosc, string naglowek, int szerokosc) where T : DataGridViewColumn
        {
            kolumna.Name = nazwa;
            kolumna.DataPropertyName = wlasciwosc;
            kolumna.HeaderText = naglowek;
            kolumna.Width = szerokosc;
            kolumna.SortMode = DataGridViewColumnSortMode.NotSortable;
            return kolumna;
        }

        /// <summary>
        /// Siatka tabeli 1-5 związana z listą wniosku, który wskazuje cZalacznik2BindingSource; każda
        /// jego zmiana (także ResetBindings w RefreshTable1Data) odświeża siatkę.
        /// </summary>
        private MultipleHeadersDataGridView SiatkaTabeli(string nazwa, Func<GWOPObj.CWniosek, object> lista, DockStyle dock)
        {
            MultipleHeadersDataGridView dg = new MultipleHeadersDataGridView();
            dg.AllowUserToAddRows = false;
            dg.AutoGenerateColumns = false;
            dg.Columns.AddRange(new DataGridViewColumn[] {
                Kolumna(new DataGridViewTextBoxColumn(), "lp", "Lp", "Lp.", 35),
                Kolumna(new DataGridViewTextBoxColumn(), "nazwa", "Nazwa", "Wyszczególnienie", 250),
                Kolumna(new DataGridViewTextBoxColumn(), "mrK", "Mr_K", "Mr K", 60),
                Kolumna(new DataGridViewTextBoxColumn(), "mrM", "Mr_M", "Mr M", 60),
                Kolumna(new DataGridViewTextBoxColumn(), "mrO", "Mr_O", "Mr Ogółem", 70),
                Kolumna(new DataGridViewTextBoxColumn(), "mpK", "Mp_K", "Mp K", 60),
                Kolumna(new DataGridViewTextBoxColumn(), "mpM", "Mp_M", "Mp M", 60),
                Kolumna(new DataGridViewTextBoxColumn(), "mpO", "Mp_O", "Mp Ogółem", 70)});
            BindingSource bs = new BindingSource(this.components);
            bs.DataSource = typeof(GWOPObj.CZal2Pozycja);
            this.cZalacznik2BindingSource.ListChanged += delegate
            {
                GWOPObj.CWniosek wniosek = this.cZalacznik2BindingSource.DataSource as GWOPObj.CWniosek;
                if (wniosek != null)
                {
                    bs.DataSource = lista(wniosek);
                    bs.ResetBindings(false);
                }
            };
            dg.DataSource = bs;
            dg.Dock = dock;
            dg.Name = nazwa;
            return dg;
        }

        /// <summary>
        /// Kolumny tabeli 8 i na końcu przycisk "Nie określono" (kolumna o nazwie zaczynającej się od UzupelnijWD).
        /// </summary>
        private static DataGridViewColumn[] KolumnyTabeli8(DataGridViewButtonColumn przycisk, string nazwaPrzycisku)
        {
            string[] wlasciwosci = { "Lp", "GrupaDocelowa", "WartoscDocelowa", "ZakonczylyK", "ZakonczylyM", "ZakonczylyO", "KontynuujaK",
                                     "KontynuujaM", "KontynuujaO", "EfektywnoscK", "EfektywnoscM", "EfektywnoscO", "StopienRealizacjiWskaznika" };
            string[] naglowki = { "Lp.", "Grupa docelowa", "Wartość docelowa", "Zakończyły K", "Zakończyły M", "Zakończyły Ogółem", "Kontynuują K",
                                  "Kontynuują M", "Kontynuują Ogółem", "Efektywność K", "Efektywność M", "Efektywność Ogółem", "Stopień realizacji wskaźnika" };
            DataGridViewColumn[] kolumny = new DataGridViewColumn[wlasciwosci.Length + 1];
            for (int i = 0; i < wlasciwosci.Length; i++)
                kolumny[i] = Kolumna(new DataGridViewTextBoxColumn(), wlasciwosci[i], wlasciwosci[i], naglowki[i], i == 1 ? 200 : i == 0 ? 35 : 70);
            kolumny[0].ReadOnly = true;
            kolumny[wlasciwosci.Length] = Kolumna(przycisk, nazwaPrzycisku, "", "Uzupełnij WD", 80);
            przycisk.Text = "Nie określono";
            przycisk.UseColumnTextForButtonValue = true;
            return kolumny;
        }

        private static Button Przycisk(string nazwa, string tekst, int x, int y, int szerokosc)
        {
            Button btn = new Button();
            btn.Name = nazwa;
            btn.Text = tekst;
            btn.Location = new Point(x, y);
            btn.Size = new Size(szerokosc, 25);
            return btn;
        }

        private static TabPage Zakladka(string nazwa, string tekst)
        {
            TabPage tp = new TabPage(tekst);
            tp.ImageIndex = 0;
            tp.Name = nazwa;
            return tp;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cZalacznik2BindingSource = new BindingSource(this.components);
            this.cPozycjeZal27BindingSource = new BindingSource(this.components);
            this.cPozycjeZal28BindingSource = new BindingSource(this.components);
            this.cPozycjeUzytkownikaZal28BindingSource = new BindingSource(this.components);
            this.ilIcons = new ImageList(this.components);
            this.oM_TabControl1 = new GWOPControls.OM_TabControl();
            this.tpMain = Zakladka("tpMain", "Załącznik 2");
            this.tp1B = Zakladka("tp1B", "Tabela 1");
            this.tp2 = Zakladka("tp2", "Tabela 2");
            this.tp3 = Zakladka("tp3", "Tabela 3");
            this.tp4 = Zakladka("tp4", "Tabela 4");
            this.tp5 = Zakladka("tp5", "Tabela 5");
            this.tp7 = Zakladka("tp7", "Tabela 7");
            this.tp8 = Zakladka("tp8", "Tabela 8");
            this.panel1B = new Panel();
            this.panel6 = new Panel();
            this.panel1 = new Panel();
            this.panel4 = new Panel();
            this.splitContainer2 = new SplitContainer();
            this.ctrlTabela7 = new PostepRzeczowyTabela7();
            this.dg_7 = new MultipleHeadersDataGridView();
            this.dgEfektywnoscZatrudnieniowa = new MultipleHeadersDataGridView();
            this.dg_8_WskaznikiUzytkownika = new MultipleHeadersDataGridView();
            this.cbNieDotyczy = new CheckBox();
            this.cbZal28NieDotyczy = new CheckBox();
            this.lnkTabela7Window = new LinkLabel();
            this.lbWypelnijZerami = new LinkLabel();
            this.tbKomentarzTab8 = new TextBox();
            this.oM_TabControl1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            this.cZalacznik2BindingSource.DataSource = typeof(GWOPObj.CWniosek);
            this.cPozycjeZal27BindingSource.DataSource = typeof(GWOPObj.CZal2_6Pozycja);
            this.cPozycjeZal28BindingSource.DataSource = typeof(GWOPObj.CZal2_8Pozycja);
            this.cPozycjeUzytkownikaZal28BindingSource.DataSource = typeof(GWOPObj.CZal2_8Pozycja);
            // 
            // ilIcons
            // 
            this.ilIcons.Images.Add(Properties.Resources.IkonaZakladki);
            this.ilIcons.Images.Add(Properties.Resources.IkonaNieDotyczy);
            // 
            // oM_TabControl1
            // 
            this.oM_TabControl1.Controls.AddRange(new Control[] { this.tpMain, this.tp1B, this.tp2, this.tp3, this.tp4, this.tp5, this.tp7, this.tp8 });
            this.oM_TabControl1.Dock = DockStyle.Fill;
            this.oM_TabControl1.ImageList = this.ilIcons;
            this.oM_TabControl1.Name = "oM_TabControl1";
            // 
            // tpMain: import i eksport
            // 
            this.btn1To5FromExcel = Przycisk("btn1To5FromExcel", "Import tabel 1-5 z pliku Excel", 20, 20, 260);
            this.btnFromExcel = Przycisk("btnFromExcel", "Import załącznika 2 z pliku Excel", 20, 55, 260);
            this.btnFromCsv = Przycisk("btnFromCsv", "Import załącznika 2 z pliku CSV", 20, 90, 260);
            this.btnCsv = Przycisk("btnCsv", "Eksport załącznika 2 do pliku CSV", 20, 125, 260);
            this.btn1To5FromExcel.Click += new EventHandler(this.btn1To5FromExcel_Click);
            this.btnFromExcel.Click += new EventHandler(this.btnFromExcel_Click);
            this.btnFromCsv.Click += new EventHandler(this.btnFromCsv_Click);
            this.btnCsv.Click += new EventHandler(this.btnCsv_Click);
            this.tpMain.Controls.AddRange(new Control[] { this.btn1To5FromExcel, this.btnFromExcel, this.btnFromCsv, this.btnCsv });
            // 
            // tp1B - tp5: tabele 1-5
            // 
            this.dg_1B_TOP = SiatkaTabeli("dg_1B_TOP", w => w.Pozycje_Zal2_1B_Gora, DockStyle.Fill);
            this.dg_1B_BOTTOM_LEFT = SiatkaTabeli("dg_1B_BOTTOM_LEFT", w => w.Pozycje_Zal2_1B_DolLewa, DockStyle.Left);
            this.dg_1B_BOTTOM_LEFT.Width = 620;
            this.dg_1B_BOTTOM_RIGHT = SiatkaTabeli("dg_1B_BOTTOM_RIGHT", w => w.Pozycje_Zal2_1B_DolPrawa, DockStyle.Fill);
            this.dg_1B_TOP.Leave += new EventHandler(this.dg_1B_TOP_Leave);
            this.dg_1B_BOTTOM_LEFT.Leave += new EventHandler(this.dg_1B_BOTTOM_LEFT_Leave);
            this.dg_1B_BOTTOM_RIGHT.Leave += new EventHandler(this.dg_1B_BOTTOM_RIGHT_Leave);
            this.panel1B.Controls.AddRange(new Control[] { this.dg_1B_BOTTOM_RIGHT, this.dg_1B_BOTTOM_LEFT });
            this.panel1B.Dock = DockStyle.Bottom;
            this.panel1B.Height = 220;
            this.panel1B.Name = "panel1B";
            this.tp1B.Controls.AddRange(new Control[] { this.dg_1B_TOP, this.panel1B });
            this.dg_2 = SiatkaTabeli("dg_2", w => w.Pozycje_Zal2_2, DockStyle.Fill);
            this.dg_3 = SiatkaTabeli("dg_3", w => w.Pozycje_Zal2_3, DockStyle.Fill);
            this.dg_4 = SiatkaTabeli("dg_4", w => w.Pozycje_Zal2_4, DockStyle.Fill);
            this.dg_5 = SiatkaTabeli("dg_5", w => w.Pozycje_Zal2_5, DockStyle.Fill);
            this.tp2.Controls.Add(this.dg_2);
            this.tp3.Controls.Add(this.dg_3);
            this.tp4.Controls.Add(this.dg_4);
            this.tp5.Controls.Add(this.dg_5);
            // 
            // tp7: tabela 7
            // 
            this.cbNieDotyczy.AutoSize = true;
            this.cbNieDotyczy.DataBindings.Add("Checked", this.cZalacznik2BindingSource, "Zal2_Dostepne_7", true, DataSourceUpdateMode.OnPropertyChanged);
            this.cbNieDotyczy.Location = new Point(8, 9);
            this.cbNieDotyczy.Name = "cbNieDotyczy";
            this.cbNieDotyczy.Text = "Nie dotyczy";
            this.lnkTabela7Window.AutoSize = true;
            this.lnkTabela7Window.Location = new Point(180, 10);
            this.lnkTabela7Window.Name = "lnkTabela7Window";
            this.lnkTabela7Window.Text = "Otwórz tabelę w nowym oknie";
            this.lnkTabela7Window.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkTabela7Window_LinkClicked);
            this.lbWypelnijZerami.AutoSize = true;
            this.lbWypelnijZerami.Location = new Point(400, 10);
            this.lbWypelnijZerami.Name = "lbWypelnijZerami";
            this.lbWypelnijZerami.Text = "Wypełnij puste pola zerami";
            this.lbWypelnijZerami.LinkClicked += delegate { this.ctrlTabela7.FillWithZeros(); };
            this.btnAdd = Przycisk("btnAdd", "Dodaj wskaźnik", 620, 5, 120);
            this.btnRemove = Przycisk("btnRemove", "Usuń wskaźnik", 745, 5, 120);
            this.btnAdd.Click += delegate { this.ctrlTabela7.AddAdditionalPosition(); };
            this.btnRemove.Click += delegate { this.ctrlTabela7.RemoveAdditionalPosition(); };
            this.panel6.Controls.AddRange(new Control[] { this.cbNieDotyczy, this.lnkTabela7Window, this.lbWypelnijZerami, this.btnAdd, this.btnRemove });
            this.panel6.Dock = DockStyle.Top;
            this.panel6.Height = 34;
            this.panel6.Name = "panel6";
            this.ctrlTabela7.Dock = DockStyle.Fill;
            this.ctrlTabela7.Name = "ctrlTabela7";
            this.dg_7.AllowUserToAddRows = false;
            this.dg_7.AutoGenerateColumns = false;
            this.dg_7.Columns.AddRange(new DataGridViewColumn[] {
                Kolumna(new DataGridViewTextBoxColumn(), "lp7", "Lp", "Lp.", 35),
                Kolumna(new DataGridViewTextBoxColumn(), "nazwa7", "Nazwa", "Nazwa wskaźnika", 400),
                Kolumna(new DataGridViewTextBoxColumn(), "srw7", "SRW_Gui", "Stopień realizacji wskaźnika", 150)});
            this.dg_7.DataSource = this.cPozycjeZal27BindingSource;
            this.dg_7.Dock = DockStyle.Bottom;
            this.dg_7.Height = 120;
            this.dg_7.Name = "dg_7";
            this.dg_7.ReadOnly = true;
            this.dg_7.DataError += new DataGridViewDataErrorEventHandler(this.dg_7_DataError);
            this.tp7.Controls.AddRange(new Control[] { this.ctrlTabela7, this.dg_7, this.panel6 });
            // 
            // tp8: tabela 8
            // 
            this.cbZal28NieDotyczy.AutoSize = true;
            this.cbZal28NieDotyczy.Location = new Point(8, 9);
            this.cbZal28NieDotyczy.Name = "cbZal28NieDotyczy";
            this.cbZal28NieDotyczy.Text = "Nie dotyczy";
            this.cbZal28NieDotyczy.CheckedChanged += new EventHandler(this.cbZal28NieDotyczy_CheckedChanged);
            this.btnWskaznikEfektywnosciAdd = Przycisk("btnWskaznikEfektywnosciAdd", "Dodaj wskaźnik", 140, 5, 120);
            this.btnWskaznikEfektywnosciDelete = Przycisk("btnWskaznikEfektywnosciDelete", "Usuń wskaźnik", 265, 5, 120);
            this.btnWskaznikEfektywnosciAdd.Click += new EventHandler(this.btnWskaznikEfektywnosciAdd_Click);
            this.btnWskaznikEfektywnosciDelete.Click += new EventHandler(this.btnWskaznikEfektywnosciDelete_Click);
            this.panel1.Controls.AddRange(new Control[] { this.cbZal28NieDotyczy, this.btnWskaznikEfektywnosciAdd, this.btnWskaznikEfektywnosciDelete });
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Height = 34;
            this.panel1.Name = "panel1";
            this.dgEfektywnoscZatrudnieniowa.AllowUserToAddRows = false;
            this.dgEfektywnoscZatrudnieniowa.AllowUserToDeleteRows = false;
            this.dgEfektywnoscZatrudnieniowa.AutoGenerateColumns = false;
            this.dgEfektywnoscZatrudnieniowa.Columns.AddRange(KolumnyTabeli8(this.UzupelnijWD = new DataGridViewButtonColumn(), "UzupelnijWD"));
            this.dgEfektywnoscZatrudnieniowa.DataSource = this.cPozycjeZal28BindingSource;
            this.dgEfektywnoscZatrudnieniowa.Dock = DockStyle.Fill;
            this.dgEfektywnoscZatrudnieniowa.Name = "dgEfektywnoscZatrudnieniowa";
            this.dgEfektywnoscZatrudnieniowa.CellClick += new DataGridViewCellEventHandler(this.dgEfektywnoscZatrudnieniowa_CellClick);
            this.dgEfektywnoscZatrudnieniowa.CellContentClick += new DataGridViewCellEventHandler(this.dgEfektywnoscZatrudnieniowa_CellContentClick);
            this.dgEfektywnoscZatrudnieniowa.CellToolTipTextNeeded += new DataGridViewCellToolTipTextNeededEventHandler(this.dgEfektywnoscZatrudnieniowa_CellToolTipTextNeeded);
            this.dgEfektywnoscZatrudnieniowa.DataError += new DataGridViewDataErrorEventHandler(this.dgEfektywnoscZatrudnieniowa_DataError);
            this.dg_8_WskaznikiUzytkownika.AllowUserToAddRows = false;
            this.dg_8_WskaznikiUzytkownika.AllowUserToDeleteRows = false;
            this.dg_8_WskaznikiUzytkownika.AutoGenerateColumns = false;
            this.dg_8_WskaznikiUzytkownika.Columns.AddRange(KolumnyTabeli8(this.UzupelnijWDGridViewButtonColumn = new DataGridViewButtonColumn(), "UzupelnijWDGridViewButtonColumn"));
            this.dg_8_WskaznikiUzytkownika.DataSource = this.cPozycjeUzytkownikaZal28BindingSource;
            this.dg_8_WskaznikiUzytkownika.Dock = DockStyle.Fill;
            this.dg_8_WskaznikiUzytkownika.Name = "dg_8_WskaznikiUzytkownika";
            this.dg_8_WskaznikiUzytkownika.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dg_8_WskaznikiUzytkownika.CellClick += new DataGridViewCellEventHandler(this.dg_8_WskaznikiUzytkownika_CellClick);
            this.dg_8_WskaznikiUzytkownika.DataError += new DataGridViewDataErrorEventHandler(this.dgEfektywnoscZatrudnieniowa_DataError);
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.dgEfektywnoscZatrudnieniowa);
            this.splitContainer2.Panel2.Controls.Add(this.dg_8_WskaznikiUzytkownika);
            this.tbKomentarzTab8.DataBindings.Add("Text", this.cZalacznik2BindingSource, "Zal28Komentarz");
            this.tbKomentarzTab8.Dock = DockStyle.Fill;
            this.tbKomentarzTab8.Multiline = true;
            this.tbKomentarzTab8.Name = "tbKomentarzTab8";
            this.tbKomentarzTab8.ScrollBars = ScrollBars.Vertical;
            this.panel4.Controls.Add(this.tbKomentarzTab8);
            this.panel4.Dock = DockStyle.Bottom;
            this.panel4.Height = 60;
            this.panel4.Name = "panel4";
            this.tp8.Controls.AddRange(new Control[] { this.splitContainer2, this.panel4, this.panel1 });
            // 
            // Zalacznik2Form
            // 
            this.ClientSize = new Size(1000, 700);
            this.Controls.Add(this.oM_TabControl1);
            this.Name = "Zalacznik2Form";
            this.Text = "Załącznik nr 2";
            this.oM_TabControl1.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
