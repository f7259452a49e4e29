/*
 * Connects the main MDI window's menu and toolbar to operations on the current wniosek held in the
 * shared CAppContext. Most file commands first call WybierzPlik, which returns null when the
 * dialog is cancelled, so each handler stops there. Otherwise the handler passes the path and
 * appCtx.Wniosek to COperacje. Errors from saving, imports, help and the KSI and POKL exports are
 * caught and shown in an error box instead of propagating. The constructor registers DajPrzycisk
 * in the context so that any code holding the context can reach this window's toolbar buttons.
 */
using System;
using System.Configuration;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using GWOPBaseForm;
using GWOPCtx;
using GWOPForms;
using MinoZa;

namespace GWOPApp.Forms
{
    /// <summary>
    /// Okno główne: menu i pasek narzędzi wywołują operacje na wniosku (COperacje) i otwierają
    /// okna wniosku w sobie (MDI).
    /// </summary>
    public partial class GWOPMain : BaseForm
    {
        /// <summary>
        /// Caption for the error and information boxes that several handlers show.
        /// </summary>
        private const string TYTUL = "Generator wniosków o płatność";
        /// <summary>
        /// Shared by Open and all three save commands; the second filter entry lets the user pick a
        /// file with any extension.
        /// </summary>
        private const string FILTR_WNIOSKU = "Wniosek o płatność (*.xml)|*.xml|Wszystkie (*.*)|*.*";

        public GWOPMain(CAppContext ctx) : base(ctx, true)
        {
            InitializeComponent();
            // Set after InitializeComponent has run: DajPrzycisk hands out the button fields as
            // they are at call time, and before that point they are still null.
            appCtx.GetButton = DajPrzycisk;
        }

        /// <summary>
        /// Przycisk paska odpowiadający oknu danego typu; null dla okien bez przycisku.
        /// </summary>
        private ToolStripButton DajPrzycisk(Type formType)
        {
            // Matches the exact type only, so a subclass of Projekt or Zalacznik2Form gets null,
            // as does any other form type.
            if (formType == typeof(Projekt))
                return tsbProjekt;
            if (formType == typeof(Zalacznik2Form))
                return tsbZalacznik2;
            return null;
        }

        /// <summary>
        /// Each file dialog opens in Const.DefaultPath with the given filter. Cancelling or closing
        /// it returns null, and every caller treats null as "do nothing".
        /// </summary>
        private string WybierzPlik(FileDialog dialog, string filtr)
        {
            dialog.Filter = filtr;
            dialog.InitialDirectory = Const.DefaultPath;
            return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : null;
        }

        private void miOtworz_Click(object sender, EventArgs e)
        {
            string plik = WybierzPlik(new OpenFileDialog(), FILTR_WNIOSKU);
            if (plik != null)
                COperacje.OtworzWniosek(plik, appCtx, this);
        }

        /// <summary>
        /// The wniosek takes the new file name and loses its modified flag only after ZapiszWniosek
        /// returns. If the call throws, both stay unchanged and the error is shown, so a failed
        /// Save As does not change the path used by later plain saves.
        /// </summary>
        private void Zapisz(string plik, bool sumaKontrolna)
        {
            try
            {
                // The ref argument receives a local copy of the reference, so if ZapiszWniosek
                // assigns another context to it, the appCtx field is not replaced.
                CAppContext ctx = appCtx;
                COperacje.ZapiszWniosek(plik, ref ctx, sumaKontrolna);
                appCtx.Wniosek.FILE_NAME = plik;
                appCtx.Wniosek.MODYFIKOWANO = false;
            }
            catch (Exception ex)
            {
                OMUtils.Utils.KomunikatBlad(TYTUL, ex.Message, this);
            }
        }

        private void miZapisz_Click(object sender, EventArgs e)
        {
            // Plain Save reuses the stored path. Only an empty FILE_NAME opens the save dialog,
            // and cancelling it leaves plik null, so nothing is written.
            string plik = appCtx.Wniosek.FILE_NAME;
            if (plik == "")
                plik = WybierzPlik(new SaveFileDialog(), FILTR_WNIOSKU);
            if (plik != null)
                Zapisz(plik, false);
        }

        private void miZapiszJako_Click(object sender, EventArgs e)
        {
            string plik = WybierzPlik(new SaveFileDialog(), FILTR_WNIOSKU);
            if (plik != null)
                Zapisz(plik, false);
        }

        private void miZapiszZSuma_Click(object sender, EventArgs e)
        {
            // Same flow as Save As, except that true is passed for sumaKontrolna.
            string plik = WybierzPlik(new SaveFileDialog(), FILTR_WNIOSKU);
            if (plik != null)
                Zapisz(plik, true);
        }

        private void miImportGWA_Click(object sender, EventArgs e)
        {
            // The import dialog accepts .xml and .zip files. Errors from the import are shown in
            // an error box and not rethrown.
            string plik = WybierzPlik(new OpenFileDialog(), "Wniosek aplikacyjny (*.xml;*.zip)|*.xml;*.zip|Wszystkie (*.*)|*.*");
            if (plik == null)
                return;
            try
            {
                COperacje.ImportWnioskuAplikacyjnego(plik, appCtx);
            }
            catch (Exception ex)
            {
                OMUtils.Utils.KomunikatBlad(TYTUL, ex.Message, this);
            }
        }

        private void miPodglad_Click(object sender, EventArgs e)
        {
            COperacje.PodglaWydruku(appCtx.Wniosek, this);
        }

        private void miPDF_Click(object sender, EventArgs e)
        {
            string plik = WybierzPlik(new SaveFileDialog(), "Dokument PDF (*.pdf)|*.pdf");
            if (plik != null)
                COperacje.EksportDoPDF(plik, appCtx.Wniosek, this);
        }

