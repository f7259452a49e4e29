/*
 * Splits two file lists, matched by exact Name, into files to add, remove and update. For example,
 * current {a:1, b:2} and updated {b:3, c:4} give remove a, update b with hash 3, add c. Each
 * lookup is a linear search, so cost grows with the product of the two list sizes.
 */
using System.Collections.Generic;
using System.Linq;

namespace UpdatesCommon
{
    public class FilesDiffs
    {
        public FilesHashes ToAdd;
        public FilesHashes ToRemove;
        public FilesHashes ToUpdate;

        public bool IsToAdd { get { return ToAdd.Count > 0; } }
        public bool IsToRemove { get { return ToRemove.Count > 0; } }
        public bool IsToUpdate { get { return ToUpdate.Count > 0; } }
        public bool IsToDo { get { return IsToAdd || IsToRemove || IsToUpdate; } }
        public int TotalItems { get { return ToAdd.Count + ToRemove.Count + ToUpdate.Count; } }

        public FilesDiffs(FilesHashes curr, FilesHashes upds)
        {
            List<FileHash> add = new List<FileHash>();
            List<FileHash> remove = new List<FileHash>();
            List<FileHash> update = new List<FileHash>();

            foreach (var f in curr)
            {
                FileHash u = upds[f.Name]; // its actually k-V pair and path can contain "\"
                if (u == null)
                {
                    remove.Add(f);
                }
                else if (u.Hash != f.Hash)
                {
                    // Keeps the update-side entry so ToUpdate carries the new hash.
                    update.Add(u);
                }
            }


            // Picks names present only in upds; shared names were handled in the loop above.
            foreach (var f in upds)
            {
                FileHash c = curr[f.Name];
                if (c == null)
                {
                    add.Add(f);
                }
            }

            ToAdd = new FilesHashes(add.ToArray());
            ToRemove = new FilesHashes(remove.ToArray());
            ToUpdate = new FilesHashes(update.ToArray());
        }
    }
}
