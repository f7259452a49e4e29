// Stand-in for the Crystal Reports runtime (a report renderer that can't be had here): a plain
// renderer that lays the report's own data (its DataSet) out as text, gives a real PDF of that
// text (PDFsharp), shows the text in the viewer, and "prints" by writing the PDF, once per copy,
// into a folder named after the printer under the temp folder.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace CrystalDecisions.Shared
{
    public enum ExportFormatType { PortableDocFormat }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    using CrystalDecisions.Shared;

    public class PrintOptions
    {
        public string PrinterName { get; set; }
    }

    /// <summary>
    /// Raport: dane (DataSet) rozłożone jako tekst, eksport do PDF i wydruk.
    /// </summary>
    public class ReportClass
    {
        /// <summary>
        /// Czcionka o stałej szerokości, z której składany jest PDF (pakiet fonts-dejavu-core).
        /// </summary>
        private const string PLIK_CZCIONKI = "/usr/share/fonts/truetype/dejavu/DejaVuSansMono.ttf";
        private const string KROJ = "DejaVu Sans Mono";
        private const double CZCIONKA_MIN = 5, CZCIONKA_MAX = 9, MARGINES = 36;

        private DataSet m_dsDane = new DataSet();
        private PrintOptions m_oPrintOptions = new PrintOptions();

        static ReportClass()
        {
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new CCzcionka();
        }

        public PrintOptions PrintOptions { get { return m_oPrintOptions; } }

        /// <summary>
        /// Ustawia dane raportu: nazwa DataSet to tytuł, każda tabela to nagłówek, kolumny i wiersze.
        /// </summary>
        public void SetDataSource(DataSet dataSet)
        {
            m_dsDane = dataSet;
        }

        /// <summary>
        /// Zamyka raport: zwalnia jego dane.
        /// </summary>
        public void Close()
        {
            m_dsDane.Dispose();
            m_dsDane = new DataSet();
        }

        /// <summary>
        /// Wiersze tekstu raportu: tytuł, potem każda tabela jako siatka wyrównanych kolumn.
        /// </summary>
        internal List<string> DajWiersze()
        {
            List<string> wiersze = new List<string>();
            wiersze.Add(m_dsDane.DataSetName);
            foreach (DataTable dt in m_dsDane.Tables)
            {
                wiersze.Add("");
                wiersze.Add(dt.TableName);
                int[] szerokosci = new int[dt.Columns.Count];
                for (int i = 0; i < szerokosci.Length; i++)
                {
                    szerokosci[i] = dt.Columns[i].Caption.Length;
                    foreach (DataRow row in dt.Rows)
                        szerokosci[i] = Math.Max(szerokosci[i], Convert.ToString(row[i]).Length);
                }
                wiersze.Add(Wiersz(szerokosci, delegate(int i) { return dt.Columns[i].Caption; }));
                wiersze.Add(Wiersz(szerokosci, delegate(int i) { return new string('-', szerokosci[i]); }));
                foreach (DataRow row in dt.Rows)
                    wiersze.Add(Wiersz(szerokosci, delegate(int i) { return Convert.ToString(row[i]); }));
            }
            return wiersze;
        }

        private static string Wiersz(int[] szerokosci, Func<int, string> komorka)
        {
            string[] komorki = new string[szerokosci.Length];
            for (int i = 0; i < komorki.Length; i++)
                komorki[i] = komorka(i).PadRight(szerokosci[i]);
            return string.Join(" | ", komorki).TrimEnd();
        }

        /// <summary>
        /// Składa tekst raportu w PDF (A4): czcionka zmniejsza się, aż najdłuższy wiersz zmieści się
        /// na szerokości strony, a gdy nie mieści się nawet najmniejszą, strony są poziome (dłuższe
        /// wiersze są łamane); gdy brak miejsca na stronie, zaczyna się następna.
        /// </summary>
        private byte[] DajPdf()
        {
            List<string> wiersze = DajWiersze();
            int najdluzszy = wiersze.Max(w => w.Length);
            double znak;
            using (XGraphics pomiar = XGraphics.CreateMeasureContext(new XSize(1, 1), XGraphicsUnit.Point, XPageDirection.Downwards))
                znak = pomiar.MeasureString("M", new XFont(KROJ, 100)).Width / 100;
            PdfDocument doc = new PdfDocument();
            doc.Info.Title = m_dsDane.DataSetName;
            PdfPage page = DodajStrone(doc, najdluzszy * znak * CZCIONKA_MIN);
            XGraphics gfx = XGraphics.FromPdfPage(page);
            double szerokosc = page.Width.Point - 2 * MARGINES;
            XFont font = new XFont(KROJ, Math.Max(CZCIONKA_MIN, Math.Min(CZCIONKA_MAX, szerokosc / (najdluzszy * znak))));
            int znakowWWierszu = (int)(szerokosc / (znak * font.Size));
            double y = MARGINES;
            foreach (string wiersz in wiersze)
            {
                for (int start = 0; start == 0 || start < wiersz.Length; start += znakowWWierszu)
                {
                    if (y + font.Size * 1.3 > page.Height.Point - MARGINES)
                    {
                        gfx.Dispose();
                        page = DodajStrone(doc, najdluzszy * znak * CZCIONKA_MIN);
                        gfx = XGraphics.FromPdfPage(page);
                        y = MARGINES;
                    }
                    gfx.DrawString(wiersz.Substring(start, Math.Min(znakowWWierszu, wiersz.Length - start)), font, XBrushes.Black, MARGINES, y, XStringFormats.TopLeft);
                    y += font.Size * 1.3;
                }
            }
            gfx.Dispose();
            using (MemoryStream ms = new MemoryStream())
            {
                doc.Save(ms, false);
                return ms.ToArray();
            }
        }

        private static PdfPage DodajStrone(PdfDocument doc, double szerokoscWiersza)
        {
            PdfPage page = doc.AddPage();
            if (szerokoscWiersza > page.Width.Point - 2 * MARGINES)
            {
                XUnit szerokosc = page.Width;
                page.Width = page.Height;
                page.Height = szerokosc;
            }
            return page;
        }

        public void ExportToDisk(ExportFormatType format, string fileName)
        {
            File.WriteAllBytes(fileName, DajPdf());
        }

        public Stream ExportToStream(ExportFormatType format)
        {
            return new MemoryStream(DajPdf());
        }

        /// <summary>
        /// Drukarka zastępcza: PDF raportu, raz na każdą kopię, w folderze o nazwie drukarki w folderze
        /// tymczasowym (pusta nazwa to drukarka domyślna). Każda kopia to komplet stron, więc zakres
        /// 0-0 (wszystkie strony) i sortowanie kopii są zawsze spełnione.
        /// </summary>
        public void PrintToPrinter(int copies, bool collated, int startPage, int endPage)
        {
            string drukarka = String.IsNullOrEmpty(m_oPrintOptions.PrinterName) ? "Drukarka domyślna" : m_oPrintOptions.PrinterName;
            foreach (char c in Path.GetInvalidFileNameChars())
                drukarka = drukarka.Replace(c, '_');
            string folder = Path.Combine(Path.GetTempPath(), drukarka);
            Directory.CreateDirectory(folder);
            byte[] pdf = DajPdf();
            string nazwa = DateTime.Now.ToString("yyyyMMdd_HHmmss_fff");
            for (int kopia = 1; kopia <= copies; kopia++)
                File.WriteAllBytes(Path.Combine(folder, String.Format("{0}_kopia{1}.pdf", nazwa, kopia)), pdf);
        }

        /// <summary>
        /// Każdy krój prowadzi do jednego pliku czcionki o stałej szerokości.
        /// </summary>
        private class CCzcionka : IFontResolver
        {
            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                return new FontResolverInfo(PLIK_CZCIONKI);
            }

            public byte[] GetFont(string faceName)
            {
                return File.ReadAllBytes(faceName);
            }
        }
    }
}

