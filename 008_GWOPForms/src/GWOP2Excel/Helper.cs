using System.Diagnostics;

namespace GWOP2Excel
{
    public class Helper
    {
        /// <summary>
        /// Otwiera plik programem, który system przypisał do jego rozszerzenia.
        /// </summary>
        public static void OtworzDokument(string fileName)
        {
            Process.Start(fileName);
        }
    }
}
