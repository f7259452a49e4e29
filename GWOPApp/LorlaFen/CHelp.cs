/*
 * Resolves file paths for the application's help content and its temporary PDFs. Three helpers
 * build paths inside a Help folder that sits next to the running assembly. The byte-array helper
 * writes its data to a named PDF in the temp directory only if that file does not exist yet, and
 * then returns the path.
 */
using System.IO;

namespace LorlaFen
{
    public class CHelp
    {
        public static string DajIndeks()
        {
            string location = System.Reflection.Assembly.GetExecutingAssembly().Location;
            location = Path.GetDirectoryName(location);
            DirectoryInfo dir = new DirectoryInfo(location + @"\Help");
            FileInfo[] fiArr = dir.GetFiles("index.htm");
            // fiArr[0] throws when no file in Help matches the pattern, so a missing index
            // surfaces as an exception here.
            FileInfo index = fiArr[0];
            return index.FullName;
        }
        /// <summary>
        /// file_name is used as a GetFiles search pattern, so wildcards may match several files and
        /// only the first one returned is used; if nothing matches, the indexing throws.
        /// </summary>
        public static string DajIndeks(string file_name)
        {
            string location = System.Reflection.Assembly.GetExecutingAssembly().Location;
            location = Path.GetDirectoryName(location);
            DirectoryInfo dir = new DirectoryInfo(location + @"\Help");
            FileInfo[] fiArr = dir.GetFiles(file_name);
            FileInfo index = fiArr[0];
            return index.FullName;
        }
        public static string DajSciezke(byte[] bytes, string name)
        {
            string location = Path.GetTempPath();
            location += "Generator Wniosków Płatniczych - " + name + ".pdf";
            FileInfo fi = new FileInfo(location);
            // An existing file with this name is left untouched, so bytes passed on later calls
            // with the same name are not written.
            if (!fi.Exists)
            {
                using (FileStream fs = new FileStream(location, FileMode.OpenOrCreate))
                {
                    fs.Write(bytes, 0, bytes.Length);
                }
            }
            return location;
        }
        public static string DajSciezke(string file_name)
        {
            string location = System.Reflection.Assembly.GetExecutingAssembly().Location;
            location = Path.GetDirectoryName(location);
            DirectoryInfo dir = new DirectoryInfo(location + @"\Help");
            // Unlike DajIndeks, this does not check for the file, so the path is returned whether
            // or not the file exists.
            return dir + @"\" + file_name;
        }
    }
}
