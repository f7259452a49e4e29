// Stand-in for the Crystal Reports runtime (a report renderer that can't be had here).
using System;
using System.IO;
using System.Windows.Forms;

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

    public class ReportClass
    {
        private PrintOptions m_oPrintOptions = new PrintOptions();
        public PrintOptions PrintOptions { get { return m_oPrintOptions; } }
        public void ExportToDisk(ExportFormatType format, string fileName) { throw new NotImplementedException(); }
        public Stream ExportToStream(ExportFormatType format) { throw new NotImplementedException(); }
        public void PrintToPrinter(int copies, bool collated, int startPage, int endPage) { throw new NotImplementedException(); }
    }
}

namespace CrystalDecisions.Windows.Forms
{
    public class ExceptionEventArgs : EventArgs
    {
        public Exception Exception { get; set; }
    }

    public class CrystalReportViewer : UserControl
    {
        public int ActiveViewIndex { get; set; }
        public bool DisplayGroupTree { get; set; }
        public string SelectionFormula { get; set; }
        public bool ShowExportButton { get; set; }
        public bool ShowGroupTreeButton { get; set; }
        public bool ShowPrintButton { get; set; }
        public string ViewTimeSelectionFormula { get; set; }
        public object ReportSource { get; set; }
        public void Zoom(int percent) { }
    }
}
