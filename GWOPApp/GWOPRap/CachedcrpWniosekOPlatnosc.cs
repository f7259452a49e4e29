using System.ComponentModel;

namespace GWOPRap
{
    /// <summary>
    /// Komponent raportu wniosku o płatność z formularza załącznika 2; wydruk składa CRapFactory.
    /// </summary>
    public class CachedcrpWniosekOPlatnosc : Component
    {
    }
}
