using System;

namespace GWOPObj
{
    public class OBJHelper
    {
        public static CWniosek OtworzZXML(string fileName, bool normalizuj) { throw new NotImplementedException(); }
        public static void ZapiszDoXML(string fileName, CWniosek wniosek, bool addSignature) { throw new NotImplementedException(); }
    }
}
