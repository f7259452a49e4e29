/*
 * Base window for the application's forms. It ties each form to a shared CAppContext, marks the
 * control named by a stored CError whenever the form is activated, and sets up registry-backed
 * layout persistence and a help engine. Constructors record the context, the error and the window
 * mode. OnLoad creates the FormPersistence and, on the main form only, the static Pomoc and
 * CHelpEngine that later forms attach to. OnClosing drops the form's entry from the context's
 * htFormsDialogs table, which is keyed by full type name as in FormsUtils.ShowRestore. Ctrl+Tab
 * and Ctrl+Shift+Tab step through the pages of top-level OM_TabControls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using OMErrorHelper;
using LorlaFenEngine;
using System.Reflection;


using GWPBaseObj;
using System.Collections.Generic;
using UIPersistLib;
using GWOPControls;

namespace GWOPBaseForm
{
  public class BaseForm : Form
  {

    /// <summary>
    /// Error shown on the form. ProcessError marks the control it names each time the form is
    /// activated, until a new error replaces it.
    /// </summary>
    private OMErrorHelper.CError m_oError = null;
    public OMErrorHelper.CError OError
    {
        get { return m_oError; }
        set { m_oError = value; }
    }

    /// <summary>
    /// FormsUtils.ShowRestore reads this after calling Close. OnClosed resets it to false, so it
    /// stays true only for a form whose OnClosed did not run.
    /// </summary>
    public bool ERROR_ON_FORM = false;
      /// <summary>
      /// Set by the four-argument constructor when maximized is false. OnLoad then gives such a
      /// form a Normal state and a size derived from the main form.
      /// </summary>
      public bool NIE_MAKSYMALIZUJ = false;
      /// <summary>
      /// True when ToString() contains "GwaBK"; for a Form, ToString() gives the full type name
      /// plus the caption. Such forms get no FormPersistence.
      /// </summary>
      public bool BK = false;

      /// <summary>
      /// Shared context. OnClosing dereferences it, so it must be set before the form closes.
      /// </summary>
      GWOPCtx.CAppContext m_objAppCtx = null;
      /// <summary>
      /// Set only by the (ctx, IsMainForm) constructor. It picks which branch of the help setup in
      /// OnLoad and OnShown runs.
      /// </summary>
      bool m_bIsMainForm = false;
      /// <summary>
      /// FormPersistence clears this when it reselects a saved tab page. FormsUtils.ShowRestore
      /// sets it for new MDI children.
      /// </summary>
      public bool RESTORE = true;
      protected UIPersistLib.FormPersistence formPersistence;
      /// <summary>
      /// Becomes true at the end of OnShown. ZaznaczZeModyfikowano ignores changes made before
      /// then.
      /// </summary>
      public bool AfterShown = false;

      public void OnPaintBackground(PaintEventArgs e)
      {
          base.OnPaintBackground(e);
      }

      public string ERROR_MESSAGE = "";
      /// <summary>
      /// Passed on to FormPersistence. When false, saved tab selections are not reselected.
      /// </summary>
      private bool RestoreTabControl = true;

    /// <summary>
    /// Static, so one Pomoc and one CHelpEngine serve every form. Both are created when the main
    /// form loads.
    /// </summary>
    public static Pomoc formPomoc;
      static CHelpEngine cHelpEngine;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;
      private System.Windows.Forms.ErrorProvider ERROR;

    public BaseForm()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }

      /// <summary>
      /// Chains to the four-argument constructor with no error, maximized, and with tab restore on.
      /// </summary>
      public BaseForm(GWOPCtx.CAppContext ctx) : this(ctx, null)
      {
      }

      public BaseForm(GWOPCtx.CAppContext ctx, OMErrorHelper.CError err) : this(ctx, err, true, true)
    {
    }

      /// <summary>
      /// The window stays maximized; only the tab restore flag is chosen here.
      /// </summary>
      public BaseForm(GWOPCtx.CAppContext ctx, OMErrorHelper.CError err, bool restore_tabcontrol): this(ctx, err, true, restore_tabcontrol)
      { 
      }

    public BaseForm(GWOPCtx.CAppContext ctx, OMErrorHelper.CError err, bool maximized, bool restore_tabcontrol)
    {
          RestoreTabControl = restore_tabcontrol;

      InitializeComponent();
      m_objAppCtx = ctx;
      m_oError = err;

      // Manual start position lets the Location set below take effect. A non-maximized form is
      // sized later, in OnLoad.
      this.StartPosition = FormStartPosition.Manual;
              
          if (maximized)
              this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
          else
              NIE_MAKSYMALIZUJ = true;

          this.Location = new Point(0, 0);
          BK = this.ToString().Contains("GwaBK");
    }
    /// <summary>
    /// Main-form constructor. It registers the form as the context's MainFormReference, which
    /// OnLoad later reads for help setup and for sizing non-maximized forms. Start position,
    /// location and window state keep their designer values.
    /// </summary>
    public BaseForm(GWOPCtx.CAppContext ctx, bool IsMainForm)
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      m_objAppCtx = ctx;
      if (IsMainForm)
        m_objAppCtx.MainFormReference = this;
      m_bIsMainForm = IsMainForm;
    }

    protected override void OnClosed(EventArgs e)
        {
          // Clearing the flag here lets ShowRestore tell a close that reached OnClosed from one
          // that did not.
          this.ERROR_ON_FORM = false; 
            base.OnClosed (e);
        }
      protected override void OnClosing(CancelEventArgs e)
        {
            System.GC.Collect();
            // Type.ToString() is the full type name, the same key ShowRestore stores forms under.
            // A later lookup under that key therefore no longer finds this closing form.
            m_objAppCtx.htFormsDialogs.Remove(this.GetType().ToString());

          // Closing the main form also closes the shared help form, which exists only after the
          // main form has loaded.
          if ( m_bIsMainForm == true )
          {
              formPomoc.Zamknij();
          }
              
            base.OnClosing(e);
        }

    public GWOPCtx.CAppContext appCtx
    {
      get
      { 
          return m_objAppCtx;  
      }
      set
      {
          m_objAppCtx = value;
      }
    }

    /// <summary>
    /// Un-minimizes the form but leaves a normal or maximized window as it is. Activate then raises
    /// OnActivated, which reruns ProcessError.
    /// </summary>
    public void Restore()
    {
        if (WindowState == System.Windows.Forms.FormWindowState.Minimized)
          WindowState = System.Windows.Forms.FormWindowState.Normal;
      Activate();
    } // End of Restore


    /// <summary>
    /// Builds CompanyName\ProductName\&lt;build stamp&gt;\ so that each build keeps its own
    /// settings. The date parts are joined without padding: after the year, month 3, day 5, hour
    /// 14, minute 7 and second 9 give "351479".
    /// </summary>
    public String MainRegistryKey
    {
      get 
      {
        System.DateTime appDate = DateCompiled ();
          string strDate = appDate.Year.ToString() + appDate.Month + appDate.Day
                  + appDate.Hour.ToString() + appDate.Minute.ToString() + appDate.Second.ToString();
          return (Application.CompanyName + "\\" + 
                Application.ProductName + "\\" +
                strDate+ "\\");
      }
    }

    /// <summary>
    /// This reads an auto-incremented version of the form major.minor.*. Build counts days since 1
    /// Jan 2000 and Revision counts half the seconds since midnight. new DateTime(0) is 1 Jan 0001,
    /// and AddYears(1999) moves it to 2000. Build 5000 with Revision 21600 gives 12:00:00, 5000
    /// days later. The extra hour depends on DST at build time, so the key stays the same all year.
    /// </summary>
    private DateTime DateCompiled ()
    {
      Version clrVersion = Assembly.GetExecutingAssembly ().GetName ().Version;       
      DateTime compileDate = new DateTime (clrVersion.Build * TimeSpan.TicksPerDay + 
              clrVersion.Revision * 2 * TimeSpan.TicksPerSecond).AddYears (1999);
      TimeZone local = TimeZone.CurrentTimeZone;
      if (local.IsDaylightSavingTime(compileDate)) 
        compileDate = compileDate.AddHours(1d);

      return compileDate;
    }

    protected override void OnActivated(EventArgs e)
    {
      // ProcessError runs before the base handler, so the stored error is marked again on every
      // activation while OError is set.
      ProcessError ();
      base.OnActivated (e);
    }

      /// <summary>
      /// The main form must load before the others. It creates the static help objects here, and
      /// other forms attach to cHelpEngine only if it already exists.
      /// </summary>
      protected override void OnLoad(EventArgs e)
      {
          // do not restore windows position for concrrent form
          if (!BK)
              formPersistence = new UIPersistLib.FormPersistence(this, MainRegistryKey + "\\" + this.Name, false, RestoreTabControl);

          // Passing false for save_windows_bounds means only control layout is persisted, not
          // bounds or window state. The registry key ends with the form's Name.
          base.OnLoad (e);

          if (m_bIsMainForm == true)
          {
              formPomoc = new Pomoc();
              formPomoc.Inicjuj(m_objAppCtx.MainFormReference);
              cHelpEngine = new CHelpEngine(formPomoc, this.GetType().Namespace);
          }

          if (cHelpEngine != null && m_bIsMainForm == false)
          {
              cHelpEngine.PrzypnijPomoc(this, m_bIsMainForm);
          }

          // Example: a 1280x1024 main form gives 1080x894, or 1030x874 for forms whose ToString
          // contains GWAT or GwaBK. Each side is applied only when MinimumSize is smaller on that
          // side.
          if (this.NIE_MAKSYMALIZUJ)
          {
              this.WindowState = System.Windows.Forms.FormWindowState.Normal;

              MinimizeBox = false;
              MaximizeBox = false;
              int w = this.m_objAppCtx.MainFormReference.Width - 200;
              int h = this.m_objAppCtx.MainFormReference.Height - 130;
              if (this.ToString().Contains("GWAT") || this.ToString().Contains("GwaBK"))
              {
                  w = this.m_objAppCtx.MainFormReference.Width - 250;
                  h = this.m_objAppCtx.MainFormReference.Height - 150;
              }

              
              if(this.MinimumSize.Width < w)
                this.Width = w;
              if(this.MinimumSize.Height < h)
                this.Height = h;
          }

      }

      protected override void OnShown(EventArgs e)
      {
          // The main form attaches help here, after it is shown, rather than in OnLoad like the
          // other forms.
          if (cHelpEngine != null && m_bIsMainForm == true)
          {
              cHelpEngine.PrzypnijPomoc(this, m_bIsMainForm);
          }

          base.OnShown(e);
          this.AfterShown = true;
      }

      /// <summary>
      /// Sets WN.MODYFIKOWANO only once the form has been shown. Values filled in during load and
      /// layout restore therefore do not count as edits.
      /// </summary>
      public void ZaznaczZeModyfikowano(CWniosekBase WN)
      {
          if (this.AfterShown)
              WN.MODYFIKOWANO = true;
      }

      #region GWAT
      /// <summary>
      /// Finds every control named ControlName at any depth and shows ErrorDescriptionForCTRL on it
      /// through ERR. It then focuses the control and selects the TabPage that holds it, either
      /// directly or through one or two Panels. Any exception is caught and dropped, so matches
      /// after a failing one are not processed.
      /// </summary>
      private void ProcessError()
      {
          try
          {
              
          if (m_oError == null)
              return;

          if (m_oError != null)
          {
              Control[] ctrls = this.Controls.Find(m_oError.ControlName, true);
              foreach (Control ctrl in ctrls)
              {
                  ERR.SetError(ctrl, m_oError.ErrorDescriptionForCTRL);
                  ctrl.Focus();

                  if (ctrl.Parent.GetType() == typeof(TabPage))
                  {
                      TabPage tp = (TabPage)ctrl.Parent;
                      TabControl tc = (TabControl)tp.Parent;
                      tc.SelectTab(tp.Name);
                  }

                  // The test is on the type's name, so Panel subclasses such as FlowLayoutPanel
                  // also take this branch.
                  if (ctrl.Parent.GetType().ToString().Contains("Panel"))
                  {
                      Panel pnl = (Panel)ctrl.Parent;
                      if (pnl.Parent.GetType() == typeof(TabPage))
                      {
                          TabPage tp = (TabPage)pnl.Parent;
                          TabControl tc = (TabControl)tp.Parent;
                          tc.SelectTab(tp.Name);
                      }
                      if (pnl.Parent.GetType() == typeof(Panel) && pnl.Parent.Parent.GetType() == typeof(TabPage))
                      {
                          TabPage tp = (TabPage)pnl.Parent.Parent;
                          TabControl tc = (TabControl)tp.Parent;
                          tc.SelectTab(tp.Name);
                      }
                  }
              }
          }
          }
          catch (Exception e)
          { 
          }
      }

      /// <summary>
      /// The base version always throws, so forms that are validated must override it.
      /// </summary>
      public virtual bool ValidateForm()
      {
          throw new Exception("The method or operation is not implemented.");
      }

      #endregion

      /// <summary>
      /// Stores a new error and marks it at once. ShowRestore uses this when the requested form is
      /// already open.
      /// </summary>
      internal void ProcessError(OMErrorHelper.CError err)
      {
          m_oError = err;
          ProcessError();
      }

      /// <summary>
      /// KeyPreview is on, so the form sees keys before its child controls do. Ctrl+Tab moves each
      /// OM_TabControl that is a direct child of the form one page forward, and Ctrl+Shift+Tab one
      /// page back. At the first or last page nothing changes, and e.Handled is set only when a
      /// page did change.
      /// </summary>
      private void BaseForm_KeyUp(object sender, KeyEventArgs e)
      {
          BaseForm form = (BaseForm)sender;
          if (e.Control && e.KeyCode == Keys.Tab && e.Handled == false)
          {
              foreach (Control c in form.Controls)
              {
                  if (c is OM_TabControl)
                  {
                      OM_TabControl tab = (OM_TabControl)c;
                      if (e.Shift)
                      { 
                          // cofamy sie do poprzedniego
                          if (tab.SelectedIndex > 0)
                          {
                              tab.SelectedIndex = tab.SelectedIndex - 1;
                              e.Handled = true;
                              tab.Focus();
                          }
                      }
                      else
                      {
                          // przysuwa sie do przodu
                          if (tab.SelectedIndex < tab.TabCount - 1)
                          {
                              tab.SelectedIndex = tab.SelectedIndex + 1;
                              e.Handled = true;
                              tab.Focus();
                          }
                      }
                  }
              }
          }
      }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// ERROR always blinks and takes its icon from resources. KeyPreview and the KeyUp hook drive
    /// the tab switching.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseForm));
        this.ERROR = new System.Windows.Forms.ErrorProvider(this.components);
        ((System.ComponentModel.ISupportInitialize)(this.ERROR)).BeginInit();
        this.SuspendLayout();
        // 
        // ERROR
        // 
        this.ERROR.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
        this.ERROR.ContainerControl = this;
        this.ERROR.Icon = ((System.Drawing.Icon)(resources.GetObject("ERROR.Icon")));
        // 
        // BaseForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(292, 273);
        this.KeyPreview = true;
        this.Name = "BaseForm";
        this.Text = "Form1";
        this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.BaseForm_KeyUp);
        ((System.ComponentModel.ISupportInitialize)(this.ERROR)).EndInit();
        this.ResumeLayout(false);

    }
    #endregion

    #region Smart Design Properties

    /// <summary>
    /// Exposes the ErrorProvider that ProcessError uses, so derived forms can use it too.
    /// </summary>
    public ErrorProvider ERR
    {
            get { return ERROR; }
        }

      #endregion
  }
}
