/*
 * Holds one file's relative Name and its MD5 digest as Base64; CalcHash opens the file under the
 * given folder read-only, letting other readers share it, stores the result in Hash and returns
 * it.
 */
using System;
using System.IO;
using System.Security.Cryptography;
namespace UpdatesCommon
{
    [System.Diagnostics.DebuggerDisplay("Name={Name}; Hash={Hash}", Name = "{Name}")]
    public class FileHash
    {
        public string Name;
        public string Hash;

        public string CalcHash(DirectoryInfo di)
        {
            string fullPath = Path.Combine(di.FullName, Name);
            MD5 md5 = MD5.Create();
            try
            {
                using (FileStream stream = File.Open(fullPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    byte[] bytes = md5.ComputeHash(stream);
                    Hash = Convert.ToBase64String(bytes);

                    return Hash;
                }



            }
            finally
            {
                // Runs even when opening or reading fails; the exception still propagates to the
                // caller.
                md5.Dispose();
            }
        }
    }

}
