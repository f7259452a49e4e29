/*
 * Static operations on the application's request object (CWniosek) held in CAppContext. They load
 * and save it as XML, preview, print or export it as a protected PDF, pass KSI and indicator
 * import/export to KSIController, and import data from an application XML or zip file. Preview,
 * print and PDF export share one sequence: SprawdzWniosek sets STATUS_WYDRUKU from the validation
 * result, CRapFactory builds the report, and the wait cursor stays on until the work ends, whether
 * it succeeds or fails.
 */
using System;
using System.Collections.Generic;
using GWOPObj;
using System.Windows.Forms;
using GWOPCtx;

using GWPBaseObj;

using GWOPForms;
using MinoZa;
using CrystalDecisions.CrystalReports.Engine;
using System.IO;
using System.Diagnostics;
using PdfSharp.Pdf.IO;
using GWOPImpExp;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Security;
using OMErrorHelper;
using System.Data;

namespace GWOPApp
{
    public class COperacje
    {
        /// <summary>
        /// Wczytuje wniosek z pliku XML
        /// </summary>
        public static void OtworzWniosek(string FileName, CAppContext appCtx, Form mainForm)
        {

            try
            {

                // If OtworzZXML throws, appCtx.Wniosek keeps its previous value because the
                // assignment never runs; FILE_NAME records where the loaded request came from.
                appCtx.Wniosek = OBJHelper.OtworzZXML(FileName, true);
                appCtx.Wniosek.FILE_NAME = FileName;

                // The CError only carries a form type: its TypeForm, built from typeof(Projekt),
                // tells ShowRestore which form to bring up after loading.
                CError err = new CError("label7", "", "", typeof(Projekt));
                
                GWOPBaseForm.FormsUtils.ShowRestore(err.TypeForm, appCtx.htFormsDialogs, appCtx.MainFormReference, appCtx, err, null);
            }
            catch (Exception ex)
            {
                // Any failure in reading the file or showing the form is reported to the user here
                // and is not rethrown.
                OMUtils.Utils.KomunikatBlad("Generator wniosków o płatność", ex.Message, mainForm);
            }
        }

