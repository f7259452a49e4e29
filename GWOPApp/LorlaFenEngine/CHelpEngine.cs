/*
 * Adds context help to WinForms forms. The constructor loads one CSlownik dictionary for a given
 * help file. PrzypnijPomoc then walks a form's control tree and subscribes hover, focus, enter,
 * mouse-down or tab-change handlers, depending on each control's type. Every handler builds a text
 * key from the control's Name, its parent or owner Name and its form's Name. WyswietlPomoc looks
 * that key up and hands the element to the shared Pomoc window. Each call to PrzypnijPomoc
 * subscribes the handlers again, so it is meant to run once per form.
 */
using System;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using System.Resources;
using System.IO;
using MinoZa;
using WinFormsHelper;
using GWOPResources;

namespace LorlaFenEngine
{
    public class CHelpEngine
    {
        public CHelpEngine(Pomoc _formPomoc, string file_name)
        {
            // Every handler ends in formPomoc.PokazPomocEx, so this window must exist before any
            // hooked event fires.
            formPomoc = _formPomoc;
            // The same converted string is both the dictionary name and the resource key, e.g.
            // "Zamowienia.xml" becomes "Zamowienia_xml".
            string xPath = file_name.Replace(".","_");
            // The dictionary is loaded once here, and every later lookup from every hooked form
            // reads this one instance.
            slownikPomoc = CSlownik.OtworzZXML(xPath, ResourcesRM.HelpConfigRM.GetString(xPath));
        }

        #region Metody
        /// <summary>
        /// Poczatek roboty, przypina wszystkie okna do helpa
        /// </summary>
        /// <param name="form"></param>
        public void PrzypnijPomoc(Form form, bool MainForm)
        {
            // The main form gets no Activated handler, so only secondary forms show their
            // form-level entry when they come to the front.
            if (!MainForm)
            {
                form.Activated += new EventHandler(form_Activated);
            }
            
            // Starts the recursive walk over the form's top-level controls.
            PrzypnijPomoc(form.Controls);
        }

        private void PrzypnijPomoc(Control.ControlCollection controlCollection)
        {
            foreach (Control control in controlCollection)
            {
                PrzypnijPomoc(control);
            }
        }

        private void form_Activated(object sender, EventArgs e)
        {
            string klucz = WyliczKlucz((Form)sender);
            WyswietlPomoc(klucz);
        }

        private string WyliczKlucz(Form form)
        {
            // A form's key is only its Name, with no parent part, unlike the control keys below.
            return form.Name;
        }
        #endregion

        #region Helpery
        /// <summary>
        /// The shared help window that every lookup result is pushed into.
        /// </summary>
        private Pomoc formPomoc;

        /// <summary>
        /// Help entries keyed by the concatenated strings built in the WyliczKlucz overloads.
        /// </summary>
        private MinoZa.CSlownik slownikPomoc;

        
        
        #region Przypinacze
        /// <summary>
        /// The type tests are independent ifs, so one control can pass several of them. Button and
        /// TextBox are matched by exact type, so classes derived from them are not hooked by those
        /// branches. The other tests use is and also catch subclasses.
        /// </summary>
        private void PrzypnijPomoc(Control ctrl)
        {
            if (ctrl is RadioButton)
                PrzypnijPomocDoRadio((RadioButton)ctrl);
            if (ctrl is MaskedTextBox)
                PrzypnijPomocDoMaskedTekstBoxa((MaskedTextBox)ctrl);
            if (ctrl is CheckBox)
                PrzypnijPomocDoChecka((CheckBox)ctrl);
            if (ctrl is ToolStrip)
                PrzypnijPomocDoToolStripa((ToolStrip)ctrl);
            if (ctrl is TabControl)
                PrzypnijPomocDoTaba((TabControl)ctrl);
            if (ctrl is DataGridView)
                PrzypnijPomocDoGrida((DataGridView)ctrl);
            if (ctrl.GetType() == typeof(System.Windows.Forms.Button))
                PrzypnijPomocDoPrzycisku((Button)ctrl);
            if (ctrl.GetType() == typeof(System.Windows.Forms.TextBox))
                PrzypnijPomocDoTekstBoxa((TextBox)ctrl);
            if (ctrl is System.Windows.Forms.TabControl)
                PrzypnijPomocDoTaba((TabControl)ctrl);
            if (ctrl is System.Windows.Forms.DateTimePicker)
                PrzypnijPomocDoDateTime((DateTimePicker)ctrl);
            if (ctrl is System.Windows.Forms.ComboBox)
                PrzypnijPomocDoCombo((ComboBox)ctrl);
            if (ctrl is System.Windows.Forms.NumericUpDown)
                PrzypnijPomocDoNumeric((NumericUpDown)ctrl);
            if (ctrl is System.Windows.Forms.Label)
                PrzypnijPomocDoLabel((Label)ctrl);

            // Recursion runs after the type checks, so controls inside panels, group boxes, tab
            // pages and user controls are reached at any depth.
            PrzypnijPomoc(ctrl.Controls);
        }