namespace CrystalDecisions.Windows.Forms
{
    using CrystalDecisions.CrystalReports.Engine;

    public class ExceptionEventArgs : EventArgs
    {
        public Exception Exception { get; set; }
    }

    /// <summary>
    /// Podgląd raportu: tekst raportu w polu tylko do odczytu.
    /// </summary>
    public class CrystalReportViewer : UserControl
    {
        private const float ROZMIAR_CZCIONKI = 9;
        private TextBox m_tbTekst = new TextBox();
        private object m_oReportSource;

        public CrystalReportViewer()
        {
            m_tbTekst.Multiline = true;
            m_tbTekst.ReadOnly = true;
            m_tbTekst.WordWrap = false;
            m_tbTekst.ScrollBars = ScrollBars.Both;
            m_tbTekst.Dock = DockStyle.Fill;
            m_tbTekst.Font = new Font(FontFamily.GenericMonospace, ROZMIAR_CZCIONKI);
            m_tbTekst.GotFocus += delegate { m_tbTekst.Select(0, 0); };
            Controls.Add(m_tbTekst);
        }

        public int ActiveViewIndex { get; set; }
        public bool DisplayGroupTree { get; set; }
        public string SelectionFormula { get; set; }
        public bool ShowExportButton { get; set; }
        public bool ShowGroupTreeButton { get; set; }
        public bool ShowPrintButton { get; set; }
        public string ViewTimeSelectionFormula { get; set; }

        public object ReportSource
        {
            get { return m_oReportSource; }
            set
            {
                m_oReportSource = value;
                ReportClass raport = value as ReportClass;
                m_tbTekst.Text = raport == null ? "" : String.Join(Environment.NewLine, raport.DajWiersze());
                m_tbTekst.Select(0, 0);
            }
        }

        public void Zoom(int percent)
        {
            m_tbTekst.Font = new Font(FontFamily.GenericMonospace, ROZMIAR_CZCIONKI * percent / 100);
        }
    }
}
