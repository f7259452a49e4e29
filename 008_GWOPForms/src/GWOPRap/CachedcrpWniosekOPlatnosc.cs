using System.ComponentModel;

namespace GWOPRap
{
    public class CachedcrpWniosekOPlatnosc : Component
    {
    }
}
