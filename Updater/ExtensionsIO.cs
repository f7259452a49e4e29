/*
 * Makes a path relative to a base directory by removing the base text and any leading slashes or
 * backslashes.
 */
namespace Updater
{
    public class ExtensionsIO
    {
        public static string GetRelativePath(string file, string baseDir)
        {
            string result = file.Replace(baseDir, "");
            result = result.TrimStart('\\', '/');
            return result;
        }
    }
}
