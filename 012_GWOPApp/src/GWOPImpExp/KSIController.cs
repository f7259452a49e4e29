using System;
using System.Data;
using GWOPObj;
using MinoZa;

namespace GWOPImpExp
{
    public class KSIController
    {
        public static void EksportDoKSI(string fileName, CWniosek wniosek, CSlowniki slowniki) { throw new NotImplementedException(); }
        public static void EksportWskaznikowPOKL(string fileName, CWniosek wniosek) { throw new NotImplementedException(); }
        public static bool ImportWskaznikPOKL(string fileName, CWniosek wniosek, DataTable dt) { throw new NotImplementedException(); }
        public static bool ImportHistoriiWskaznikowPOKL(string fileName, CWniosek wniosek, DataTable dt) { throw new NotImplementedException(); }
    }
}
