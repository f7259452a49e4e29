using System;

namespace GWOPObj
{
    /// <summary>
    /// Tabele 1-5 załącznika 2 i ich komentarze.
    /// </summary>
    public partial class CWniosek
    {
        public bool SprawdzCzyIsniejaPozycjeZestawieniaDokumentow() { throw new NotImplementedException(); }
    }
}