        private void PrzypnijPomocDoRadio(RadioButton radioButton)
        {
            radioButton.MouseHover += new EventHandler(radioButton_MouseHover);
        }

        private void radioButton_MouseHover(object sender, EventArgs e)
        {
            string klucz = WyliczKlucz((Control)sender);
            WyswietlPomoc(klucz);
        }

        private void PrzypnijPomocDoMaskedTekstBoxa(MaskedTextBox maskedTextBox)
        {
            maskedTextBox.MouseHover += new EventHandler(maskedTextBox_MouseHover);
            // Hover, Enter and GotFocus all resolve to the same key, so keyboard and mouse both
            // show the entry.
            maskedTextBox.Enter += new EventHandler(maskedTextBox_Enter);
            maskedTextBox.GotFocus += new EventHandler(maskedTextBox_GotFocus);
        }

        private void maskedTextBox_GotFocus(object sender, EventArgs e)
        {
            string klucz = WyliczKlucz((Control)sender);
            WyswietlPomoc(klucz);
        }

        private void maskedTextBox_Enter(object sender, EventArgs e)
        {
            string klucz = WyliczKlucz((Control)sender);
            WyswietlPomoc(klucz);
        }

        private void maskedTextBox_MouseHover(object sender, EventArgs e)
        {
            string klucz = WyliczKlucz((Control)sender);
            WyswietlPomoc(klucz);
        }

        private void PrzypnijPomocDoChecka(CheckBox checkBox)
        {
            checkBox.MouseHover += new EventHandler(checkBox_MouseHover);
        }

        private void checkBox_MouseHover(object sender, EventArgs e)
        {
            string klucz = WyliczKlucz((Control)sender);
            WyswietlPomoc(klucz);
        }

        private void PrzypnijPomocDoToolStripa(ToolStrip toolStrip)
        {
            // ToolStrip items are not Controls, so the Controls recursion never reaches them. They
            // are hooked here, plus one level of ToolStripDropDownButton children. Deeper
            // sub-items and other drop-down item types get no handler.
            foreach (ToolStripItem item in toolStrip.Items)
            {
                item.MouseHover += new EventHandler(item_MouseHover);

                if (item is ToolStripDropDownButton)
                {
                    foreach (ToolStripItem childItem in ((ToolStripDropDownButton)item).DropDownItems)
                    {
                        childItem.MouseHover += new EventHandler(item_MouseHover);
                    }
                }
            }
        }

        void item_MouseHover(object sender, EventArgs e)
        {
            string klucz = WyliczKlucz((ToolStripItem)sender);
            WyswietlPomoc(klucz);
        }

        private string WyliczKlucz(ToolStripItem toolStripItem)
        {
            // An item inside a drop-down is keyed by its owning item and that item's strip's form.
            // Items in the overflow menu use their own strip instead. For example, "miPdf" under
            // "ddExport" on "FormMain" gives "miPdfddExportFormMain", while "btnSave" on
            // "toolMain" gives "btnSavetoolMainFormMain".
            if(toolStripItem.OwnerItem != null && !(toolStripItem.OwnerItem is ToolStripOverflowButton))
                return toolStripItem.Name + toolStripItem.OwnerItem.Name + toolStripItem.OwnerItem.Owner.FindForm().Name;
            return toolStripItem.Name + toolStripItem.Owner.Name + toolStripItem.Owner.FindForm().Name;
        }

