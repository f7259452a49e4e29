/*
 * Declares the private fields of the partial Zalacznik2Form class, a BaseForm, that hold the parts
 * of a tabbed WinForms screen: an OM_TabControl, nine TabPage fields, MultipleHeadersDataGridView
 * and DataGridView grids with their column objects, BindingSource objects, text boxes, check and
 * radio buttons, labels, link labels, buttons, picture boxes and five CachedcrpWniosekOPlatnosc
 * objects. Every field starts as null, so reading one before it is assigned throws a
 * NullReferenceException. The declarations set no parent, position, data source or event handler.
 * How these objects nest, bind and react is fixed by whatever assigns and configures them. As
 * private members of a partial class, they are reachable from every part of Zalacznik2Form but
 * from no other class.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using GWOPCtx;
using GWOPCtx.Utils;
using GWOPBaseForm;
using GWOPControls;
using GWOPRap;
using GWOPObj;

namespace GWOPForms
{
    public partial class Zalacznik2Form : BaseForm
    {
        /// <summary>
        /// A Container disposes every component added to it when it is itself disposed. Components
        /// such as ToolTip, ImageList or BindingSource join it only when built with the constructor
        /// that takes an IContainer. While this field is null there is nothing to dispose, so code
        /// calling Dispose on it must test for null first.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// A BindingSource sits between a data source and the controls bound through it and keeps
        /// one current position for all of them, so every control bound to the same BindingSource
        /// follows the same current item. Until its DataSource is set, a grid bound to it shows no
        /// rows.
        /// </summary>
        private BindingSource cZalacznik2BindingSource;
        /// <summary>
        /// OM_TabControl comes from GWOPControls. Nothing in these declarations ties the TabPage
        /// fields below to it, so a page belongs to it only once code adds it as one of its pages.
        /// </summary>
        private OM_TabControl oM_TabControl1;
        /// <summary>
        /// A TabPage shows its child controls only while it is the selected page. Controls on
        /// unselected pages still exist as objects that code can read and set, so values on hidden
        /// pages stay reachable.
        /// </summary>
        private TabPage tpMain;
        /// <summary>
        /// A PictureBox does not dispose the Image assigned to it when it is disposed itself, so an
        /// image created for it stays alive until that Image is disposed separately.
        /// </summary>
        private PictureBox pictureBox1;
        private TabPage tp1B;
        private TabPage tp2;
        private TabPage tp3;
        private TabPage tp4;
        private TabPage tp5;
        private TabPage tp6;
        /// <summary>
        /// An ImageList draws nothing itself. Controls take its images by index or by key through
        /// their own ImageList property, so inserting or reordering images changes which picture an
        /// existing index points to, while lookups by key keep working.
        /// </summary>
        private ImageList ilIcons;
        /// <summary>
        /// With AutoCheck on, which is the default, RadioButtons clear each other only when they
        /// share one parent container. Whether rbNieDotyczy, rbDotyczyWieloletnich and
        /// rbDotyczyBadawczych exclude each other therefore depends on where they are placed.
        /// CheckedChanged fires both on the button that turns on and on the one that turns off.
        /// </summary>
        private RadioButton rbNieDotyczy;
        private RadioButton rbDotyczyWieloletnich;
        private RadioButton rbDotyczyBadawczych;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        /// <summary>
        /// Two BindingSource objects keep two independent current positions. Moving the selection
        /// in a grid bound to cPozycjeZal21aBindingSource does not move a grid bound to
        /// cPozycjeZal21bBindingSource, even if both wrap the same list.
        /// </summary>
        private BindingSource cPozycjeZal21aBindingSource;
        private BindingSource cPozycjeZal21bBindingSource;
        private Panel panel1B;
        /// <summary>
        /// The three dg_1B grids are separate MultipleHeadersDataGridView objects, each with its
        /// own columns, selection and events. A change made to one grid's columns or handlers does
        /// not carry over to the others.
        /// </summary>
        private WinFormsHelper.Classes.MultipleHeadersDataGridView dg_1B_BOTTOM_LEFT;
        private WinFormsHelper.Classes.MultipleHeadersDataGridView dg_1B_BOTTOM_RIGHT;
        /// <summary>
        /// A TextBox bound through DataBindings writes its text back to the source, by default,
        /// when it is validated: that is, when focus leaves it, not on every keystroke. Code that
        /// saves while focus is still in the box can miss the last edit unless it validates first,
        /// for example with ValidateChildren.
        /// </summary>
        private TextBox txtCommentTab1B;
        private WinFormsHelper.Classes.MultipleHeadersDataGridView dg_1B_TOP;
        private Panel panel2;
        private WinFormsHelper.Classes.MultipleHeadersDataGridView dg_2;
        /// <summary>
        /// Setting a new DataSource on a BindingSource raises a reset ListChanged, which bound
        /// grids answer by reloading all rows. Changes made to items in place reach the grid only
        /// if the list raises change notifications, as a BindingList does, or if ResetBindings is
        /// called.
        /// </summary>
        private BindingSource cPozycjeZal22BindingSource;
        private TextBox txtCommentTab2;
        private TextBox txtCommentTab3;
        private WinFormsHelper.Classes.MultipleHeadersDataGridView dg_3;
        private BindingSource cPozycjeZal23BindingSource;
        private TextBox txtCommentTab4;
        private WinFormsHelper.Classes.MultipleHeadersDataGridView dg_4;
        private BindingSource cPozycjeZal24BindingSource;
        private TextBox textBox4;
        private BindingSource cPozycjeZal25BindingSource;
        /// <summary>
        /// dataGridView9 is declared as the standard DataGridView, not as the
        /// MultipleHeadersDataGridView type used by the dg_ grids, so whatever that type adds does
        /// not apply to it.
        /// </summary>
        private DataGridView dataGridView9;
        /// <summary>
        /// A DataGridViewTextBoxColumn shows a bound value only through its DataPropertyName, which
        /// must match a property name of the items in the grid's data source. The field name plays
        /// no part, so renaming a column field leaves binding unchanged. A DataPropertyName that
        /// matches no property leaves the column empty.
        /// </summary>
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn89;
        private Panel panel55;
        private TextBox txtCommentTab5;
        private WinFormsHelper.Classes.MultipleHeadersDataGridView dg_5;
        private PictureBox pictureBox2;
        /// <summary>
        /// One ToolTip serves any number of controls. Each control gets its own text through
        /// SetToolTip, and calling SetToolTip with null text for a control removes that control's
        /// tip.
        /// </summary>
        private ToolTip toolTip1;
        /// <summary>
        /// A Button reports clicks through its Click event and raises none from the user while
        /// Enabled is false. Turning a button off is therefore enough to block its action from
        /// mouse and keyboard.
        /// </summary>
        private Button btnExcel;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn96;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn100;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn53;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn79;
        /// <summary>
        /// A Label only shows text. Error labels like this one tell the user something through
        /// their Text and Visible values, and by themselves they do not stop saving or switching
        /// pages.
        /// </summary>
        private Label labelError1B;
        private Label labelError2;
        private Label labelError3;
        private Label labelError4;
        private Label labelError5;
        private TabPage tp7;
        private Panel dgPanel7;
        private BindingSource cPozycjeZal27BindingSource;
        private TextBox tbKomentarzTb7;
        /// <summary>
        /// CheckedChanged on a CheckBox fires whenever Checked changes, including when code sets
        /// it. Handlers therefore also run while values are being loaded into the form and must
        /// tolerate that.
        /// </summary>
        private CheckBox cbNieDotyczy;
        private Button button2Excel;
        private Label label38;
        private Label label39;
        private Label lblTab3;
        private Label label40;
        private Label label41;
        private Label label42;
        private WinFormsHelper.Classes.MultipleHeadersDataGridView dg_7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private DataGridViewTextBoxColumn mpKDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn mpMDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        private DataGridViewTextBoxColumn mrKDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn mrMDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn28;
        private DataGridViewTextBoxColumn lpDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn statusDataGridViewTextBoxColumn1;
        /// <summary>
        /// A DataGridViewCheckBoxColumn keeps a click as a pending edit until the cell leaves edit
        /// mode or the grid's CommitEdit is called. Code reading the cell or the bound property
        /// right after a click can still see the old value.
        /// </summary>
        private DataGridViewCheckBoxColumn tylkoDoOdczytuDataGridViewCheckBoxColumn1;
        private DataGridViewTextBoxColumn statusGrupaDataGridViewTextBoxColumn1;
        private DataGridViewCheckBoxColumn statusJestGrupaDataGridViewCheckBoxColumn1;
        private DataGridViewTextBoxColumn statusTekstDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn mrDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn mrODataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn mpDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn mpODataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        /// <summary>
        /// Fields with and without a trailing 1, such as mrKDataGridViewTextBoxColumn and
        /// mrKDataGridViewTextBoxColumn1, are separate column objects. A DataGridViewColumn can
        /// belong to only one grid at a time, and adding one that is already in another grid throws
        /// InvalidOperationException, so each grid needs its own instances.
        /// </summary>
        private DataGridViewTextBoxColumn mrKDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn mrMDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn31;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn32;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn33;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn34;
        private DataGridViewTextBoxColumn lpDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn wiekDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn wiekTekstDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn mrDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn mrODataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn mpDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn mpKDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn mpMDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn mpODataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn50;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn51;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn65;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn66;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn54;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn55;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn56;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn57;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn58;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn64;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn67;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn68;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn69;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn70;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn71;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn76;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn77;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn83;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn84;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn80;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn81;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn82;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private DataGridViewTextBoxColumn przerwalyKDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn przerwalyMDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private DataGridViewTextBoxColumn okresDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn rozpoczelyDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn rozpoczelyKDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn rozpoczelyMDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn rozpoczelyODataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn powrocilyPoZakonczeniuDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn powrocilyPoZakonczeniuKDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn powrocilyPoZakonczeniuMDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn powrocilyPoZakonczeniuODataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn powrocilyPoPrzerwaniuDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn powrocilyPoPrzerwaniuKDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn powrocilyPoPrzerwaniuMDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn powrocilyPoPrzerwaniuODataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn zakonczylyDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn zakonczylyKDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn zakonczylyMDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn zakonczylyODataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn przerwalyDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn przerwalyODataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn35;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn36;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn37;
        /// <summary>
        /// Setting Visible to false on a column hides it but keeps it in the grid's Columns
        /// collection, and its cells still carry their bound values. Hidden columns of this long
        /// run can therefore still be read row by row.
        /// </summary>
        private DataGridViewTextBoxColumn iNSTYTUCJEDATAWPLYWUDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn iNSTYTUCJEDATAWPLYWU2XMLDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn iNSTYTUCJEPODPISDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn iNSTYTUCJENUMERWNIOSKUDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn iNSTYTUCJENUMERWNIOSKUREGDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn iNSTYTUCJENUMERWNIOSKUNRKDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn iNSTYTUCJENUMERWNIOSKUROKDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn iNSTYTUCJENUMERWNIOSKUNRDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn iNSTYTUCJEKWOTAKWALIDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn iNSTYTUCJEKWOTAKWALI2XMLDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn iNSTYTUCJEKWOTAWYDATKOWDOREFUNDACJIDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn iNSTYTUCJEKWOTAWYDATKOWDOREFUNDACJI2XMLDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn iNSTYTUCJEKWOTAPLATNOSCZALICZKOWADataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn iNSTYTUCJEKWOTAPLATNOSCZALICZKOWA2XMLDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn iNSTYTUCJEDATAZATWIERDZENIADataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn iNSTYTUCJEDATAZATWIERDZENIA2XMLDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn iNSTYTUCJE9BDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn iNSTYTUCJE9B2XMLDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn iNSTYTUCJE10BDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn iNSTYTUCJE10B2XMLDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn iNSTYTUCJE10CDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn iNSTYTUCJE10C2XMLDataGridViewTextBoxColumn1;
        private DataGridViewCheckBoxColumn kOREKTYFINANSOWEFLAGADataGridViewCheckBoxColumn1;
        private DataGridViewTextBoxColumn kOREKTYFINANSOWESUMADataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn pLANOWANYPRZEBIEGREALIZACJIDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn tRUDNOSCIDataGridViewTextBoxColumn1;
        private DataGridViewCheckBoxColumn cZYREALIZACJAZGODNAZZASADAMIPOLITYKIWSPOLNOTYDataGridViewCheckBoxColumn1;
        private DataGridViewTextBoxColumn dZIALANIANAPRAWCZEDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn bENEFICJENTNAZWADataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn bENEFICJENTNIPDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn bENEFICJENTOSOBAPOSTEPFINANSOWYIMIEDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn bENEFICJENTOSOBAPOSTEPFINANSOWYNAZWISKODataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn bENEFICJENTOSOBAPOSTEPFINANSOWYTELEFONDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn bENEFICJENTOSOBAPOSTEPFINANSOWYFAXDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn bENEFICJENTOSOBAPOSTEPFINANSOWYEMAILDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn bENEFICJENTOSOBAPOSTEPRZECZOWYIMIEDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn bENEFICJENTOSOBAPOSTEPRZECZOWYNAZWISKODataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn bENEFICJENTOSOBAPOSTEPRZECZOWYTELEFONDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn bENEFICJENTOSOBAPOSTEPRZECZOWYFAXDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn bENEFICJENTOSOBAPOSTEPRZECZOWYEMAILDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn bENEFICJENTOSWIADCZENIEFORMULADataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn bENEFICJENTOSWIADCZENIEMIEJSCOWOSCDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn bENEFICJENTOSWIADCZENIEDATADataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn bENEFICJENTOSWIADCZENIEDATA2XMLDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn bENEFICJENTSIEDZIBAULICADataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn bENEFICJENTSIEDZIBANRDOMUDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn bENEFICJENTSIEDZIBANRLOKALUDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn bENEFICJENTSIEDZIBAMIEJSCOWOSCDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn bENEFICJENTSIEDZIBAKODDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn pROJEKTWNIOSEKZAODDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn pROJEKTWNIOSEKZAOD2XMLDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn pROJEKTWNIOSEKZADODataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn pROJEKTWNIOSEKZADO2XMLDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn pROJEKTPRIORYTETDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn pROJEKTDZIALANIEDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn pROJEKTPODDZIALANIEDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn pROJEKTPODDZIALANIECHILDCOUNTDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn pROJEKTNAZWADataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn pROJEKTNUMERUMOWYDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn pROJEKTNUMERUMOWYIDWPDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn pROJEKTNUMERUMOWYREGDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn pROJEKTNUMERUMOWYREGDLAFORMDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn pROJEKTNUMERUMOWYNRKDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn pROJEKTNUMERUMOWYNRKDLAFORMDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn pROJEKTNUMERUMOWYROKDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn pROJEKTNUMERUMOWYROKDLAFORMDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn pROJEKTNUMERUMOWYNRDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn pROJEKTREALODDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn pROJEKTREALOD2XMLDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn pROJEKTREALDODataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn pROJEKTREALDO2XMLDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn kWOTAKWALIDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn kWOTAKWALI2XMLDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn kWOTAWNIOSKOWANADataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn kWOTAWNIOSKOWANA2XMLDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn pROJEKTPLATNOSCDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn pROJEKTPLATNOSC2XMLDataGridViewTextBoxColumn1;
        private DataGridViewCheckBoxColumn hARMONOGRAMFLAGADataGridViewCheckBoxColumn1;
        private DataGridViewCheckBoxColumn eNABLEDDLAFORMDataGridViewCheckBoxColumn1;
        private DataGridViewTextBoxColumn wersjaDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn zal21bKontynuujaDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn zal21bKontynuujaKDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn zal21bKontynuujaMDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn zal21bKontynuujaODataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn zal21bKomentarzDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn zal21aKontynuujaDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn zal21aKontynuujaKDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn zal21aKontynuujaMDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn zal21aKontynuujaODataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn zal21aKomentarzDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn zal26KomentarzDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn zal25KomentarzDataGridViewTextBoxColumn1;
        private DataGridViewCheckBoxColumn zALACZNIKTABELADataGridViewCheckBoxColumn1;
        private DataGridViewCheckBoxColumn zALACZNIKWYDRUKDataGridViewCheckBoxColumn1;
        private DataGridViewCheckBoxColumn zALACZNIKBRAKWYDATKOWDataGridViewCheckBoxColumn1;
        private DataGridViewCheckBoxColumn zALACZNIKSZCZEGOLOWACHARAKTERYSTYKADataGridViewCheckBoxColumn1;
        private DataGridViewCheckBoxColumn zALACZNIKWYCIAGDataGridViewCheckBoxColumn1;
        private DataGridViewCheckBoxColumn zALACZNIKRAPORTKASOWYDataGridViewCheckBoxColumn1;
        private DataGridViewTextBoxColumn zal24KomentarzDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn kWOTAODSETKIDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn kWOTAODSETKI2XMLDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn zal23KomentarzDataGridViewTextBoxColumn1;
        private DataGridViewCheckBoxColumn zESTAWIENIEDOKUMENTOWRPWFLAGADataGridViewCheckBoxColumn1;
        private DataGridViewCheckBoxColumn eNABLEDDLAZESTAWIENIADataGridViewCheckBoxColumn1;
        private DataGridViewCheckBoxColumn uZYSKANYPRZYCHODFLAGADataGridViewCheckBoxColumn1;
        private DataGridViewTextBoxColumn uZYSKANYPRZYCHODSUMADataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn zal2TypDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn zal22KomentarzDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn sumaKontrolnaDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn fILENAMEDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn sTATUSWYDRUKUDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn aPPWERSJADataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn aPLIKACJADataGridViewTextBoxColumn1;
        private Panel panelZalacznik2Opcje;
        /// <summary>
        /// A RadioButton alone in its container cannot be unchecked by the user once checked,
        /// because AutoCheck clears it only when another button in the same container is chosen.
        /// rbZalacznik2 joins the group of rbNieDotyczy and the others only if it shares their
        /// parent.
        /// </summary>
        private RadioButton rbZalacznik2;
        /// <summary>
        /// A BindingSource can itself be the DataSource of another BindingSource whose DataMember
        /// names a list property. The child then shows the list of this source's current item and
        /// refreshes when that item changes.
        /// </summary>
        private BindingSource cWniosekBaseBindingSource;
        private Label label2;
        private Label label1;
        /// <summary>
        /// Mikro, Male and Srednie are column fields named without the suffix the other columns
        /// use. The field name and the column's Name property are separate, and lookups by string
        /// through the Columns collection use Name, not the field name.
        /// </summary>
        private DataGridViewTextBoxColumn ogolemMSPDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn Mikro;
        private DataGridViewTextBoxColumn Male;
        private DataGridViewTextBoxColumn Srednie;
        private Label labelError7;
        private Label labelError1;
        /// <summary>
        /// A LinkLabel reports a click on its link through LinkClicked, whose event arguments carry
        /// the clicked Link. lbUzpelnijZerami and lbWypelnijZerami are two separate LinkLabel
        /// fields with different names.
        /// </summary>
        private LinkLabel lbUzpelnijZerami;
        /// <summary>
        /// Five CachedcrpWniosekOPlatnosc fields, numbered 1 to 5 with the fifth declared further
        /// down, each hold their own reference. These declarations neither share nor link them.
        /// </summary>
        private CachedcrpWniosekOPlatnosc cachedcrpWniosekOPlatnosc1;
        private CachedcrpWniosekOPlatnosc cachedcrpWniosekOPlatnosc2;
        private CachedcrpWniosekOPlatnosc cachedcrpWniosekOPlatnosc3;
        private CachedcrpWniosekOPlatnosc cachedcrpWniosekOPlatnosc4;
        private TabPage tp8;
        private WinFormsHelper.Classes.MultipleHeadersDataGridView dgEfektywnoscZatrudnieniowa;
        private BindingSource cPozycjeZal28BindingSource;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private TextBox tbKomentarzTab8;
        /// <summary>
        /// cbZal28NieDotyczy and cbNieDotyczy are separate CheckBox objects, so checking one has no
        /// effect on the other unless a handler copies the state across.
        /// </summary>
        private CheckBox cbZal28NieDotyczy;
        private Panel panel1;
        private Label label28;
        private Label lblDotyczyOutplacement;
        private Label lblZal28Error;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn38;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn39;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn40;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn41;
        private DataGridViewTextBoxColumn powrocilyPoZakonczeniuKDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn powrocilyPoZakonczeniuMDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn44;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn45;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn46;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn47;
        private DataGridViewTextBoxColumn okresDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn rozpoczelyDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn rozpoczelyKDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn rozpoczelyMDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn rozpoczelyODataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn powrocilyPoZakonczeniuDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn powrocilyPoZakonczeniuODataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn powrocilyPoPrzerwaniuDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn powrocilyPoPrzerwaniuKDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn powrocilyPoPrzerwaniuMDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn powrocilyPoPrzerwaniuODataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn zakonczylyDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn zakonczylyKDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn zakonczylyMDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn zakonczylyODataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn przerwalyDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn przerwalyKDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn przerwalyMDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn przerwalyODataGridViewTextBoxColumn1;
        private CachedcrpWniosekOPlatnosc cachedcrpWniosekOPlatnosc5;
        private WinFormsHelper.Classes.MultipleHeadersDataGridView dg_8_WskaznikiUzytkownika;
        /// <summary>
        /// BindingSource.AddNew adds an item and makes it current, and RemoveCurrent deletes the
        /// current item. RemoveCurrent throws InvalidOperationException when there is no current
        /// item, as with an empty list, so any removal through this source needs a current row.
        /// </summary>
        private BindingSource cPozycjeUzytkownikaZal28BindingSource;
        private DataGridView dataGridView1;
        private Button btnWskaznikEfektywnosciDelete;
        private Button btnWskaznikEfektywnosciAdd;
        /// <summary>
        /// A SplitContainer holds exactly two panels, Panel1 and Panel2, and controls must be added
        /// to one of those. Adding a control straight to the SplitContainer's own Controls
        /// collection throws.
        /// </summary>
        private SplitContainer splitContainer2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private Panel panel6;
        private PostepRzeczowyTabela7 ctrlTabela7;
        private Button btnAdd;
        private Button btnRemove;
        private LinkLabel lbWypelnijZerami;
        private Label label43;
        private Label labelError6;
        private TextBox txtCommentTab6;
        private Label lblDziałanie;
        private Label label35;
        private LinkLabel lnkTabela7Window;

        private DataGridViewTextBoxColumn lpCustdataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn grupaDocelowaCustGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn wartDocelowaCustGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn ZakonczylyKCustGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn ZakonczylyMCustGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn ZakonczylyCustGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn KontKCustGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn KontMCustGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn KontCustGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn EfektywnoscKCustGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn EfektywnoscMCustGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn EfektywnoscCustGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn StopienRealizacjiGridViewTextBoxColumn;
        /// <summary>
        /// Clicks on a DataGridViewButtonColumn cell reach code only through grid events such as
        /// CellContentClick or CellClick, whose arguments give the row and column index. The column
        /// has no Click event of its own, so handlers must check which column was hit.
        /// </summary>
        private DataGridViewButtonColumn UzupelnijWDGridViewButtonColumn;
        private DataGridViewTextBoxColumn lpDataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn grupaDocelowaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn wartoscDocelowaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn zakonczylyKDataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn zakonczylyMDataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn zakonczylyODataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn kontynuujaKDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kontynuujaMDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kontynuujaODataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn efektywnoscKDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn efektywnoscMDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn efektywnoscODataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn stopienRealizacjiWskaznikaDataGridViewTextBoxColumn;
        private DataGridViewButtonColumn UzupelnijWD;
        private DataGridViewTextBoxColumn EmptyColumn;
        private Label lblPriorytet61;
        /// <summary>
        /// Beside the 21a and 21b sources, this BindingSource keeps its own current position, so a
        /// grid bound to it moves through rows independently of grids bound to those two.
        /// </summary>
        private BindingSource cPozycjeZal21bBottomBindingSource;
        private Label lblWskMonitoring2010;
        private Label lblWskMonitoring2011;
        /// <summary>
        /// btn1To5FromExcel, btnFromCsv, btnCsv and btnFromExcel are distinct Button objects. As
        /// with any Button, a click does nothing until a handler is attached to its Click event.
        /// </summary>
        private Button btn1To5FromExcel;
        private Button btnFromCsv;
        private Button btnCsv;
        private Button btnFromExcel;
        private PictureBox pictureBox4;
        private PictureBox pictureBox3;
        private Label lblWskMonitoringOd2012;
        private Label lblWskMonitoringDo2012;


    }
}
