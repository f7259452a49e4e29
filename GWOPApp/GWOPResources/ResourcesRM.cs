using System.Resources;

namespace GWOPResources
{
    /// <summary>
    /// Zasoby programu: teksty pomocy (klucz = przestrzeń nazw okna głównego z kropkami zamienionymi
    /// na podkreślenia) i słowniki (każdy wpis to XML jednego słownika).
    /// </summary>
    public class ResourcesRM
    {
        private static ResourceManager m_rmHelpConfig;
        private static ResourceManager m_rmDictionaries;

        public static ResourceManager HelpConfigRM
        {
            get
            {
                if (m_rmHelpConfig == null)
                    m_rmHelpConfig = new ResourceManager("GWOPResources.HelpConfig", typeof(ResourcesRM).Assembly);
                return m_rmHelpConfig;
            }
        }

        public static ResourceManager DictionariesRM
        {
            get
            {
                if (m_rmDictionaries == null)
                    m_rmDictionaries = new ResourceManager("GWOPResources.Dictionaries", typeof(ResourcesRM).Assembly);
                return m_rmDictionaries;
            }
        }
    }
}
