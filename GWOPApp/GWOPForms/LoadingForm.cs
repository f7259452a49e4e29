/*
 * Shows a marquee progress dialog while a BackgroundWorker runs a reader function on the file off
 * the UI thread. When reading ends, RunWorkerCompleted applies the result to the wniosek on the
 * window's thread. Each Begin method picks a reader (.xls sheets or CSV) and a transfer step and
 * hands them to Rozpocznij, which stores them in fields for the worker handlers. Whether reading
 * or transfer fails, the Zalacznik2 screen is refreshed and this dialog closed before the error is
 * shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GWOPCtx;
using GWOPObj;
using GWOPImpExp.CSV;

namespace GWOPForms
{
    /// <summary>
    /// Okno postępu importu do załącznika 2. Plik jest czytany w tle; wczytane tabele trafiają do
    /// wniosku dopiero po odczycie, w wątku okna, po czym ekran załącznika 2 jest odświeżany.
    /// </summary>
    public class LoadingForm : Form
    {
        private CAppContext m_oAppCtx;
        private string m_strFileName;
        private Zalacznik2Form m_oForm;
        private ProgressBar progressBar1;
        private BackgroundWorker bwWczytaj;
        /// <summary>
        /// Set by Rozpocznij before the worker starts. The worker thread calls m_fWczytaj, and the
        /// completion handler calls m_aPrzenies.
        /// </summary>
        private Func<string, List<KeyValuePair<string, List<string[]>>>> m_fWczytaj;
        private Action<List<KeyValuePair<string, List<string[]>>>> m_aPrzenies;

        public LoadingForm(Form owner, CAppContext appCtx, string fileName)
        {
            m_oAppCtx = appCtx;
            m_strFileName = fileName;

            this.progressBar1 = new ProgressBar();
            this.progressBar1.Dock = DockStyle.Fill;
            this.progressBar1.Style = ProgressBarStyle.Marquee;
            this.bwWczytaj = new BackgroundWorker();
            this.bwWczytaj.DoWork += new DoWorkEventHandler(this.bwWczytaj_DoWork);
            this.bwWczytaj.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwWczytaj_RunWorkerCompleted);
            this.ClientSize = new Size(360, 30);
            this.Controls.Add(this.progressBar1);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Wczytywanie pliku...";
            this.Owner = owner;
        }

        /// <summary>
        /// Tabele 1-5 z pliku .xls: arkusze w kolejności CWniosek.Tabele_Zal2_1_5, pierwszy wiersz
        /// arkusza to nagłówek, kolumny w kolejności siatki (Lp, nazwa, Mr K/M/O, Mp K/M/O).
        /// </summary>
        public void BeginLoadingTable1To5(Zalacznik2Form form)
        {
            Rozpocznij(form, GWOP2Excel.Helper.WczytajArkusze, delegate(List<KeyValuePair<string, List<string[]>>> arkusze)
            {
                List<CZal2Pozycja>[] tabele = m_oAppCtx.Wniosek.Tabele_Zal2_1_5();
                // Pairs sheets with tables by position. Extra sheets are ignored, and tables
                // without a matching sheet keep their rows.
                for (int i = 0; i < tabele.Length && i < arkusze.Count; i++)
                {
                    tabele[i].Clear();
                    // Skips the header row. Example: a sheet with 4 rows gives GetRange(1, 3), and
                    // a sheet with only the header gives GetRange(1, 0), which is empty.
                    foreach (string[] w in arkusze[i].Value.GetRange(1, Math.Max(arkusze[i].Value.Count - 1, 0)))
                    {
                        string[] k = new string[8];
                        // Fits each row to 8 cells. A 5-cell row leaves k[5..7] null, and a
                        // 10-cell row drops its last two cells.
                        Array.Copy(w, k, Math.Min(w.Length, 8));
                        // String.Concat treats null as empty, so a row of blank or whitespace
                        // cells such as {"", " ", null} trims to length 0 and is skipped.
                        if (String.Concat(k).Trim().Length > 0)
                            tabele[i].Add(new CZal2Pozycja { Lp = k[0], Nazwa = k[1], Mr_K = k[2], Mr_M = k[3], Mr_O = k[4], Mp_K = k[5], Mp_M = k[6], Mp_O = k[7] });
                    }
                }
            });
        }

        public void BeginLoadingAttachement2FromCsv(Zalacznik2Form form)
        {
            Rozpocznij(form, CSVImportEksport.WczytajCsv, PrzeniesZalacznik2);
        }

        /// <summary>
        /// Załącznik 2 z pliku .xls: arkusze nazwane jak tabele pliku CSV (FLAGI, ZAL2_6, ...).
        /// </summary>
        public void BeginLoadingAttachement2(Zalacznik2Form form)
        {
            Rozpocznij(form, GWOP2Excel.Helper.WczytajArkusze, PrzeniesZalacznik2);
        }

        private void PrzeniesZalacznik2(List<KeyValuePair<string, List<string[]>>> tabele)
        {
            CSVImportEksport.ImportujZalacznik2(tabele, m_oAppCtx.Wniosek);
        }

        private void Rozpocznij(Zalacznik2Form form, Func<string, List<KeyValuePair<string, List<string[]>>>> wczytaj,
                                Action<List<KeyValuePair<string, List<string[]>>>> przenies)
        {
            m_oForm = form;
            m_fWczytaj = wczytaj;
            m_aPrzenies = przenies;
            bwWczytaj.RunWorkerAsync();
        }

        private void bwWczytaj_DoWork(object sender, DoWorkEventArgs e)
        {
            // An exception thrown by the reader is captured by BackgroundWorker into e.Error.
            e.Result = m_fWczytaj(m_strFileName);
        }

        private void bwWczytaj_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The transfer is attempted only without a worker error, because reading e.Result when
            // e.Error is set rethrows.
            Exception blad = e.Error;
            if (blad == null)
            {
                try
                {
                    m_aPrzenies((List<KeyValuePair<string, List<string[]>>>)e.Result);
                    m_oAppCtx.Wniosek.MODYFIKOWANO = true;
                }
                catch (Exception ex)
                {
                    blad = ex.InnerException ?? ex;
                }
            }

            // Runs after a failure too, because the transfer may already have cleared or partly
            // filled tables.
            m_oForm.RefreshTable1Data();
            m_oForm.RefreshTable7Data();
            m_oForm.RefreshTable8Data();
            m_oForm.SetTab6AndTab8();
            // The dialog closes before the error box, which is owned by the Zalacznik2 form.
            this.Close();

            if (blad != null)
                OMUtils.Utils.KomunikatBlad("Import", "Wystąpił błąd podczas wczytywania pliku " + m_strFileName + ": " + blad.Message, m_oForm);
        }
    }
}
