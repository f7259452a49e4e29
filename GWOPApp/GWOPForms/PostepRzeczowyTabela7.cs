namespace GWOPForms {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using GWOPBaseForm;
    using GWOPObj;
    using OMUtils;
    using WinFormsHelper;
    using GWPBaseObj;

    public class PostepRzeczowyTabela7 : UserControl {
        private IContainer components = null;
        private CWniosek m_wniosek;
        private BindingSource cPozycjeZal26BindingSource;
        private BindingSource cPozycjeZal26AdditionalBindingSource;
        private Panel pnlTabela7;
        private SplitContainer spliterTabela7;
        private ResizableDatagridView dg_6;
        private DataGridView dg_6_Bottom;
        private DataGridView dataGridView12;
        private Label labelError6;
        private Label label35;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn27;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn29;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn30;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn42;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn43;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private DataGridViewButtonColumn Column5;
        private DataGridViewButtonColumn UzupelnijWDWInne;
        private DataGridView grdTopHeader;
        private DataGridViewTextBoxColumn columnMr;
        private DataGridViewTextBoxColumn columnMp;
        private Panel panel1;
        private DataGridViewTextBoxColumn columnLp;
        private DataGridViewTextBoxColumn columnName;
        private DataGridViewTextBoxColumn WDW;
        private DataGridViewTextBoxColumn columnMr_K;
        private DataGridViewTextBoxColumn columnMr_M;
        private DataGridViewTextBoxColumn columnMr_O;
        private DataGridViewTextBoxColumn columnMp_K;
        private DataGridViewTextBoxColumn columnMp_M;
        private DataGridViewTextBoxColumn columnMp_O;
        private DataGridViewTextBoxColumn SRW;
        private DataGridViewCheckBoxColumn TylkoO;
        private DataGridViewButtonColumn Column4;
        private DataGridViewButtonColumn UzupelnijWDW;
        private Color m_backgroundColor;

        public PostepRzeczowyTabela7() {
            
            this.InitializeComponent();
        }

        public bool NewWindowsFlag {
            set {
                if (value) {
                    this.spliterTabela7.SplitterDistance = 500;
                }
            }
        }

        public object Zal27PozycjeDataSource {
            get {
                return this.cPozycjeZal26BindingSource.DataSource;
            }

            set {
                this.cPozycjeZal26BindingSource.DataSource = value;
            }
        }

        public object Zal27PozycjeDodatkoweDataSource {
            get {
                return this.cPozycjeZal26AdditionalBindingSource.DataSource;
            }

            set {
                this.cPozycjeZal26AdditionalBindingSource.DataSource = value;
            }
        }

        public Color BackgroudColor {
            get {
                return this.m_backgroundColor;
            }

            set {
                this.m_backgroundColor = value;
            }
        }

        [Browsable(false)]
        public CWniosek Wniosek {
            get {
                return this.m_wniosek;
            }

            set {
                this.m_wniosek = value;
            }
        }

        public void AddAdditionalPosition() {
            this.m_wniosek.Zal2_6_Dodatkowe_Dodaj();
            this.ReloadDg6Bottom();
        }

        public void ReloadDg6Bottom() {
            this.dg_6_Bottom.Focus();
            this.cPozycjeZal26AdditionalBindingSource.ResetBindings(false);
            if (this.Wniosek.Pozycje_Zal2_6_Dodatkowe.Count > 0) {
                this.dg_6_Bottom.Rows[this.dg_6_Bottom.Rows.Count - 1].Cells[0].Selected = true;
            }
        }

        public void RemoveAdditionalPosition() {
            if (this.dg_6_Bottom.SelectedRows.Count > 0) {
                CZal2_6Pozycja model = (CZal2_6Pozycja)this.cPozycjeZal26AdditionalBindingSource.Current;
                this.m_wniosek.Zal2_6_Dodatkowe_Usuń(model);
                this.cPozycjeZal26AdditionalBindingSource.ResetBindings(false);
            }
        }

        public void FillWithZeros() {
            //wypelnij wszystkie pola 0 lub nie dotyczy
            foreach (CZal2_6Pozycja pozycja in this.m_wniosek.Pozycje_Zal2_6_TylkoWidoczne) {
                if (string.IsNullOrEmpty(pozycja.WDW_Gui)) {
                    pozycja.WDW_Gui = pozycja.Row.Mode == CWniosek.TypeOfRow6.Percent ? "0%" : "0";
                }
                if (string.IsNullOrEmpty(pozycja.Mr_K_Gui)) {
                    pozycja.Mr_K_Gui = pozycja.Row.Mode == CWniosek.TypeOfRow6.Percent ? "0%" : "0";
                }
                if (string.IsNullOrEmpty(pozycja.Mr_M_Gui)) {
                    pozycja.Mr_M_Gui = pozycja.Row.Mode == CWniosek.TypeOfRow6.Percent ? "0%" : "0";
                }
                if ((string.IsNullOrEmpty(pozycja.Mr_O_Gui) && pozycja.Row.KM_ND == true) || (string.IsNullOrEmpty(pozycja.Mr_O_Gui) && pozycja.Row.KM_ND == false && pozycja.Row.Mode == CWniosek.TypeOfRow6.Percent)) {
                    pozycja.Mr_O_Gui = pozycja.Row.Mode == CWniosek.TypeOfRow6.Percent ? "0%" : "0";
                }
                if (string.IsNullOrEmpty(pozycja.Mp_K_Gui)) {
                    pozycja.Mp_K_Gui = pozycja.Row.Mode == CWniosek.TypeOfRow6.Percent ? "0%" : "0";
                }
                if (string.IsNullOrEmpty(pozycja.Mp_M_Gui)) {
                    pozycja.Mp_M_Gui = pozycja.Row.Mode == CWniosek.TypeOfRow6.Percent ? "0%" : "0";
                }
                if ((string.IsNullOrEmpty(pozycja.Mp_O_Gui) && pozycja.Row.KM_ND == true) || (string.IsNullOrEmpty(pozycja.Mp_O_Gui) && pozycja.Row.KM_ND == false && pozycja.Row.Mode == CWniosek.TypeOfRow6.Percent)) {
                    pozycja.Mp_O_Gui = pozycja.Row.Mode == CWniosek.TypeOfRow6.Percent ? "0%" : "0";
                }
            }

            this.dg_6.Refresh();

            foreach (CZal2_6Pozycja pozycja in this.m_wniosek.Pozycje_Zal2_6_Dodatkowe) {
                if (string.IsNullOrEmpty(pozycja.WDW_Gui)) {
                    pozycja.WDW_Gui = pozycja.Row.Mode == CWniosek.TypeOfRow6.Percent ? "0%" : "0";
                }
                if (string.IsNullOrEmpty(pozycja.Mr_K_Gui)) {
                    pozycja.Mr_K_Gui = pozycja.Row.Mode == CWniosek.TypeOfRow6.Percent ? "0%" : "0";
                }
                if (string.IsNullOrEmpty(pozycja.Mr_M_Gui)) {
                    pozycja.Mr_M_Gui = pozycja.Row.Mode == CWniosek.TypeOfRow6.Percent ? "0%" : "0";
                }
                if (string.IsNullOrEmpty(pozycja.Mr_O_Gui)) {
                    pozycja.Mr_O_Gui = pozycja.Row.Mode == CWniosek.TypeOfRow6.Percent ? "0%" : "0";
                }
                if (string.IsNullOrEmpty(pozycja.Mp_K_Gui)) {
                    pozycja.Mp_K_Gui = pozycja.Row.Mode == CWniosek.TypeOfRow6.Percent ? "0%" : "0";
                }
                if (string.IsNullOrEmpty(pozycja.Mp_M_Gui)) {
                    pozycja.Mp_M_Gui = pozycja.Row.Mode == CWniosek.TypeOfRow6.Percent ? "0%" : "0";
                }
                if (string.IsNullOrEmpty(pozycja.Mp_O_Gui)) {
                    pozycja.Mp_O_Gui = pozycja.Row.Mode == CWniosek.TypeOfRow6.Percent ? "0%" : "0";
                }
            }

            this.dg_6_Bottom.Refresh();
        }
        public void RefreshData() {
            
            this.cPozycjeZal26AdditionalBindingSource.ResetBindings(false);
            this.cPozycjeZal26BindingSource.ResetBindings(false);

        }

        /// <summary>
        /// Zasoby wykorzystywane przez użytkownika.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if ((disposing && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GWOPForms.PostepRzeczowyTabela7));
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13a = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle22 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle23 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle24 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle25 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle26 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11a = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15a = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle27 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle29 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle30 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle31 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle32 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle33 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle34 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle35 = new DataGridViewCellStyle();
            this.pnlTabela7 = new System.Windows.Forms.Panel();
            this.spliterTabela7 = new System.Windows.Forms.SplitContainer();
            this.dg_6 = new WinFormsHelper.ResizableDatagridView();
            this.cPozycjeZal26BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.grdTopHeader = new System.Windows.Forms.DataGridView();
            this.columnMr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnMp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dg_6_Bottom = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn42 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn43 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.UzupelnijWDWInne = new System.Windows.Forms.DataGridViewButtonColumn();
            this.cPozycjeZal26AdditionalBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataGridView12 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelError6 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnLp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WDW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnMr_K = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnMr_M = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnMr_O = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnMp_K = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnMp_M = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnMp_O = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SRW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TylkoO = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.UzupelnijWDW = new System.Windows.Forms.DataGridViewButtonColumn();
            this.pnlTabela7.SuspendLayout();
            this.spliterTabela7.Panel1.SuspendLayout();
            this.spliterTabela7.Panel2.SuspendLayout();
            this.spliterTabela7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cPozycjeZal26BindingSource)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTopHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_6_Bottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cPozycjeZal26AdditionalBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView12)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTabela7
            // 
            this.pnlTabela7.Controls.Add(this.spliterTabela7);
            this.pnlTabela7.Controls.Add(this.labelError6);
            this.pnlTabela7.Controls.Add(this.label35);
            this.pnlTabela7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTabela7.Location = new System.Drawing.Point(0, 0);
            this.pnlTabela7.Name = "pnlTabela7";
            this.pnlTabela7.Size = new System.Drawing.Size(894, 427);
            this.pnlTabela7.TabIndex = 4;
            // 
            // spliterTabela7
            // 
            this.spliterTabela7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spliterTabela7.Location = new System.Drawing.Point(0, 0);
            this.spliterTabela7.Margin = new System.Windows.Forms.Padding(0);
            this.spliterTabela7.Name = "spliterTabela7";
            this.spliterTabela7.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spliterTabela7.Panel1
            // 
            this.spliterTabela7.Panel1.AutoScroll = true;
            this.spliterTabela7.Panel1.AutoScrollMinSize = new System.Drawing.Size(0, 100);
            this.spliterTabela7.Panel1.Controls.Add(this.dg_6);
            this.spliterTabela7.Panel1.Controls.Add(this.panel1);
            // 
            // spliterTabela7.Panel2
            // 
            this.spliterTabela7.Panel2.AutoScroll = true;
            this.spliterTabela7.Panel2.AutoScrollMinSize = new System.Drawing.Size(0, 120);
            this.spliterTabela7.Panel2.Controls.Add(this.dg_6_Bottom);
            this.spliterTabela7.Panel2.Controls.Add(this.dataGridView12);
            this.spliterTabela7.Size = new System.Drawing.Size(894, 427);
            this.spliterTabela7.SplitterDistance = 245;
            this.spliterTabela7.TabIndex = 58;
            // 
            // dg_6
            // 
            this.dg_6.AllowToAddRowsOnPaste = false;
            this.dg_6.AllowToResize = false;
            this.dg_6.AllowUserToAddRows = false;
            this.dg_6.AllowUserToDeleteRows = false;
            this.dg_6.AutoGenerateColumns = false;
            this.dg_6.BlockedCells = null;
            this.dg_6.BlockedColumns = ((System.Collections.Generic.List<int>)(resources.GetObject("dg_6.BlockedColumns")));
            this.dg_6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dg_6.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg_6.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dg_6.ColumnHeadersHeight = 60;
            this.dg_6.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnLp,
            this.columnName,
            this.WDW,
            this.columnMr_K,
            this.columnMr_M,
            this.columnMr_O,
            this.columnMp_K,
            this.columnMp_M,
            this.columnMp_O,
            this.SRW,
            this.TylkoO,
            this.Column4,
            this.UzupelnijWDW});
            this.dg_6.CurrentIndex = 1;
            this.dg_6.DataSource = this.cPozycjeZal26BindingSource;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg_6.DefaultCellStyle = dataGridViewCellStyle1;
            this.dg_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg_6.EnableHeadersVisualStyles = false;
            this.dg_6.ErrorMessage = null;
            this.dg_6.FilePath = null;
            this.dg_6.Location = new System.Drawing.Point(0, 25);
            this.dg_6.Margin = new System.Windows.Forms.Padding(0);
            this.dg_6.MultiPasteCells = false;
            this.dg_6.MultiPasteRows = false;
            this.dg_6.MultiSelect = false;
            this.dg_6.Name = "dg_6";
            this.dg_6.NazwaZadania = null;
            this.dg_6.PageSize = 200;
            this.dg_6.ResizableColumnIndex = -10;
            this.dg_6.RowCopy = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg_6.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dg_6.RowHeadersWidth = 20;
            this.dg_6.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg_6.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dg_6.RowsNumber = 0;
            this.dg_6.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg_6.RowTemplate.Height = 34;
            this.dg_6.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dg_6.Size = new System.Drawing.Size(894, 220);
            this.dg_6.StartWidth = 0;
            this.dg_6.TabIndex = 38;
            this.dg_6.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dg_6_CellBeginEdit);
            this.dg_6.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_6_CellClick);
            this.dg_6.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_6_CellEndEdit);
            this.dg_6.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dg_6_CellPainting);
            this.dg_6.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.dg_6_CellToolTipTextNeeded);
            this.dg_6.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dg_6_ColumnWidthChanged);
            this.dg_6.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dg_6_DataError);
            this.dg_6.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dg_6_Scroll);
            // 
            // cPozycjeZal26BindingSource
            // 
            this.cPozycjeZal26BindingSource.DataSource = typeof(GWOPObj.CZal2_6Pozycja);
            this.cPozycjeZal26BindingSource.CurrentItemChanged += new System.EventHandler(this.cPozycjeZal26BindingSource_CurrentItemChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grdTopHeader);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(894, 25);
            this.panel1.TabIndex = 40;
            // 
            // grdTopHeader
            // 
            this.grdTopHeader.AllowUserToAddRows = false;
            this.grdTopHeader.AllowUserToDeleteRows = false;
            this.grdTopHeader.AllowUserToResizeColumns = false;
            this.grdTopHeader.AllowUserToResizeRows = false;
            this.grdTopHeader.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdTopHeader.CausesValidation = false;
            this.grdTopHeader.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdTopHeader.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.grdTopHeader.ColumnHeadersHeight = 25;
            this.grdTopHeader.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdTopHeader.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnMr,
            this.columnMp});
            this.grdTopHeader.EnableHeadersVisualStyles = false;
            this.grdTopHeader.Location = new System.Drawing.Point(155, 1);
            this.grdTopHeader.Margin = new System.Windows.Forms.Padding(0);
            this.grdTopHeader.MultiSelect = false;
            this.grdTopHeader.Name = "grdTopHeader";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdTopHeader.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.grdTopHeader.RowHeadersVisible = false;
            this.grdTopHeader.RowHeadersWidth = 20;
            this.grdTopHeader.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdTopHeader.ShowCellErrors = false;
            this.grdTopHeader.ShowCellToolTips = false;
            this.grdTopHeader.ShowEditingIcon = false;
            this.grdTopHeader.ShowRowErrors = false;
            this.grdTopHeader.Size = new System.Drawing.Size(569, 24);
            this.grdTopHeader.TabIndex = 39;
            // 
            // columnMr
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.columnMr.DefaultCellStyle = dataGridViewCellStyle16;
            this.columnMr.HeaderText = "Mr";
            this.columnMr.Name = "columnMr";
            this.columnMr.ReadOnly = true;
            this.columnMr.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.columnMr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // columnMp
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.columnMp.DefaultCellStyle = dataGridViewCellStyle17;
            this.columnMp.HeaderText = "Mp";
            this.columnMp.Name = "columnMp";
            this.columnMp.ReadOnly = true;
            this.columnMp.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.columnMp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dg_6_Bottom
            // 
            this.dg_6_Bottom.AllowUserToAddRows = false;
            this.dg_6_Bottom.AllowUserToDeleteRows = false;
            this.dg_6_Bottom.AllowUserToResizeColumns = false;
            this.dg_6_Bottom.AutoGenerateColumns = false;
            this.dg_6_Bottom.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle18.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle18.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg_6_Bottom.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle18;
            this.dg_6_Bottom.ColumnHeadersHeight = 60;
            this.dg_6_Bottom.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dg_6_Bottom.ColumnHeadersVisible = false;
            this.dg_6_Bottom.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn17,
            this.dataGridViewTextBoxColumn23,
            this.dataGridViewTextBoxColumn24,
            this.dataGridViewTextBoxColumn26,
            this.dataGridViewTextBoxColumn27,
            this.dataGridViewTextBoxColumn29,
            this.dataGridViewTextBoxColumn30,
            this.dataGridViewTextBoxColumn42,
            this.dataGridViewTextBoxColumn43,
            this.dataGridViewCheckBoxColumn1,
            this.Column5,
            this.UzupelnijWDWInne});
            this.dg_6_Bottom.DataSource = this.cPozycjeZal26AdditionalBindingSource;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg_6_Bottom.DefaultCellStyle = dataGridViewCellStyle19;
            this.dg_6_Bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg_6_Bottom.Location = new System.Drawing.Point(0, 25);
            this.dg_6_Bottom.MultiSelect = false;
            this.dg_6_Bottom.Name = "dg_6_Bottom";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle20.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg_6_Bottom.RowHeadersDefaultCellStyle = dataGridViewCellStyle20;
            this.dg_6_Bottom.RowHeadersWidth = 20;
            this.dg_6_Bottom.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg_6_Bottom.RowsDefaultCellStyle = dataGridViewCellStyle21;
            this.dg_6_Bottom.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg_6_Bottom.RowTemplate.Height = 32;
            this.dg_6_Bottom.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dg_6_Bottom.Size = new System.Drawing.Size(894, 153);
            this.dg_6_Bottom.TabIndex = 43;
            this.dg_6_Bottom.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dg_6_Bottom_CellBeginEdit);
            this.dg_6_Bottom.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_6_Bottom_CellClick);
            this.dg_6_Bottom.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_6_Bottom_CellEndEdit);
            this.dg_6_Bottom.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dg_6_CellPainting);
            this.dg_6_Bottom.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dg_6_DataError);
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn5.DataPropertyName = "Lp";
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle22;
            this.dataGridViewTextBoxColumn5.HeaderText = "Lp.";
            this.dataGridViewTextBoxColumn5.MaxInputLength = 7;
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Width = 35;
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn17.DataPropertyName = "Nazwa";
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn17.DefaultCellStyle = dataGridViewCellStyle23;
            this.dataGridViewTextBoxColumn17.HeaderText = "Nazwa wskaźnika";
            this.dataGridViewTextBoxColumn17.MaxInputLength = 400;
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.Width = 210;
            // 
            // dataGridViewTextBoxColumn23
            // 
            this.dataGridViewTextBoxColumn23.DataPropertyName = "WDW_Gui";
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn23.DefaultCellStyle = dataGridViewCellStyle24;
            this.dataGridViewTextBoxColumn23.HeaderText = "Wartość docelowa wskaźnika";
            this.dataGridViewTextBoxColumn23.MaxInputLength = 13;
            this.dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            this.dataGridViewTextBoxColumn23.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn23.Width = 75;
            // 
            // dataGridViewTextBoxColumn24
            // 
            this.dataGridViewTextBoxColumn24.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn24.DataPropertyName = "Mr_K_Gui";
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn24.DefaultCellStyle = dataGridViewCellStyle25;
            this.dataGridViewTextBoxColumn24.HeaderText = "K";
            this.dataGridViewTextBoxColumn24.MaxInputLength = 11;
            this.dataGridViewTextBoxColumn24.Name = "dataGridViewTextBoxColumn24";
            this.dataGridViewTextBoxColumn24.Width = 55;
            // 
            // dataGridViewTextBoxColumn26
            // 
            this.dataGridViewTextBoxColumn26.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn26.DataPropertyName = "Mr_M_Gui";
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn26.DefaultCellStyle = dataGridViewCellStyle26;
            this.dataGridViewTextBoxColumn26.HeaderText = "M";
            this.dataGridViewTextBoxColumn26.MaxInputLength = 11;
            this.dataGridViewTextBoxColumn26.Name = "dataGridViewTextBoxColumn26";
            this.dataGridViewTextBoxColumn26.Width = 55;
            // 
            // dataGridViewTextBoxColumn27
            // 
            this.dataGridViewTextBoxColumn27.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn27.DataPropertyName = "Mr_O_Gui";
            dataGridViewCellStyle13a.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13a.NullValue = null;
            this.dataGridViewTextBoxColumn27.DefaultCellStyle = dataGridViewCellStyle13a;
            this.dataGridViewTextBoxColumn27.HeaderText = "Ogółem";
            this.dataGridViewTextBoxColumn27.MaxInputLength = 11;
            this.dataGridViewTextBoxColumn27.Name = "dataGridViewTextBoxColumn27";
            this.dataGridViewTextBoxColumn27.Width = 60;
            // 
            // dataGridViewTextBoxColumn29
            // 
            this.dataGridViewTextBoxColumn29.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn29.DataPropertyName = "Mp_K_Gui";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn29.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewTextBoxColumn29.HeaderText = "K";
            this.dataGridViewTextBoxColumn29.MaxInputLength = 11;
            this.dataGridViewTextBoxColumn29.Name = "dataGridViewTextBoxColumn29";
            this.dataGridViewTextBoxColumn29.Width = 55;
            // 
            // dataGridViewTextBoxColumn30
            // 
            this.dataGridViewTextBoxColumn30.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn30.DataPropertyName = "Mp_M_Gui";
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn30.DefaultCellStyle = dataGridViewCellStyle27;
            this.dataGridViewTextBoxColumn30.HeaderText = "M";
            this.dataGridViewTextBoxColumn30.MaxInputLength = 11;
            this.dataGridViewTextBoxColumn30.Name = "dataGridViewTextBoxColumn30";
            this.dataGridViewTextBoxColumn30.Width = 55;
            // 
            // dataGridViewTextBoxColumn42
            // 
            this.dataGridViewTextBoxColumn42.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn42.DataPropertyName = "Mp_O_Gui";
            dataGridViewCellStyle15a.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn42.DefaultCellStyle = dataGridViewCellStyle15a;
            this.dataGridViewTextBoxColumn42.HeaderText = "Ogółem";
            this.dataGridViewTextBoxColumn42.MaxInputLength = 11;
            this.dataGridViewTextBoxColumn42.Name = "dataGridViewTextBoxColumn42";
            this.dataGridViewTextBoxColumn42.Width = 62;
            // 
            // dataGridViewTextBoxColumn43
            // 
            this.dataGridViewTextBoxColumn43.DataPropertyName = "SRW_Gui";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N2";
            dataGridViewCellStyle12.NullValue = null;
            this.dataGridViewTextBoxColumn43.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewTextBoxColumn43.HeaderText = "Stopień realizacji wskaźnika";
            this.dataGridViewTextBoxColumn43.MaxInputLength = 11;
            this.dataGridViewTextBoxColumn43.Name = "dataGridViewTextBoxColumn43";
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "TylkoO";
            this.dataGridViewCheckBoxColumn1.HeaderText = "TylkoO";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Visible = false;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Oblicz SRW";
            this.Column5.Name = "Column5";
            this.Column5.Text = "Oblicz";
            this.Column5.UseColumnTextForButtonValue = true;
            this.Column5.Width = 45;
            // 
            // UzupelnijWDWInne
            // 
            this.UzupelnijWDWInne.HeaderText = "Uzupełnij WDW";
            this.UzupelnijWDWInne.Name = "UzupelnijWDWInne";
            this.UzupelnijWDWInne.Text = "Nie określono";
            this.UzupelnijWDWInne.UseColumnTextForButtonValue = true;
            this.UzupelnijWDWInne.Width = 60;
            // 
            // cPozycjeZal26AdditionalBindingSource
            // 
            this.cPozycjeZal26AdditionalBindingSource.DataSource = typeof(GWOPObj.CZal2_6Pozycja);
            this.cPozycjeZal26AdditionalBindingSource.CurrentItemChanged += new System.EventHandler(this.cPozycjeZal26AdditionalBindingSource_CurrentItemChanged);
            // 
            // dataGridView12
            // 
            this.dataGridView12.AllowUserToAddRows = false;
            this.dataGridView12.AllowUserToDeleteRows = false;
            this.dataGridView12.AllowUserToResizeColumns = false;
            this.dataGridView12.AllowUserToResizeRows = false;
            this.dataGridView12.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView12.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView12.ColumnHeadersHeight = 25;
            this.dataGridView12.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView12.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn6});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView12.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView12.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGridView12.Location = new System.Drawing.Point(0, 0);
            this.dataGridView12.MultiSelect = false;
            this.dataGridView12.Name = "dataGridView12";
            this.dataGridView12.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView12.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridView12.RowHeadersVisible = false;
            this.dataGridView12.RowHeadersWidth = 24;
            this.dataGridView12.RowTemplate.Height = 16;
            this.dataGridView12.Size = new System.Drawing.Size(894, 25);
            this.dataGridView12.TabIndex = 44;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn6.FillWeight = 50F;
            this.dataGridViewTextBoxColumn6.HeaderText = "Inne wskaźniki określone we wniosku o dofinansowanie";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // labelError6
            // 
            this.labelError6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelError6.AutoSize = true;
            this.labelError6.Location = new System.Drawing.Point(-3, 387);
            this.labelError6.Name = "labelError6";
            this.labelError6.Size = new System.Drawing.Size(0, 13);
            this.labelError6.TabIndex = 56;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label35.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.label35.Location = new System.Drawing.Point(8, 86);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(0, 17);
            this.label35.TabIndex = 41;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewTextBoxColumn1.FillWeight = 50F;
            this.dataGridViewTextBoxColumn1.HeaderText = "Inne wskaźniki określone we wniosku o dofinansowanie";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // columnLp
            // 
            this.columnLp.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.columnLp.DataPropertyName = "Lp";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.columnLp.DefaultCellStyle = dataGridViewCellStyle9;
            this.columnLp.HeaderText = "Lp.";
            this.columnLp.MaxInputLength = 7;
            this.columnLp.Name = "columnLp";
            this.columnLp.ReadOnly = true;
            this.columnLp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnLp.Width = 35;
            // 
            // columnName
            // 
            this.columnName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.columnName.DataPropertyName = "Nazwa";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.columnName.DefaultCellStyle = dataGridViewCellStyle10;
            this.columnName.HeaderText = "Nazwa wskaźnika";
            this.columnName.MaxInputLength = 400;
            this.columnName.Name = "columnName";
            this.columnName.ReadOnly = true;
            this.columnName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnName.Width = 215;
            // 
            // WDW
            // 
            this.WDW.DataPropertyName = "WDW_Gui";
            dataGridViewCellStyle11a.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.WDW.DefaultCellStyle = dataGridViewCellStyle11a;
            this.WDW.HeaderText = "Wartość docelowa wskaźnika";
            this.WDW.MaxInputLength = 13;
            this.WDW.Name = "WDW";
            this.WDW.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.WDW.Width = 75;
            // 
            // columnMr_K
            // 
            this.columnMr_K.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.columnMr_K.DataPropertyName = "Mr_K_Gui";
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.columnMr_K.DefaultCellStyle = dataGridViewCellStyle29;
            this.columnMr_K.HeaderText = "K";
            this.columnMr_K.MaxInputLength = 11;
            this.columnMr_K.Name = "columnMr_K";
            this.columnMr_K.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnMr_K.Width = 55;
            // 
            // columnMr_M
            // 
            this.columnMr_M.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.columnMr_M.DataPropertyName = "Mr_M_Gui";
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.columnMr_M.DefaultCellStyle = dataGridViewCellStyle30;
            this.columnMr_M.HeaderText = "M";
            this.columnMr_M.MaxInputLength = 11;
            this.columnMr_M.Name = "columnMr_M";
            this.columnMr_M.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnMr_M.Width = 55;
            // 
            // columnMr_O
            // 
            this.columnMr_O.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.columnMr_O.DataPropertyName = "Mr_O_Gui";
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle31.NullValue = null;
            this.columnMr_O.DefaultCellStyle = dataGridViewCellStyle31;
            this.columnMr_O.HeaderText = "Ogółem";
            this.columnMr_O.MaxInputLength = 11;
            this.columnMr_O.Name = "columnMr_O";
            this.columnMr_O.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnMr_O.Width = 60;
            // 
            // columnMp_K
            // 
            this.columnMp_K.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.columnMp_K.DataPropertyName = "Mp_K_Gui";
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.columnMp_K.DefaultCellStyle = dataGridViewCellStyle32;
            this.columnMp_K.HeaderText = "K";
            this.columnMp_K.MaxInputLength = 11;
            this.columnMp_K.Name = "columnMp_K";
            this.columnMp_K.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnMp_K.Width = 55;
            // 
            // columnMp_M
            // 
            this.columnMp_M.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.columnMp_M.DataPropertyName = "Mp_M_Gui";
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.columnMp_M.DefaultCellStyle = dataGridViewCellStyle33;
            this.columnMp_M.HeaderText = "M";
            this.columnMp_M.MaxInputLength = 11;
            this.columnMp_M.Name = "columnMp_M";
            this.columnMp_M.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnMp_M.Width = 55;
            // 
            // columnMp_O
            // 
            this.columnMp_O.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.columnMp_O.DataPropertyName = "Mp_O_Gui";
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.columnMp_O.DefaultCellStyle = dataGridViewCellStyle34;
            this.columnMp_O.HeaderText = "Ogółem";
            this.columnMp_O.MaxInputLength = 11;
            this.columnMp_O.Name = "columnMp_O";
            this.columnMp_O.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnMp_O.Width = 62;
            // 
            // SRW
            // 
            this.SRW.DataPropertyName = "SRW_Gui";
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.SRW.DefaultCellStyle = dataGridViewCellStyle35;
            this.SRW.HeaderText = "Stopień realizacji wskaźnika";
            this.SRW.MaxInputLength = 11;
            this.SRW.Name = "SRW";
            this.SRW.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TylkoO
            // 
            this.TylkoO.DataPropertyName = "TylkoO";
            this.TylkoO.HeaderText = "TylkoO";
            this.TylkoO.Name = "TylkoO";
            this.TylkoO.Visible = false;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Oblicz SRW";
            this.Column4.Name = "Column4";
            this.Column4.Text = "Oblicz";
            this.Column4.UseColumnTextForButtonValue = true;
            this.Column4.Width = 45;
            // 
            // UzupelnijWDW
            // 
            this.UzupelnijWDW.HeaderText = "Uzupełnij WDW";
            this.UzupelnijWDW.Name = "UzupelnijWDW";
            this.UzupelnijWDW.Text = "Nie określono";
            this.UzupelnijWDW.UseColumnTextForButtonValue = true;
            this.UzupelnijWDW.Width = 60;
            // 
            // PostepRzeczowyTabela7
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlTabela7);
            this.Name = "PostepRzeczowyTabela7";
            this.Size = new System.Drawing.Size(894, 427);
            this.Load += new System.EventHandler(this.PostepRzeczowyTabela7_Load);
            this.pnlTabela7.ResumeLayout(false);
            this.pnlTabela7.PerformLayout();
            this.spliterTabela7.Panel1.ResumeLayout(false);
            this.spliterTabela7.Panel2.ResumeLayout(false);
            this.spliterTabela7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cPozycjeZal26BindingSource)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdTopHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_6_Bottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cPozycjeZal26AdditionalBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView12)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Event Handlers

        private void dg_6_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e) {
            if (e.ColumnIndex > -1 && e.RowIndex > -1) {
                DataGridViewColumn column = ((DataGridView)sender).Columns[e.ColumnIndex];
                CZal2_6Pozycja pozycja = (CZal2_6Pozycja)((DataGridView)sender).Rows[e.RowIndex].DataBoundItem;

                if (!pozycja.Row.IsEditable(column.DataPropertyName)) {
                    e.Cancel = true;
                }
            }
        }

        private void dg_6_CellClick(object sender, DataGridViewCellEventArgs e) {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;

            if (this.dg_6.Columns[e.ColumnIndex] is DataGridViewButtonColumn) {
                CZal2_6Pozycja zal2_6Pozycja = (CZal2_6Pozycja)this.cPozycjeZal26BindingSource.Current;
                if (zal2_6Pozycja == null)
                    return;

                if (this.dg_6.Columns[e.ColumnIndex].Name.StartsWith("UzupelnijWDW"))
                    zal2_6Pozycja.UstawNieOkreslono();
                zal2_6Pozycja.WyliczSRW();

                this.cPozycjeZal26BindingSource.ResetCurrentItem();
            }
        }

        private void dg_6_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            if (e.ColumnIndex > -1 && e.RowIndex > -1) {
                DataGridViewColumn column = ((DataGridView)sender).Columns[e.ColumnIndex];
                CZal2_6Pozycja pozycja = (CZal2_6Pozycja)((DataGridView)sender).Rows[e.RowIndex].DataBoundItem;
                if (Convert.ToString(((DataGridView)sender)[e.ColumnIndex, e.RowIndex].Value).Contains("-")) {
                    if(pozycja.Row.IsDecimal( column.DataPropertyName)
                        || pozycja.Row.IsInteger(column.DataPropertyName)) {
                        ((DataGridView)sender)[e.ColumnIndex, e.RowIndex].Value = (((DataGridView)sender)[e.ColumnIndex, e.RowIndex].Value.ToString()).Replace("-","");
                        MessageBox.Show("Nie można wprowadzać wartości ujemnych! Wartość została skorygowana na wartość dodatnią!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            this.BeginInvoke((MethodInvoker)delegate {
                int iFirstDisplayed = this.dg_6.FirstDisplayedScrollingRowIndex;
                Point oKomorka = this.dg_6.CurrentCellAddress;
                this.cPozycjeZal26BindingSource.ResetBindings(false);
                this.dg_6.FirstDisplayedScrollingRowIndex = iFirstDisplayed;
                if (oKomorka.X > -1)
                    this.dg_6.CurrentCell = this.dg_6[oKomorka.X, oKomorka.Y];
            });
        }

        private void dg_6_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            if (e.ColumnIndex > -1 && e.RowIndex > -1) {
                DataGridViewColumn column = ((DataGridView)sender).Columns[e.ColumnIndex];
                CZal2_6Pozycja pozycja = (CZal2_6Pozycja)((DataGridView)sender).Rows[e.RowIndex].DataBoundItem;
                if (!pozycja.Row.IsEditable(column.DataPropertyName))
                    e.CellStyle.BackColor = Color.LightGray;
            }
        }

        private void dg_6_DataError(object sender, DataGridViewDataErrorEventArgs e) {
            var curentCell = ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex];

            if (e.Exception != null && e.Exception.ToString().Contains(CZal2_6Pozycja.NIE_DOTYCZY)) {
                e.Cancel=true;
                return;
            }
            try {
                e.Cancel = true;

                if (e.Exception != null && e.Exception is CWniosek.Row6Exception) {
#if DEBUG
                    MessageBox.Show(e.Exception.ToString());
#endif
                    var rowException = (CWniosek.Row6Exception)e.Exception;
                    if (rowException.Handled) {
                        return;
                    } else {
                        throw rowException;
                    }
                    
                } else if (e.Exception != null) {
                    throw e.Exception;
                } else {
                    return;
                }
            }
            catch (DivideByZeroException) {
                OMUtils.Utils.KomunikatBlad("Błąd", "Próba dzielenia przez zero. Wciśnij ESC aby anulować.", this.ParentForm);
            }
            catch (Exception exc) {
#if DEBUG
                MessageBox.Show(exc.ToString());
#endif
                OMUtils.Utils.KomunikatBlad("Błąd", exc.Message.TrimEnd('.') + ". Wciśnij ESC aby anulować.", this.ParentForm);
            }
            finally {
                e.Cancel = true;
            }
        }

        private void dg_6_Bottom_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e) {
            if (e.ColumnIndex > -1 && e.RowIndex > -1) {
                DataGridViewColumn column = ((DataGridView)sender).Columns[e.ColumnIndex];
                CZal2_6Pozycja pozycja = (CZal2_6Pozycja)((DataGridView)sender).Rows[e.RowIndex].DataBoundItem;

                if (!pozycja.Row.IsEditable(column.DataPropertyName)) {
                    e.Cancel = true;
                }
            }
        }

        private void dg_6_Bottom_CellClick(object sender, DataGridViewCellEventArgs e) {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;

            if (this.dg_6_Bottom.Columns[e.ColumnIndex] is DataGridViewButtonColumn) {
                CZal2_6Pozycja zal2_6Pozycja = (CZal2_6Pozycja)this.cPozycjeZal26AdditionalBindingSource.Current;
                if (zal2_6Pozycja == null)
                    return;

                if (this.dg_6_Bottom.Columns[e.ColumnIndex].Name.StartsWith("UzupelnijWDW"))
                    zal2_6Pozycja.UstawNieOkreslono();
                zal2_6Pozycja.WyliczSRW();

                this.cPozycjeZal26AdditionalBindingSource.ResetCurrentItem();
            }
        }

        private void dg_6_Bottom_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            this.BeginInvoke((MethodInvoker)delegate {
                Point oKomorka = this.dg_6_Bottom.CurrentCellAddress;
                this.cPozycjeZal26AdditionalBindingSource.ResetBindings(false);
                if (oKomorka.X > -1)
                    this.dg_6_Bottom.CurrentCell = this.dg_6_Bottom[oKomorka.X, oKomorka.Y];
            });
        }

        private void PostepRzeczowyTabela7_Load(object sender, EventArgs e) {
            int headerCounter = 1;
            foreach(DataGridViewColumn item in dg_6.Columns) {
                if(item.Visible && !(item is DataGridViewButtonColumn) && dg_6.Columns.IndexOf(item)>= 0) {
                    item.HeaderText = item.HeaderText + Environment.NewLine + String.Format(" ( {0} ) ",headerCounter);
                    if(headerCounter == 10) {
                        item.HeaderText += "= (9/3)*100";
                    }
                    item.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    headerCounter++;
                }
            }
            InitializeControls();
        }

        private void cPozycjeZal26BindingSource_CurrentItemChanged(object sender, EventArgs e) {
            if (this.ParentForm is BaseForm) {
                ((BaseForm)ParentForm).ZaznaczZeModyfikowano(m_wniosek);
            }
        }

        private void cPozycjeZal26AdditionalBindingSource_CurrentItemChanged(object sender, EventArgs e) {
            if (this.ParentForm is BaseForm) {
                ((BaseForm)ParentForm).ZaznaczZeModyfikowano(m_wniosek);
            }
        }

        private void InitializeControls() {
            int widthOfColumns = 0;
            foreach (DataGridViewColumn item in dg_6.Columns) {
                if (item.Visible) {
                    widthOfColumns += item.Width;
                }
            }
            int gainedSpace = dg_6.Width - widthOfColumns - 40;

            dg_6.Columns[columnName.Index].Width = dg_6.Columns[columnName.Index].Width + gainedSpace;

            this.panel1.BackColor = m_backgroundColor;
        }

        private void DetermineUpperHeaderLocationAndWidth() {
            if (dg_6.Rows.Count > 0) {
                grdTopHeader.Location = new Point(dg_6.GetCellDisplayRectangle(columnMr_K.Index, 0, false).Location.X - 1, 2);
                columnMp.Width = columnMp_K.Width + columnMp_M.Width + columnMp_O.Width;
                columnMr.Width = columnMr_K.Width + columnMr_M.Width + columnMr_O.Width;
                grdTopHeader.Width = columnMp.Width + columnMr.Width;
            } 
        }

        private void dg_6_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e) {

            DetermineUpperHeaderLocationAndWidth();

            if (this.dg_6_Bottom.Columns.Count > 0) {
                dg_6_Bottom.Columns[e.Column.Index].Width = e.Column.Width;
            }
        }

        private void dg_6_Scroll(object sender, ScrollEventArgs e) {
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll) {
                DetermineUpperHeaderLocationAndWidth();
            }
        }

        private void dg_6_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e) {
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;

            if (!(dg_6.Columns[e.ColumnIndex] is DataGridViewButtonColumn)) return;

            if (this.dg_6_Bottom.Columns[e.ColumnIndex].Name.StartsWith("Column5"))
                e.ToolTipText = "Oblicz automatycznie Stopień realizacji wskaźnika w kolumnie 10";
            else 
                e.ToolTipText = "Wstaw automatycznie wartość \"Nie określono\" w kolumnie 3";
        }
        #endregion
    }
}
