using System;
using GWOPObj;

namespace GWOPImpExp.CSV
{
    public class CSVImportEksport
    {
        public static void ExportAttachement2ToCsv(string fileName, CWniosek wniosek) { throw new NotImplementedException(); }
    }
}
