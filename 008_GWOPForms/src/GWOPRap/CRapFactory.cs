using System;
using CrystalDecisions.CrystalReports.Engine;
using GWOPObj;

namespace GWOPRap
{
    public class CRapFactory
    {
        public static ReportClass PrzygotujWydruk(CWniosek wniosek) { throw new NotImplementedException(); }
    }
}
