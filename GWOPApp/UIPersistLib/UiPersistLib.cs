/*
 * Saves and restores a form's layout under HKEY_CURRENT_USER\Software\<subkey>. ViewProfile reads
 * all values of that key into a Hashtable once, and writes each value straight back to the
 * registry. FormPersistence hooks the form's Shown event to Restore and its FormClosing event to
 * Save, walking the whole control tree. It persists column widths, grid column order and
 * filter-row values, splitter distances, grid header text and selected tabs, plus bounds and
 * window state when asked. Save does nothing until a Restore has finished.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Microsoft.Win32;

namespace UIPersistLib
{
    /// <summary>
    /// Fragments joined with control names to form value names, for example "Bounds" + form name +
    /// "X".
    /// </summary>
    public class Names
    {
        public static string Bounds = "Bounds";
        public static string Column = "Column";
        public static string Splitter = "Splitter";
        public static string ToolStrip = "ToolStrip";
        public static string Order = "Order";
        public static string WindowState = "WindowState";
        public static string X = "X";
        public static string Y = "Y";
        public static string Width = "Width";
        public static string Height = "Height";
        public static string Software = "Software\\";
    }

    public class ViewProfile
    {
        private Hashtable htValues;
        private string subkey;

        /// <summary>
        /// Reads every value under SubKey once; if the key is missing, every read falls back to 0
        /// or null. Writes do not update this table, so a later read on the same profile still
        /// returns the loaded value.
        /// </summary>
        public ViewProfile(string subkey)
        {
            this.subkey = subkey;
            htValues = new Hashtable();
            RegistryKey rk = Registry.CurrentUser.OpenSubKey(SubKey);
            if (rk != null)
            {
                foreach(String loop_value in rk.GetValueNames())
                {
                    if(!htValues.ContainsKey(loop_value))
                        htValues.Add(loop_value, rk.GetValue(loop_value));
                }
                rk.Close();
            }
        }

        /// <summary>
        /// A missing rectangle reads as all zeros, which Rectangle.IsEmpty reports as empty.
        /// </summary>
        public Rectangle Read(string fieldName)
        {
            return new Rectangle(ReadInt(fieldName + Names.X),
                                    ReadInt(fieldName + Names.Y),
                                    ReadInt(fieldName + Names.Width),
                                    ReadInt(fieldName + Names.Height));
        }

        public Point ReadPoint(string fieldName)
        {
            return new Point(ReadInt(fieldName + Names.X),
                             ReadInt(fieldName + Names.Y));
        }

        public void Write(string fieldName, Rectangle rect)
        {
            Write(fieldName + Names.X,rect.X);
            Write(fieldName + Names.Y,rect.Y);
            Write(fieldName + Names.Width,rect.Width);
            Write(fieldName + Names.Height,rect.Height);
        }

        public void Write(string fieldName, Point point)
        {
            Write(fieldName + Names.X, point.X);
            Write(fieldName + Names.Y, point.Y);
        }

        /// <summary>
        /// Missing names give 0. A stored value must be a DWORD; any other registry type makes the
        /// cast throw.
        /// </summary>
        public int ReadInt(string fieldName)
        {
            int intValue = 0;
            object objectValue = htValues[fieldName];
            if (objectValue != null)
            {

                intValue = (int)objectValue;
            }

            return intValue;
        }

        /// <summary>
        /// Returns null for a missing name; a non-string value makes the cast throw.
        /// </summary>
        public string ReadString(string fieldName)
        {
            return (string)htValues[fieldName];
        }


        /// <summary>
        /// CreateSubKey opens the key, or creates it if missing, on every call, and the key is closed
        /// after the write. An int is stored as a REG_DWORD.
        /// </summary>
        public void Write(string fieldName, int value)
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey(SubKey);
            key.SetValue(fieldName,value);
            key.Close();
        }

        
        public void Write(string fieldName, string value)
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey(SubKey);
            key.SetValue(fieldName, value);
            key.Close();
        }

        /// <summary>
        /// Relative to HKEY_CURRENT_USER.
        /// </summary>
        public string SubKey
        {
            get { return Names.Software + subkey; }
        }

    }

    public class FormPersistence
    {
        Form mainFrame;
        ViewProfile profile;
        bool restoreComplete = false;
        bool DoNotSaveWindowsBounds = false;
        bool RestoreTabControl = true;
        
        /// <summary>
        /// save_windows_bounds is stored inverted. BaseForm passes false, so its forms persist
        /// control layout only.
        /// </summary>
        public FormPersistence(Form mainFrame,string subkey, bool save_windows_bounds, bool restore_tabcontrol)
        {
            DoNotSaveWindowsBounds = !save_windows_bounds;
            RestoreTabControl = restore_tabcontrol;
            this.mainFrame = mainFrame;
            profile = new ViewProfile(subkey);

            // intercept save events
            this.mainFrame.FormClosing += new FormClosingEventHandler(MainFrame_Closing);
            this.mainFrame.Shown += new EventHandler(this.mainFrame_Shown);
        }

        public void Restore()
        {
            Rectangle bounds;
            int windowState;

            if (!DoNotSaveWindowsBounds)
            {
                bounds = Profile.Read(Names.Bounds + mainFrame.Name);
                if (!bounds.IsEmpty)
                {
                    mainFrame.DesktopBounds = bounds;
                }

                // The state is stored as the enum's int, and a missing value reads as 0, which is
                // Normal.
                windowState = Profile.ReadInt(Names.WindowState + mainFrame.Name);
                mainFrame.WindowState = (FormWindowState)windowState;
            }
            RestoreToolStrip();
            // restoreComplete guards Save, so a form closed before Restore finishes cannot
            // overwrite stored settings with default values.
            restoreComplete = false;

            int iter = 0;

            foreach (Control control in (this.mainFrame.Controls))
            {
                RestoreControl(control, ref iter);
            }
            restoreComplete = true;            

        }

        public void Save()
        {
            if (restoreComplete)
            {
                if (!DoNotSaveWindowsBounds)
                    if (SaveWindowState() != FormWindowState.Minimized)
                    {
                        // A maximized form saves RestoreBounds so that its normal-size rectangle
                        // survives. A minimized form saves no bounds.
                        Profile.Write(Names.Bounds + mainFrame.Name, mainFrame.WindowState == FormWindowState.Maximized ?
                                        mainFrame.RestoreBounds : mainFrame.DesktopBounds);
                    }
                SaveToolStripPosition();
                int iter = 0;
                foreach (Control control in mainFrame.Controls)
                    SaveControl(control, ref iter);
            }
        }


        /// <summary>
        /// Saves the window's state which will be one of Normal, Minimized,
        /// or Maximized.
        /// </summary>
        /// 
        private FormWindowState SaveWindowState()
        {
            // Minimized is never written, so the form never reopens minimized. The returned state
            // also lets Save skip the bounds.
            FormWindowState windowState = mainFrame.WindowState;

            if (windowState != FormWindowState.Minimized)
            {
                Profile.Write(Names.WindowState + mainFrame.Name, (int)windowState);
            }

            return windowState;
        }

        private void SaveColumnsOnly()
        {
            foreach (Control control in mainFrame.Controls)
                SaveColumns(control);
        }


        private ViewProfile Profile
        {
            get { return profile; }
        }


        /// <summary>
        /// Types must match exactly, except that direct subclasses of TabControl also pass. Other
        /// grid or tab types are skipped at that node, but their children are still visited.
        /// </summary>
        private bool SaveControl(Type controlType)
        {
            return (controlType == typeof(DataGridView) ||
                    controlType == typeof(ListView) ||
                    controlType == typeof(TabControl) ||
                    controlType.BaseType == typeof(TabControl) ||
                    controlType == typeof(SplitContainer) ||
                    controlType == typeof(WinFormsHelper.ResizableDatagridView)
                    );
        }


        /// <summary>
        /// Walks the whole tree depth-first, visiting children whether or not the parent is
        /// persisted.
        /// </summary>
        private void RestoreControl(Control control, ref int iter)
        {
            int index;
            Type ct = control.GetType();
            TabControl ts;
            GWOPBaseForm.BaseForm baseform;

            if (SaveControl(ct))
            {
                RestoreColumns(control);
                RestoreSplitter(control);
                if (control is DataGridView || control is WinFormsHelper.ResizableDatagridView)
                {
                    DataGridView dg = control as DataGridView;
                    // Header text is applied only when the top-left header cell is displayed.
                    string top_left = Profile.ReadString(dg.Name + "_top");
                    if (top_left != null && dg.TopLeftHeaderCell.Displayed)
                    {
                        dg.TopLeftHeaderCell.Value = top_left;
                    }
                }

                // mainFrame must be a BaseForm here. With no error, or one whose ErrorDecription
                // contains either text below, the saved index is selected and RESTORE is cleared.
                // A missing value reads as 0, and a bad index throws inside SelectTab and is
                // ignored.
                if (RestoreTabControl && control is TabControl)
                {
                    ts = control as TabControl;
                    index = Profile.ReadInt(ts.Name);

                    baseform = this.mainFrame as GWOPBaseForm.BaseForm;
                    if (baseform.OError == null || 
                        (baseform.OError != null && 
                        (baseform.OError.ErrorDecription.Contains("WNIOSEK - Brak") || baseform.OError.ErrorDecription.Contains("KSI - Brak"))
                        ))
                    {
                        try
                        {
                            if (CheckExceptions(ts, index))
                            {
                                baseform.RESTORE = false;
                                ts.SelectTab(index);
                            }
                        }
                        catch { }
                    }
                }
            }

            foreach (Control c in control.Controls)
                RestoreControl(c, ref iter);
        }

        private bool CheckExceptions(TabControl tc, int indexToSelect)
        {
            // For oM_TabControl1 with saved index 8, where page 8 has ImageIndex 1, the first page
            // is selected and the saved one skipped. Every other case goes ahead.
            if (tc.Name == "oM_TabControl1" && indexToSelect == 8 && tc.TabPages[8].ImageIndex == 1)
            {
                tc.SelectTab(0);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Mirrors RestoreControl. The selected index is written for every TabControl, even when
        /// tab restore is off.
        /// </summary>
        private void SaveControl(Control control, ref int iter)
        {
            int index;
            Type ct = control.GetType();

            if (SaveControl(ct))
            {
                SaveColumns(control);
                SaveSplitterDistance(control);
                if (control is DataGridView)
                {
                    DataGridView dg = control as DataGridView;
                    if (dg.TopLeftHeaderCell.Displayed && dg.TopLeftHeaderCell.Value != null)
                    {
                        Profile.Write(dg.Name + "_top", dg.TopLeftHeaderCell.Value.ToString());
                    }
                }


                if (control is TabControl)
                {
                    TabControl ts = control as TabControl;
                    Profile.Write(ts.Name, ts.SelectedIndex);
                }
            }

            foreach (Control c in control.Controls)
                SaveControl(c, ref iter);
        }

        public void SaveSplitterDistance(Control control)
        {
            if (control.GetType() == typeof(SplitContainer))
            {
                int sd = ((SplitContainer)control).SplitterDistance;
                // The key is "Splitter" plus the container's name.
                Profile.Write(Names.Splitter + control.Name, sd);
            }
        }


        public void RestoreSplitter(Control control)
        {
            if (control.GetType() == typeof(SplitContainer))
            {
                SplitContainer sc = (SplitContainer)control;
                try
                {
                    int sd = Profile.ReadInt(Names.Splitter + control.Name);
                    // A value of 0 counts as not stored. A distance the container rejects throws
                    // and is ignored.
                    if (sd != 0)
                        sc.SplitterDistance = sd;
                }
                catch { }

            }
        }

        private void RestoreToolStrip()
        {
        }

        private void SaveToolStripPosition()
        {
        }

        /// <summary>
        /// ListView keys are "&lt;list&gt;Column&lt;index&gt;", for example "lvColumn0", so each
        /// ListView on the form keeps its own widths.
        /// </summary>
        public void RestoreColumns(Control control)
        {
            if (control.GetType() == typeof(ListView))
            {
                ListView lv = (ListView)control;
                foreach (ColumnHeader column in lv.Columns)
                {
                    int width = Profile.ReadInt(lv.Name + Names.Column + column.Index);
                    if (width > 0)
                        column.Width = width;
                }
            }
            if (control.GetType() == typeof(DataGridView) ||
                control.GetType() == typeof(WinFormsHelper.ResizableDatagridView))
            {
                DataGridView dg = (DataGridView)control;
                foreach (DataGridViewColumn column in dg.Columns)
                {
                    // Widths are applied only when the user may resize columns. Keys use the
                    // column's Name, not its index.
                    if (dg.AllowUserToResizeColumns)
                    {
                        int width = Profile.ReadInt(dg.Name + Names.Column + column.Name);
                        if (width > 0)
                        {
                            try
                            {
                                column.Width = width;
                            }
                            catch { }
                        }
                    }
                    // A grid tagged FILTR keeps filter values in its first row, which must exist.
                    if (dg.Tag != null && dg.Tag.ToString() == "FILTR")
                    {
                        string text = Profile.ReadString(dg.Name + Names.Column + column.Name + "_VALUE");
                        if (text != "")
                            dg.Rows[0].Cells[column.Name].Value = text;
                    }
                }
                RestoreColumnsOrder(dg);
            }
        }

        /// <summary>
        /// Saved values map a display position to a column name. Example: grid_Order_0 = "Name" and
        /// grid_Order_1 = "Id" put Name first, then Id. Positions with no value or with an unknown
        /// column name are skipped.
        /// </summary>
        private void RestoreColumnsOrder(DataGridView dataGridView)
        {
            string column_name = "";
            for (int i = 0; i < dataGridView.Columns.Count; i++)
            {
                if (dataGridView.AllowUserToOrderColumns == false)
                    continue;

                column_name = Profile.ReadString(dataGridView.Name + "_" + Names.Order + "_" + i.ToString());
                // nothing to sort
                if (column_name == null)
                    continue;
                // column not found
                if (dataGridView.Columns[column_name] == null)
                    continue;

                dataGridView.Columns[column_name].DisplayIndex = i;
            }
        }

        private void SaveColumns(Control control)
        {
            Type ct = control.GetType();
            bool bListView = ct == typeof(ListView);
            bool bDataGrid = ct == typeof(DataGridView) || ct == typeof(WinFormsHelper.ResizableDatagridView);

            if (bListView)
                SaveColumns((ListView)control);

            // ResizableDatagridView is cast to DataGridView, so it gets the same width, filter and
            // order handling.
            if (bDataGrid)
            {
                SaveColumns((DataGridView)control);
                SaveColumnsOrder((DataGridView)control);
            }
        }

        /// <summary>
        /// The list's name and the column index form the key. See RestoreColumns.
        /// </summary>
        private void SaveColumns(ListView listView)
        {
            foreach (ColumnHeader column in listView.Columns)
                Profile.Write(listView.Name + Names.Column + column.Index, column.Width);
        }

        private void SaveColumns(DataGridView grid)
        {
            foreach (DataGridViewColumn column in grid.Columns)
            {
                Profile.Write(grid.Name + Names.Column + column.Name, column.Width);
                if (grid.Tag != null && grid.Tag.ToString() == "FILTR")
                {
                    string value = "";
                    // A null filter cell is stored as an empty string.
                    if (grid.Rows[0].Cells[column.Name].Value != null)
                        value = grid.Rows[0].Cells[column.Name].Value.ToString();

                    Profile.Write(grid.Name + Names.Column + column.Name + "_VALUE", value);
                }
            }
        }


        /// <summary>
        /// Inverse of RestoreColumnsOrder: a column named Id at DisplayIndex 2 writes grid_Order_2
        /// = "Id".
        /// </summary>
        private void SaveColumnsOrder(DataGridView grid)
        {
            for (int i = 0; i < grid.Columns.Count; i++)
            {
                Profile.Write(grid.Name + "_" + Names.Order + "_" + grid.Columns[i].DisplayIndex.ToString(), grid.Columns[i].Name);
            }
        }

        private void MainFrame_Closing(object sender,
                                        System.ComponentModel.CancelEventArgs e)
        {
            // Saving on FormClosing means layout changes made while the form is open are stored
            // only when it closes.
            Save();
        }


        private void mainFrame_Shown(object sender, EventArgs e)
        {
            // Restore runs on the form's Shown event, and then the form is made visible.
            Restore();
            mainFrame.Visible = true;
        }


        private void MainFrame_Resize(object sender, EventArgs e)
        {
            if (mainFrame.WindowState == FormWindowState.Normal)
            {
                Save();
            }
            else
            {
                SaveWindowState();
            }
        }

        private void MainFrame_Move(object sender, EventArgs e)
        {
            if (mainFrame.WindowState == FormWindowState.Normal)
            {
                Save();
            }
            else
            {
                SaveWindowState();
            }
        }


    }
}
