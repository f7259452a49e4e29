/*
 * Lists a directory's files, optionally through all subdirectories, skipping any whose bare name
 * matches one of a fixed set of wildcard masks, and makes paths relative to a base folder.
 * GetFiles yields lazily, so the disk is read only as the caller enumerates.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace UpdatesCommon
{
    public static class ExtensionsIO
    {
        static string[] ignoremasks = { "*.deleted", "instanceguid.config", "website.sfx.exe", "superscript_*" };
        public static bool Fits(string filename, string mask)
        {   //mask c '*?' stars
            // Escape turns "*" and "?" into "\*" and "\?", which are then swapped for ".*" and
            // "."; "superscript_*" becomes "^superscript_.*$". Both sides are lowercased, so
            // matching ignores case.
            string pattern = "^" + System.Text.RegularExpressions.Regex.Escape(mask)
                .Replace(@"\*", ".*")
                .Replace(@"\?", ".") + "$";
            return System.Text.RegularExpressions.Regex.IsMatch(filename.ToLower(), pattern.ToLower());
        }

        public static bool IsIgnored(FileInfo fi){
            foreach (string f in ignoremasks)
                if (Fits(fi.Name, f))
                    return true;
            return false;
        }

        public static IEnumerable<FileInfo> GetFiles(this DirectoryInfo dirInfo, bool Recursive) 
        {
            if (dirInfo.Exists)
            {
                foreach (var f in dirInfo.GetFiles())
                {
                    if (!IsIgnored(f))
                        yield return f;
                }

                if (Recursive)
                {
                    foreach (var d in dirInfo.GetDirectories())
                    {

                        // This two-argument call recurses into the extension itself, unlike the
                        // argument-less instance GetFiles above.
                        foreach (var f in d.GetFiles(Recursive))
                        {
                            if (!IsIgnored(f))
                                yield return f;

                        }
                    }
                }

            }
     
        }
        public static string GetRelativePath(this FileInfo file, DirectoryInfo baseDir)
        {
            // Strips the base folder prefix by text replacement, then the leading separator
            // ("\" or "/"), giving for example "sub\a.dll".
            string s = file.FullName.Replace(baseDir.FullName, "");
            s = s.TrimStart('\\', '/');
            return s;
        }
    }
}
