/*
 * A list of FileHash entries, either filled by scanning and hashing every non-ignored file under
 * Path or wrapping a given array, as FilesDiffs does for its results.
 */
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;

namespace UpdatesCommon
{
    public class FilesHashes : List<FileHash>
    {
        public string Path;
        public bool Recursive;
        
        public FileHash this[string filePath]
        {
            get
            {
                // Returns the first entry with this exact, case-sensitive name, or null when none
                // matches.
                return Find(f => f.Name == filePath);
            }
        }

        public FilesHashes(string path, bool recursive)
        {
            Path = path;
            Recursive = recursive;
            Calc();
        }
        
        /// <summary>
        /// Leaves Path null and Recursive false and does not scan.
        /// </summary>
        public FilesHashes(FileHash[] files)
        {
            AddRange(files);
        }

        int Calc()
        {
            this.Clear();
            DirectoryInfo dirInfo = new DirectoryInfo(Path);
            IEnumerable<FileInfo> files = dirInfo.GetFiles(Recursive);

            foreach (var f in files)
            {
                if (f != null)
                {
                    FileHash fh = new FileHash();
                    fh.Name = f.GetRelativePath(dirInfo);
                    fh.CalcHash(dirInfo);
                    this.Add(fh);
                }
            }
            return Count;
        }

    }
}
