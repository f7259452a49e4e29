using System;
using GWOPObj;

namespace GWOPImpExp
{
    public class GWAImport
    {
        public static CWniosek ImportWnioskuAplikacyjnegoXML_or_Zip(string fileName) { throw new NotImplementedException(); }
    }
}
