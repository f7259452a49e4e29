/*
 * Event handlers and refresh methods for the attachment-2 form, all reading and writing the shared
 * application model appCtx.Wniosek. The table-8 "not applicable" checkbox enables or disables that
 * table's grids and buttons, stores the choice in the model, and then recolours the rows. Grid
 * DataError handlers turn binding exceptions into error messages. Button columns set a row's
 * target value to "not determined". The Excel and CSV imports check model flags, ask before
 * overwriting existing positions, and pass the chosen file to a LoadingForm. After changing the
 * model, each handler resets the matching binding source so the grids re-read it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using GWPBaseObj;
using GWOPObj;
using GWOPForms.Properties;
using OMUtils;
using WinFormsHelper;
using WinFormsHelper.Classes;

namespace GWOPForms
{
    public partial class Zalacznik2Form : GWOPBaseForm.BaseForm
    {
        #region Methods

        /// <summary>
        /// Checked disables both table-8 grids, the comment box and the add/delete buttons, stores
        /// true in Zal2_8_NieDotyczy and sets the tab icon to index 1. Unchecked reverses all of
        /// this and uses index 0. Enabled must be updated before SetColorValueForDg8 runs, because
        /// that method picks each row colour from the grid's current Enabled value.
        /// </summary>
        private void cbZal28NieDotyczy_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox ch = (CheckBox)sender;

            if (ch.Checked)
            {
                tp8.ImageIndex = 1;
                dgEfektywnoscZatrudnieniowa.Enabled = false;
                dg_8_WskaznikiUzytkownika.Enabled = false;
                tbKomentarzTab8.Enabled = false;

                appCtx.Wniosek.Zal2_8_NieDotyczy = true;

                btnWskaznikEfektywnosciAdd.Enabled = false;
                btnWskaznikEfektywnosciDelete.Enabled = false;
            }
            else
            {
                tp8.ImageIndex = 0; 
                dgEfektywnoscZatrudnieniowa.Enabled = true;
                dg_8_WskaznikiUzytkownika.Enabled = true;
                tbKomentarzTab8.Enabled = true;


                appCtx.Wniosek.Zal2_8_NieDotyczy = false;

                btnWskaznikEfektywnosciAdd.Enabled = true;
                btnWskaznikEfektywnosciDelete.Enabled = true;
            }

            SetColorValueForDg8();
        }

        /// <summary>
        /// Paints every existing row of both table-8 grids white when its grid is enabled and light
        /// grey when it is disabled. Rows added afterwards keep their default style until this
        /// method runs again.
        /// </summary>
        private void SetColorValueForDg8()
        {
            foreach (DataGridViewRow dgvr in dgEfektywnoscZatrudnieniowa.Rows)
            {
                if (dgEfektywnoscZatrudnieniowa.Enabled)
                {
                    dgvr.DefaultCellStyle.BackColor = Color.White;
                }
                else
                {
                    dgvr.DefaultCellStyle.BackColor = Color.LightGray;
                }
            }

            foreach (DataGridViewRow dgvr in dg_8_WskaznikiUzytkownika.Rows)
            {
                if (dg_8_WskaznikiUzytkownika.Enabled)
                {
                    dgvr.DefaultCellStyle.BackColor = Color.White;
                }
                else
                {
                    dgvr.DefaultCellStyle.BackColor = Color.LightGray;
                }
            }
        }

        /// <summary>
        /// Only an exception whose exact type is FormatException is treated as a format error;
        /// subclasses fall through to the else branch. A format error in columns 0 and 1 gives no
        /// message, while column 2 and above do.
        /// </summary>
        private void dgEfektywnoscZatrudnieniowa_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (e.Exception != null)
            {
                if (typeof(FormatException).Equals(e.Exception.GetType()))
                {
                    if (e.ColumnIndex >= 2)
                    {
                        Utils.KomunikatBlad("Błąd", "Nieprawidowy format wprowadzonej wartości. " + "Wciśnij ESC żeby anulować.", this);
                    }
                }
                else
                {
                    // A Row6Exception already marked Handled is ignored. Otherwise the text loses
                    // trailing dots before the ESC hint is added, so "Za duża wartość." becomes
                    // "Za duża wartość. Wciśnij ESC aby anulować.". Exceptions of any other type
                    // give no message here.
                    if (e.Exception is CWniosek.Row6Exception)
                    {
                        CWniosek.Row6Exception ee = (CWniosek.Row6Exception)e.Exception;

                        if (ee.Handled)
                        {
                            return;
                        }
                        else
                        {
                            Utils.KomunikatBlad("Błąd", ee.Message.TrimEnd('.') + ". Wciśnij ESC aby anulować.", this);
                        }
                    }
                }
            }
        }

        private void dgEfektywnoscZatrudnieniowa_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Clicks on headers report index -1 and are skipped.
        /// </summary>
        private void dgEfektywnoscZatrudnieniowa_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }

            if (dgEfektywnoscZatrudnieniowa.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
            {
                // The row comes from the binding source's Current item, not from e.RowIndex. This
                // relies on the clicked row already being current when the click is handled.
                CZal2_8Pozycja pozycja = (CZal2_8Pozycja)cPozycjeZal28BindingSource.Current;

                if (pozycja == null)
                {
                    return;
                }

                pozycja.UstawWartoscDocelowaNieokreslona();

                // The value changed inside the item, and the binding source does not notice that
                // by itself. ResetCurrentItem makes the grid redraw that row.
                cPozycjeZal28BindingSource.ResetCurrentItem();
            }
        }

        /// <summary>
        /// Same button-column logic as the table-8 grid above, applied to the user-defined
        /// indicators grid and its own binding source.
        /// </summary>
        private void dg_8_WskaznikiUzytkownika_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }

            if (dg_8_WskaznikiUzytkownika.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
            {
                CZal2_8Pozycja pozycja = (CZal2_8Pozycja)cPozycjeUzytkownikaZal28BindingSource.Current;

                if (pozycja == null)
                {
                    return;
                }

                pozycja.UstawWartoscDocelowaNieokreslona();

                cPozycjeUzytkownikaZal28BindingSource.ResetCurrentItem();
            }
        }

        private void btnWskaznikEfektywnosciAdd_Click(object sender, EventArgs e)
        {
            // The new position is added in the model, so the binding source must be reset to show
            // it. The argument false means the columns are unchanged and only the data is re-read.
            appCtx.Wniosek.Zal2_8_Uzytkownika_Dodaj();

            cPozycjeUzytkownikaZal28BindingSource.ResetBindings(false);
        }

        private void btnWskaznikEfektywnosciDelete_Click(object sender, EventArgs e)
        {
            // Nothing happens when no row is selected. The position removed is the binding
            // source's Current item.
            if (dg_8_WskaznikiUzytkownika.SelectedRows.Count > 0)
            {
                CZal2_8Pozycja pozycja = (CZal2_8Pozycja)cPozycjeUzytkownikaZal28BindingSource.Current;

                appCtx.Wniosek.Zal2_8_Uzytkownika_Usuń(pozycja);

                cPozycjeUzytkownikaZal28BindingSource.ResetBindings(false);
            }
        }

        /// <summary>
        /// DataError handler taken from the sender, so it can serve more than one grid.
        /// </summary>
        private void dg_7_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            DataGridViewCell cop = ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex];

            // ToString includes the exception type, message and stack trace. Any exception whose
            // text contains the NIE_DOTYCZY marker is cancelled with no message.
            if (e.Exception != null && e.Exception.ToString().Contains(CZal2_6Pozycja.NIE_DOTYCZY))
            {
                e.Cancel = true;

                return;
            }

            // Known exceptions are rethrown inside this try so that one catch block builds every
            // message. A handled Row6Exception returns silently with Cancel already set.
            try
            {
                e.Cancel = true;
                if (e.Exception != null)
                {
                    if (e.Exception is CWniosek.Row6Exception)
                    {
                        CWniosek.Row6Exception ee = (CWniosek.Row6Exception)e.Exception;
                        if (ee.Handled)
                        {
                            return;
                        }
                        else
                        {
                            throw ee;
                        }
                    }
                    else
                    {
                        throw e.Exception;
                    }
                }
            }
            catch (Exception ex)
            {
                // Division by zero gets a fixed message. Other errors show their own message with
                // trailing dots trimmed. Messages are owned by ParentForm, not by this form.
                if (ex is DivideByZeroException)
                {
                    Utils.KomunikatBlad("Błąd", "Próba dzielenia przez zero. Wciśnij ESC aby anulować.", this.ParentForm);
                }
                else
                {
                    Utils.KomunikatBlad("Błąd", ex.Message.TrimEnd('.') + ". Wciśnij ESC aby anulować.", this.ParentForm);
                }
                e.Cancel = true;
            }
        }

        private void lnkTabela7Window_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The dialog is modal and disposed by using. Table 7 is reloaded only when the dialog
            // closes with OK.
            using (WskaznikiTabela7 frm = new WskaznikiTabela7(appCtx))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    ctrlTabela7.RefreshData();
                }
            }
        }

        /// <summary>
        /// These three Leave handlers clear their grid's selection, so no highlighted cells remain
        /// once focus moves to another control.
        /// </summary>
        private void dg_1B_TOP_Leave(object sender, EventArgs e)
        {
            dg_1B_TOP.ClearSelection();
        }

        private void dg_1B_BOTTOM_LEFT_Leave(object sender, EventArgs e)
        {
            dg_1B_BOTTOM_LEFT.ClearSelection();
        }

        private void dg_1B_BOTTOM_RIGHT_Leave(object sender, EventArgs e)
        {
            dg_1B_BOTTOM_RIGHT.ClearSelection();
        }

        /// <summary>
        /// Unlike the other two imports, this one checks only the attachment flag, not the
        /// project's priority and action.
        /// </summary>
        private void btn1To5FromExcel_Click(object sender, EventArgs e)
        {
            if (!appCtx.Wniosek.FLAGA_ZALACZNIK2)
            {
                MessageBox.Show("Załącznik nr 2 został wyłączony. Brak możliwości importu!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                return;
            }

            OpenFileDialog ofd = new OpenFileDialog();

            ofd.InitialDirectory = Const.DefaultPath;
            ofd.Filter = "Pliki Excela (*.xls)|*.xls|Wszystkie (*.*)|*.*";

            if (ofd.ShowDialog(this) == DialogResult.OK)
            {
                string fileName = ofd.FileName;

                // The user is asked only when positions already exist; with none the import runs
                // without asking.
                DialogResult dr = DialogResult.Yes;
                // dr starts as Yes, so a No answer is the only thing that stops the import.
                if (appCtx.Wniosek.SprawdzCzyIsniejaPozycjeZestawieniaDokumentow())
                {
                    dr = MessageBox.Show("Na zestawieniu dokumentów znajdują się już pozycje. Zostaną one nadpisane. Kontynuować?",
                    "Import z Excela", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }

                if (dr != DialogResult.No)
                {
                    // The form is shown without blocking, so loading continues in LoadingForm
                    // after this handler returns. This form is passed in so LoadingForm can refer
                    // back to it.
                    LoadingForm loader = new LoadingForm(this, appCtx, fileName);
                    loader.BeginLoadingTable1To5(this);
                    loader.Show();
                }
            }
        }

        private void btnFromCsv_Click(object sender, EventArgs e)
        {
            if (!appCtx.Wniosek.FLAGA_ZALACZNIK2)
            {
                MessageBox.Show("Załącznik nr 2 został wyłączony. Brak możliwości importu!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                return;
            }

            // Both PROJEKT_DZIALANIE and PROJEKT_PRIORYTET must be non-empty before a CSV import
            // starts.
            if (appCtx.Wniosek.PROJEKT_DZIALANIE.Length == 0 ||
                    appCtx.Wniosek.PROJEKT_PRIORYTET.Length == 0)
            {
                MessageBox.Show("Projekt nie ma ustawionych wartości: Priorytet i Działanie!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                return;
            }

            OpenFileDialog ofd = new OpenFileDialog();

            ofd.InitialDirectory = Const.DefaultPath;
            ofd.Filter = "Pliki CSV (*.csv)|*.csv|Wszystkie (*.*)|*.*";

            if (ofd.ShowDialog(this) == DialogResult.OK)
            {
                string fileName = ofd.FileName;

                DialogResult dr = DialogResult.Yes;
                if (appCtx.Wniosek.SprawdzCzyIsniejaPozycjeZestawieniaDokumentow())
                {
                    dr = MessageBox.Show("Na zestawieniu dokumentów znajdują się już pozycje. Zostaną one nadpisane. Kontynuować?",
                    "Import z CSV", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }

                if (dr != DialogResult.No)
                {
                    LoadingForm loader = new LoadingForm(this, appCtx, fileName);
                    loader.BeginLoadingAttachement2FromCsv(this);
                    loader.Show();
                }
            }
        }

        /// <summary>
        /// Export checks only the project's priority and action, not the attachment flag. It runs
        /// synchronously on the UI thread.
        /// </summary>
        private void btnCsv_Click(object sender, EventArgs e)
        {
            if (appCtx.Wniosek.PROJEKT_DZIALANIE.Length == 0 ||
                    appCtx.Wniosek.PROJEKT_PRIORYTET.Length == 0)
            {
                MessageBox.Show("Projekt nie ma ustawionych wartości: Priorytet i Działanie!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                return;
            }

            SaveFileDialog sfd = new SaveFileDialog();

            sfd.InitialDirectory = Const.DefaultPath;
            sfd.Filter = "Pliki CSV (*.csv)|*.csv|Wszystkie (*.*)|*.*";

            if (sfd.ShowDialog(this) == DialogResult.OK)
            {
                string fileName = sfd.FileName;

                try
                {
                    // The wait cursor is set inside try, so finally always restores it, even when
                    // the export or opening the file throws.
                    this.Cursor = Cursors.WaitCursor;
                    GWOPImpExp.CSV.CSVImportEksport.ExportAttachement2ToCsv(fileName, appCtx.Wniosek);

                    // The offer to open the file appears only if the export returned normally. An
                    // error while opening it is also caught and reported as an export error.
                    if (MessageBox.Show("Eksport zakończył się pomyślnie! Czy chcesz otworzyć teraz plik ?",
                        "Informacja", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        GWOP2Excel.Helper.OtworzDokument(fileName);
                    }
                }
                catch (Exception ex)
                {
                    Utils.KomunikatBlad("Eksport do CSV", "Wystąpił błąd podczas eksportu do pliku CSV: " + ex.Message, this);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Full attachment import from Excel. It applies the same attachment-flag and project
        /// checks as the CSV import before asking about overwriting existing positions.
        /// </summary>
        private void btnFromExcel_Click(object sender, EventArgs e)
        {
            if (!appCtx.Wniosek.FLAGA_ZALACZNIK2)
            {
                MessageBox.Show("Załącznik nr 2 został wyłączony. Brak możliwości importu!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                return;
            }

            if (appCtx.Wniosek.PROJEKT_DZIALANIE.Length == 0 ||
                        appCtx.Wniosek.PROJEKT_PRIORYTET.Length == 0)
            {
                MessageBox.Show("Projekt nie ma ustawionych wartości: Priorytet i Działanie!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                return;
            }

            OpenFileDialog ofd = new OpenFileDialog();

            ofd.InitialDirectory = Const.DefaultPath;
            ofd.Filter = "Pliki Excela (*.xls)|*.xls|Wszystkie (*.*)|*.*";

            if (ofd.ShowDialog(this) == DialogResult.OK)
            {
                string fileName = ofd.FileName;

                DialogResult dr = DialogResult.Yes;
                if (appCtx.Wniosek.SprawdzCzyIsniejaPozycjeZestawieniaDokumentow())
                {
                    dr = MessageBox.Show("Na zestawieniu dokumentów znajdują się już pozycje. Zostaną one nadpisane. Kontynuować?",
                    "Import z Excela", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }

                if (dr != DialogResult.No)
                {
                    LoadingForm loader = new LoadingForm(this, appCtx, fileName);
                    loader.BeginLoadingAttachement2(this);
                    loader.Show();
                }
            }
        }

        /// <summary>
        /// A tooltip is set only for button columns whose name starts with "UzupelnijWD".
        /// Row-header cells (index -1) and all other columns keep their default tooltip.
        /// </summary>
        private void dgEfektywnoscZatrudnieniowa_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if (e.ColumnIndex == -1)
            {
                return;
            }
            else
            {
                if (!(dgEfektywnoscZatrudnieniowa.Columns[e.ColumnIndex] is DataGridViewButtonColumn))
                {
                    return;
                }
                else
                {
                    if (dgEfektywnoscZatrudnieniowa.Columns[e.ColumnIndex].Name.StartsWith("UzupelnijWD"))
                    {
                        e.ToolTipText = "Wstaw automatycznie wartość \"Nie określono\" w kolumnie 3";
                    }
                }
            }
        }

        /// <summary>
        /// Lets other code make the user-indicator grid of table 8 re-read the model after changing
        /// it.
        /// </summary>
        public void RefreshTable8Data()
        {
            cPozycjeUzytkownikaZal28BindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Reloads the table-7 control's data first and then its lower table-6 grid.
        /// </summary>
        public void RefreshTable7Data()
        {
            ctrlTabela7.RefreshData();
            ctrlTabela7.ReloadDg6Bottom();
        }

        /// <summary>
        /// Makes controls bound through cZalacznik2BindingSource re-read the attachment-2 object.
        /// </summary>
        public void RefreshTable1Data()
        {
            cZalacznik2BindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Copies the model flags into the two checkboxes: cbNieDotyczy gets Zal2_Dostepne_7
        /// directly and cbZal28NieDotyczy gets Zal2_8_NieDotyczy. Setting Checked raises
        /// CheckedChanged only when the value actually changes. Refresh then redraws the tab
        /// control so tab images are repainted.
        /// </summary>
        public void SetTab6AndTab8()
        {
            //Tabela 7
            if (appCtx.Wniosek.Zal2_Dostepne_7)
            {
                cbNieDotyczy.Checked = true;
            }
            else
            {
                cbNieDotyczy.Checked = false;
            }

            //Tabela 8
            if (appCtx.Wniosek.Zal2_8_NieDotyczy == false)
            {
                cbZal28NieDotyczy.Checked = false;
            }
            else
            {
                cbZal28NieDotyczy.Checked = true;
            }

            oM_TabControl1.Refresh();
        }

        #endregion

        /// <summary>
        /// Disposes the components container only during an explicit dispose (disposing true) and
        /// always passes the call on to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