        private void miDrukuj_Click(object sender, EventArgs e)
        {
            PrintDialog dialog = new PrintDialog();
            // A new PrinterSettings makes the dialog start from the default printer. Only the
            // chosen printer name and the number of copies are passed on to Drukuj.
            dialog.PrinterSettings = new PrinterSettings();
            if (dialog.ShowDialog(this) == DialogResult.OK)
                COperacje.Drukuj(appCtx.Wniosek, dialog.PrinterSettings.PrinterName, dialog.PrinterSettings.Copies, this);
        }

        private void miKSI_Click(object sender, EventArgs e)
        {
            string plik = WybierzPlik(new SaveFileDialog(), "Plik KSI (*.xml)|*.xml");
            if (plik == null)
                return;
            try
            {
                // The success box appears only if EksportDoKSI returns without throwing; the
                // export receives the dictionaries along with the wniosek.
                COperacje.EksportDoKSI(plik, appCtx.Wniosek, appCtx.Slowniki);
                MessageBox.Show(this, "Eksport zakończył się pomyślnie!", TYTUL, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                OMUtils.Utils.KomunikatBlad("Błąd w czasie eksportu do KSI", ex.Message, this);
            }
        }

        private void miEksportPOKL_Click(object sender, EventArgs e)
        {
            string plik = WybierzPlik(new SaveFileDialog(), "Wskaźniki POKL (*.xml)|*.xml");
            if (plik == null)
                return;
            try
            {
                COperacje.EksportWskaznikiPOKL(plik, appCtx.Wniosek);
            }
            catch (Exception ex)
            {
                OMUtils.Utils.KomunikatBlad("Eksport wskaźników POKL", ex.Message, this);
            }
        }

        /// <summary>
        /// Wskaźniki POKL działania wybranego w projekcie.
        /// </summary>
        private DataTable WskaznikiDzialania()
        {
            // Finds the element that matches the project's stored PROJEKT_DZIALANIE text in the
            // dzialania dictionary, then filters the wskaznikiPOKL dictionary by that element. The
            // caller treats a null table as a project without a działanie.
            CSlownikElement dzialanie = appCtx.Slowniki.DajSlownik("dzialania").ELEM(appCtx.Wniosek.PROJEKT_DZIALANIE, false);
            return CDictionariesUtils.FiltrujWskazniki(dzialanie, appCtx.Slowniki.DajSlownik("wskaznikiPOKL"));
        }

        /// <summary>
        /// Shared by the indicator import and the indicator-history import. Every failure ends in
        /// the same error box: no działanie, a file without matching indicators, or an exception
        /// from COperacje.
        /// </summary>
        private void ImportPOKL(bool historia)
        {
            string plik = WybierzPlik(new OpenFileDialog(), "Wskaźniki POKL (*.xml)|*.xml|Wszystkie (*.*)|*.*");
            if (plik == null)
                return;
            try
            {
                DataTable dt = WskaznikiDzialania();
                if (dt == null)
                    throw new Exception("Projekt nie ma ustawionego działania!");
                // Both importers return false when the file held none of the działanie's
                // indicators. That result is turned into an exception so that it reaches the same
                // catch as the other failures.
                bool wczytano = historia ? COperacje.ImportHistoriaWskaznikiPOKL(plik, appCtx.Wniosek, dt)
                                         : COperacje.ImportWskaznikiPOKL(plik, appCtx.Wniosek, dt);
                if (!wczytano)
                    throw new Exception("Plik nie zawiera wskaźników działania wybranego w projekcie.");
                // Reached only after a successful import.
                FormsUtils.ShowRestore(appCtx.htFormsDialogs, this, appCtx);
            }
            catch (Exception ex)
            {
                OMUtils.Utils.KomunikatBlad("Import wskaźników POKL", ex.Message, this);
            }
        }

        private void miImportPOKL_Click(object sender, EventArgs e)
        {
            ImportPOKL(false);
        }

        private void miImportHistoriiPOKL_Click(object sender, EventArgs e)
        {
            ImportPOKL(true);
        }

        private void miProjekt_Click(object sender, EventArgs e)
        {
            // The menu item and the toolbar button share this handler, so both open the form
            // through ShowRestore with the context's table of open windows.
            FormsUtils.ShowRestore(typeof(Projekt), appCtx.htFormsDialogs, this, appCtx);
        }

        private void miZalacznik2_Click(object sender, EventArgs e)
        {
            FormsUtils.ShowRestore(typeof(Zalacznik2Form), appCtx.htFormsDialogs, this, appCtx);
        }

        private void miOknoPomocy_Click(object sender, EventArgs e)
        {
            formPomoc.Show();
        }

        private void miSpisTresci_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the help index path from CHelp.DajIndeks with the system's default
                // program; any exception, such as a missing file, ends in the error box.
                GWOP2Excel.Helper.OtworzDokument(LorlaFen.CHelp.DajIndeks());
            }
            catch (Exception ex)
            {
                OMUtils.Utils.KomunikatBlad("Pomoc", ex.Message, this);
            }
        }

        private void miAktualizacje_Click(object sender, EventArgs e)
        {
            Updates.Update update = new Updates.Update();
            // The service address comes from the UpdatesServiceUrl app setting. If no new version
            // is found, the user only gets an information box.
            update.Init(ConfigurationManager.AppSettings["UpdatesServiceUrl"]);
            if (!update.IsNewUpdateApp())
            {
                MessageBox.Show(this, "Brak nowych aktualizacji.", "Aktualizacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // UpdateApp runs only when the user answers Yes.
            if (MessageBox.Show(this, "Dostępna jest nowa wersja programu. Czy zainstalować ją teraz?", "Aktualizacja",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                update.UpdateApp();
        }

        private void miZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
