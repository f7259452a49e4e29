/*
 * Builds a GWOPMain around a sample application read from test data, runs preview, PDF export and
 * printing through COperacje, and checks the text or files they produce. Uruchom stores the loaded
 * application in the static m_oWniosek, which each test's lambda reads. It also keeps a timer
 * answering modal dialogs while the task runs. SprawdzTekst holds the fragments that every output
 * must contain.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GWOPCtx;
using GWOPObj;
using OMRapHelper;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace GWOPApp.Tests
{
    /// <summary>
    /// Podgląd wydruku, eksport do PDF i wydruk wniosku z dwoma wierszami tabeli 7 (z pustą komórką,
    /// więc niepełnego: wydruk próbny), uruchamiane przez COperacje jak z głównego okna.
    /// </summary>
    public class RaportTests
    {
        private static CWniosek m_oWniosek;

        /// <summary>
        /// Uruchamia zadanie na głównym oknie z otwartym wnioskiem; okna modalne (pytanie po
        /// eksporcie, komunikaty błędów) zamyka zegar, aby test nie stanął.
        /// </summary>
        private static void Uruchom(Action<Forms.GWOPMain> zadanie)
        {
            // The data file is found relative to the test assembly's location, three folders up.
            m_oWniosek = COperacje.OtworzWniosek(Path.Combine(Path.GetDirectoryName(new Uri(typeof(RaportTests).Assembly.CodeBase).LocalPath), "../../../Dane/wniosek.xml"));
            m_oWniosek.Pozycje_Zal2_6[0].Mr_K_Gui = "";
            using (Forms.GWOPMain main = new Forms.GWOPMain(new CAppContext { Slowniki = new MinoZa.CSlowniki(), Wniosek = m_oWniosek }))
            using (Timer timer = new Timer { Interval = 200 })
            {
                // Every modal form gets No, which ends its dialog loop so the called operation can
                // return.
                timer.Tick += delegate { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.DialogResult = DialogResult.No; };
                timer.Start();
                zadanie(main);
            }
        }

        private static void SprawdzTekst(string tekst)
        {
            // Each fragment must appear somewhere in the extracted text; their order is not
            // checked.
            foreach (string wartosc in new[] { "wydruk próbny", "Priorytet VI Rynek pracy otwarty dla wszystkich", "6.1 Poprawa dostępu do zatrudnienia", "Liczba osób, które zakończyły udział", "Odsetek osób, które prowadzą", "80%", "Osoby niepełnosprawne", "Nie określono" })
                Assert.Contains(wartosc, tekst);
        }

        [Fact]
        public void PodgladWydrukuPokazujeDaneWniosku()
        {
            Uruchom(main => COperacje.PodglaWydruku(m_oWniosek, main));
            // Last takes the most recently opened RaportForm.
            RaportForm form = Application.OpenForms.OfType<RaportForm>().Last();
            SprawdzTekst(form.Controls[0].Controls[0].Text);
            form.Close();
        }

        [Fact]
        public void EksportDoPDFChronionyHaslemWlasciciela()
        {
            string plik = Path.Combine(Path.GetTempPath(), "raport_" + Guid.NewGuid() + ".pdf");
            Uruchom(main => COperacje.EksportDoPDF(plik, m_oWniosek, main));
            // Opening in Modify mode without the owner password must fail, which shows the file is
            // protected.
            Assert.Throws<PdfReaderException>(() => PdfReader.Open(plik, PdfDocumentOpenMode.Modify));
            using (PdfDocument doc = PdfReader.Open(plik, "OWNER_PASSWORD", PdfDocumentOpenMode.Modify))
                Assert.False(doc.SecuritySettings.PermitModifyDocument);
            Process p = Process.Start(new ProcessStartInfo("pdftotext", "-opw OWNER_PASSWORD \"" + plik + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            // The output is read to the end before WaitForExit, so pdftotext cannot block on a
            // full pipe.
            string tekst = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            SprawdzTekst(tekst);
            File.Delete(plik);
        }

        [Fact]
        public void DrukujDwieKopieNaWskazanejDrukarce()
        {
            // The Guid keeps the printer name unique per run. The test expects each copy sent to
            // it to land as a PDF in a temp folder of the same name.
            string drukarka = "Drukarka testowa " + Guid.NewGuid();
            Uruchom(main => COperacje.Drukuj(m_oWniosek, drukarka, 2, main));
            string folder = Path.Combine(Path.GetTempPath(), drukarka);
            string[] kopie = Directory.GetFiles(folder, "*.pdf");
            Assert.Equal(2, kopie.Length);
            foreach (string kopia in kopie)
                Assert.True(PdfReader.Open(kopia, PdfDocumentOpenMode.Import).PageCount > 0);
            Directory.Delete(folder, true);
        }
    }
}