        private void PrzypnijPomocDoNumeric(NumericUpDown numericUpDown)
        {
            // Focus is taken from the NumericUpDown itself. Hover is attached to its inner child
            // controls, whose keys use the child's name with the NumericUpDown as parent.
            numericUpDown.GotFocus += new EventHandler(numericUpDown_GotFocus);
            foreach (Control c in numericUpDown.Controls)
            {
                c.MouseHover += new EventHandler(ctrl_MouseHover);
            }
        }

        private void numericUpDown_GotFocus(object sender, EventArgs e)
        {
            string klucz = WyliczKlucz((Control)sender);
            WyswietlPomoc(klucz);
        }

        private void PrzypnijPomocDoLabel(Label label)
        {
            label.MouseHover += new EventHandler(ctrl_MouseHover);
            // Child controls of a label also get the hover handler, through the generic Control
            // key.
            foreach (Control c in label.Controls)
            {
                c.MouseHover += new EventHandler(ctrl_MouseHover);
            }
        }

        private void PrzypnijPomocDoKontrolki(Control ctrl)
        {
            ctrl.MouseHover += new EventHandler(ctrl_MouseHover);
        }

        private void ctrl_MouseHover(object sender, EventArgs e)
        {
            string klucz = WyliczKlucz((Control)sender);
            WyswietlPomoc(klucz);
        }

        private void PrzypnijPomocDoCombo(ComboBox comboBox)
        {
            comboBox.MouseHover += new EventHandler(comboBox_MouseHover);
            comboBox.GotFocus += new EventHandler(comboBox_GotFocus);
        }

        private void comboBox_GotFocus(object sender, EventArgs e)
        {
            string klucz = WyliczKlucz((Control)sender);
            WyswietlPomoc(klucz);
        }

        private void comboBox_MouseHover(object sender, EventArgs e)
        {
            string klucz = WyliczKlucz((Control)sender);
            WyswietlPomoc(klucz);
        }

        private void PrzypnijPomocDoDateTime(DateTimePicker dateTimePicker)
        {
            dateTimePicker.MouseHover += new EventHandler(dateTimePicker_MouseHover);
            dateTimePicker.GotFocus += new EventHandler(dateTimePicker_GotFocus);
            dateTimePicker.MouseDown += new MouseEventHandler(dateTimePicker_MouseDown);
        }

        private void dateTimePicker_MouseDown(object sender, MouseEventArgs e)
        {
            // The sender is cast to DateTimePicker, which picks the DateTimePicker overload. That
            // overload builds the same name, parent and form pattern as the Control one.
            string klucz = WyliczKlucz((DateTimePicker)sender);
            WyswietlPomoc(klucz);
        }

        private void dateTimePicker_GotFocus(object sender, EventArgs e)
        {
            string klucz = WyliczKlucz((DateTimePicker)sender);
            WyswietlPomoc(klucz);
        }

        private void dateTimePicker_MouseHover(object sender, EventArgs e)
        {
            string klucz = WyliczKlucz((DateTimePicker)sender);
            WyswietlPomoc(klucz);
        }

        private string WyliczKlucz(DateTimePicker dateTimePicker)
        {
            // There is no separator between parts. For example, "dtpFrom" in "groupDates" on
            // "FormReport" gives "dtpFromgroupDatesFormReport".
            return dateTimePicker.Name + dateTimePicker.Parent.Name + dateTimePicker.FindForm().Name;
        }

        private string WyliczKlucz(Control control)
        {
            // Parent and FindForm must both be non-null. A control that is detached, or not on a
            // form, throws NullReferenceException here.
            return control.Name + control.Parent.Name + control.FindForm().Name;
        }
        
        private void PrzypnijPomocDoTaba(TabControl tabControl)
        {
            tabControl.SelectedIndexChanged += new EventHandler(tabControl_SelectedIndexChanged);
            
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            string klucz = WyliczKlucz((TabControl)sender);
            WyswietlPomoc(klucz);
        }