        /// <summary>
        /// Any failure shows a message box and returns null, so callers must test the result before
        /// using it.
        /// </summary>
        public static CWniosek OtworzWniosek(string filename)
        {
            try
            {
                return OBJHelper.OtworzZXML(filename, true);
            }
            catch
            {
                MessageBox.Show("Nie udało się wczytać wniosku o płatność", "Błąd wczytywania.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return null;
        }
        /// <summary>
        /// Zapisuje wniosek do pliku XML
        /// </summary>
        public static void ZapiszWniosek(string FileName, ref CAppContext appCtx, Boolean addSignature)
        {



            // addSignature is passed straight to the serializer, and the context is only read.
            OBJHelper.ZapiszDoXML(FileName, appCtx.Wniosek, addSignature);
        }

        public static void ZapiszWskaznikiPOKL(string fileName, ref CAppContext appCtx)
        {

        }

        internal static void PodglaWydruku(CWniosek cWniosek, Forms.GWOPMain gWOPMain)
        {
            // The check runs before the report is built, so the report comes from a request whose
            // STATUS_WYDRUKU already reflects it.
            SprawdzWniosek(ref cWniosek, gWOPMain.appCtx.Slowniki.DajSlownik("wskaznikiPOKL"));
            try
            {
                gWOPMain.Cursor = Cursors.WaitCursor;

                ReportClass report = GWOPRap.CRapFactory.PrzygotujWydruk(cWniosek);

                OMRapHelper.RaportForm raportForm = new OMRapHelper.RaportForm();

                raportForm.showForm(report, "Generator Wniosków Płatniczych dla Programu Operacyjnego Kapitał Ludzki - podgląd wniosku");

                gWOPMain.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The cursor is reset on both paths so that a failed build does not leave the wait
                // cursor on.
                gWOPMain.Cursor = Cursors.Default;
                
                MessageBox.Show(ex.Message);
            }
        }

        private static void SprawdzWniosek(ref CWniosek cWniosek, CSlownik wskaznikiPOKL)
        {
            List<CError> errors = new List<CError>();
            // Sprawdz receives the form type for each section and returns warnings; only how many
            // there are matters below.
            List<CError> errWarnings = CWniosek.Sprawdz(cWniosek, typeof(Beneficjent), typeof(Projekt),
                                                             typeof(Finanse), typeof(Harmonogram),
                                                             typeof(Informacje), typeof(Instytucje),
                                                             typeof(Zalaczniki), typeof(Zalacznik2Form),
                                                             ref errors);

            // With zero warnings the status is cleared to an empty string. With two warnings, or
            // any other nonzero count, it becomes STATUS_WYDRUKU_PROBNY.
            if (errWarnings.Count == 0)
            {
                cWniosek.STATUS_WYDRUKU = "";
                return;
            }

            cWniosek.STATUS_WYDRUKU = CWniosekBase.STATUS_WYDRUKU_PROBNY;

        }

        internal static void EksportDoPDF(String FileName, CWniosek cWniosek, Forms.GWOPMain gWOPMain)
        {
            SprawdzWniosek(ref cWniosek, gWOPMain.appCtx.Slowniki.DajSlownik("wskaznikiPOKL"));
            try
            {
                gWOPMain.Cursor = Cursors.WaitCursor;

                ReportClass report = GWOPRap.CRapFactory.PrzygotujWydruk(cWniosek);

                // The Crystal report is exported to an in-memory PDF and reopened with PdfSharp so
                // that security settings can be applied before saving.
                Stream memoryStream =OMRapHelper.RaportForm.Export2PDFStream(report);

                PdfDocument outputDocument = PdfReader.Open(memoryStream);

                // Protect
                PdfSecuritySettings securitySettings = outputDocument.SecuritySettings;

                securitySettings.OwnerPassword = "OWNER_PASSWORD";

                // Restrict some rights.
                securitySettings.PermitAnnotations = false;
                // Annotations, assembly, content extraction, form filling and modification are all
                // denied; the two print permissions are the only ones left on.
                securitySettings.PermitAssembleDocument = false;
                securitySettings.PermitExtractContent = false;
                securitySettings.PermitFormsFill = false;
                securitySettings.PermitFullQualityPrint = true;
                securitySettings.PermitModifyDocument = false;
                securitySettings.PermitPrint = true;
                
                outputDocument.Save(FileName);
                memoryStream.Close();
                report.Close();

                gWOPMain.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                gWOPMain.Cursor = Cursors.Default;
                OMUtils.Utils.KomunikatBlad("Błąd w czasie eksportu do PDF", ex.Message, gWOPMain);
                // Returning here means the open-file prompt appears only after a successful save.
                return;
            }

            try
            {
                DialogResult res = MessageBox.Show("Eksport zakończył się pomyślnie! Czy chcesz otworzyć teraz plik?", "Eksport zakończył się pomyślnie", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (res == DialogResult.Yes)
                {
                    // PrintPDF does not print: Process.Start on a file path hands it to the shell,
                    // which opens it with the program associated with PDF files.
                    PrintPDF(FileName);
                }
            }
            catch
            {
                // A failure to launch a viewer is reported on its own, because the export has
                // already succeeded by this point.
                OMUtils.Utils.KomunikatBlad("Błąd w czasie eksportu do PDF", "Nie można włączyć podglądu pliku PDF", gWOPMain);
            }
        }

        private static void PrintPDF(String tempfile)
        {
            Process.Start(tempfile);
        }

        internal static void Drukuj(CWniosek cWniosek, string printer_name, short copies, Forms.GWOPMain gWOPMain)
        {
            SprawdzWniosek(ref cWniosek, gWOPMain.appCtx.Slowniki.DajSlownik("wskaznikiPOKL"));
            try
            {
                gWOPMain.Cursor = Cursors.WaitCursor;

                ReportClass report = GWOPRap.CRapFactory.PrzygotujWydruk(cWniosek);

                // printer_name and copies go straight to the report helper, and the report is
                // closed once printing returns.
                OMRapHelper.RaportForm.Print(report, printer_name, copies);
                report.Close();

                gWOPMain.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                gWOPMain.Cursor = Cursors.Default;
                OMUtils.Utils.KomunikatBlad("Błąd w czasie wydruku", ex.Message, gWOPMain);
            }
        }

        internal static void EksportDoKSI(string fileName, CWniosek cWniosek, CSlowniki slowniki)
        {
            // This method and the three below pass their arguments to KSIController, and the bool
            // results come straight from it.
            KSIController.EksportDoKSI(fileName, cWniosek, slowniki);
        }

        internal static void EksportWskaznikiPOKL(string fileName, CWniosek cWniosek)
        {
            KSIController.EksportWskaznikowPOKL(fileName, cWniosek);
        }

        internal static bool ImportWskaznikiPOKL(string fileName, CWniosek cWniosek, DataTable dt)
        {
            return KSIController.ImportWskaznikPOKL(fileName, cWniosek, dt);
        }

        internal static bool ImportHistoriaWskaznikiPOKL(string fileName, CWniosek cWniosek, DataTable dt)
        {
            return KSIController.ImportHistoriiWskaznikowPOKL(fileName, cWniosek, dt);
        }

        /// <summary>
        /// Wczytuje wniosek aplikacyjny z pliku XML
        /// </summary>
        internal static void ImportWnioskuAplikacyjnego(string FileName, CAppContext appCtx)
        {

            try
            {

                // Accepts either an XML file or a zip; a null result is treated as a file that the
                // import cannot use.
                CWniosek wniosek = GWAImport.ImportWnioskuAplikacyjnegoXML_or_Zip(FileName);

                if (wniosek == null)
                {
                    throw new Exception("Błąd w czasie importu danych! " + Environment.NewLine + "Pradopodobnie wybrano plik który nie został utworzony w Generatorze Wniosków Aplikacyjnych.");
                }
                // The context's request is replaced only after the import succeeds, so a failed
                // import leaves the current request in place.
                appCtx.Wniosek = wniosek;

                CError err = new CError("label7", "", "", typeof(Projekt));
            
                GWOPBaseForm.FormsUtils.ShowRestore(err.TypeForm, appCtx.htFormsDialogs, appCtx.MainFormReference, appCtx, err);
            }
            catch (Exception ex)
            {
                // Every failure, including the null case thrown above, is rethrown as a new
                // Exception carrying the inner message and a hint. Unlike OtworzWniosek, this
                // method leaves reporting to the caller.
                throw new Exception("Błąd w czasie importu danych: " +  ex.Message + Environment.NewLine + "Pradopodobnie wybrano plik który nie został utworzony w Generatorze Wniosków Aplikacyjnych.");
            }
        }
    }
}