        private string WyliczKlucz(TabControl tabControl)
        {
            // The selected index is part of the key, so each tab page has its own entry. For
            // example, "tabMain" in "panel1" on "FormX" with page 2 selected gives
            // "tabMainpanel12FormX". With no pages the index is -1.
            return tabControl.Name + tabControl.Parent.Name + tabControl.SelectedIndex.ToString() + tabControl.FindForm().Name;
        }
        
        private void PrzypnijPomocDoTekstBoxa(TextBox textBox)
        {
            textBox.MouseHover += new EventHandler(textBox_MouseHover);
        }

        private void textBox_MouseHover(object sender, EventArgs e)
        {
            string klucz = WyliczKlucz((TextBox)sender);
            WyswietlPomoc(klucz);
        }

        private string WyliczKlucz(TextBox textBox)
        {
            return textBox.Name + textBox.Parent.Name + textBox.FindForm().Name;
        }

        private void PrzypnijPomocDoPrzycisku(Button button)
        {
            button.MouseHover += new EventHandler(button_MouseHover);
        }

        private void button_MouseHover(object sender, EventArgs e)
        {
            string klucz = WyliczKlucz((Button)sender);
            WyswietlPomoc(klucz);
        }

        private string WyliczKlucz(Button button)
        {
            return button.Name + button.Parent.Name + button.FindForm().Name;
        }

        private void PrzypnijPomocDoGrida(DataGridView dataGridView)
        {
            // Grids respond only to mouse-down on cells, so each clicked column can get its own
            // entry.
            dataGridView.CellMouseDown += new DataGridViewCellMouseEventHandler(dataGridView_CellMouseDown);
        }

        private void dataGridView_MouseHover(object sender, EventArgs e)
        {
            string klucz = WyliczKlucz((DataGridView)sender);
            WyswietlPomoc(klucz);
        }

        private string WyliczKlucz(DataGridView dataGridView)
        {
            // Grid keys put an underscore after the grid name, unlike the other controls.
            return dataGridView.Name + "_" + dataGridView.Parent.Name + dataGridView.FindForm().Name;
        }

        private void dataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            string klucz = WyliczKlucz((DataGridView)sender, e);
            // An empty key marks a click on the row header, and no lookup is made.
            if (klucz != "")
            {
                WyswietlPomoc(klucz);
            }
        }
        #endregion

        #endregion

        void WyswietlPomoc(string klucz)
        {
            // The element found for the key is bound in Pomoc, whose text box shows its WARTOSC_2
            // property.
            CSlownikElement element = slownikPomoc.ELEM(klucz, true);
            formPomoc.PokazPomocEx(element);
        }

        private string WyliczKlucz(DataGridView dataGridView, DataGridViewCellMouseEventArgs e)
        {
            // Row-header clicks give ColumnIndex -1, which yields the empty key.
            if(e.ColumnIndex < 0)
                return "";
            string klucz = WyliczKlucz(dataGridView);
            // The column's DataPropertyName is appended unless the grid sits directly on a Panel
            // and is not a ResizableDatagridView. In that case the whole grid shares one key. For
            // example, "dgvOrders" on "tabPage1" of "FormOrders", clicked in column "Amount",
            // gives "dgvOrders_tabPage1FormOrdersAmount".
            if(!(dataGridView.Parent is Panel) 
                || dataGridView is ResizableDatagridView  )
            {
                DataGridViewColumn column = dataGridView.Columns[e.ColumnIndex];
                klucz += column.DataPropertyName;
            }
            return klucz;
        }

        private static string ProvideFileName(string file_name)
        {
            // Searches the HelpCfg folder beside the executing assembly's file. If that folder is
            // absent, GetFiles throws DirectoryNotFoundException.
            string executingAssemblyName = System.Reflection.Assembly.GetExecutingAssembly().Location;
            executingAssemblyName = Path.GetDirectoryName(executingAssemblyName);

            DirectoryInfo dif = new DirectoryInfo(executingAssemblyName + @"\HelpCfg");
            FileInfo[] tabAH = dif.GetFiles(file_name + ".xml");

            // The loop returns on its first pass, so this gives the first match's full path. An
            // empty string means no file_name.xml was found.
            foreach (FileInfo ah in tabAH)
            {
                return ah.FullName;
            }

            return "";
        }

    }
}
