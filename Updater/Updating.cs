/*
 * Applies an update staged in the updater's own folder to a target folder, then restarts an app or
 * closes. Start sets the item count on the view and processes the add, update and remove
 * subfolders in that order, each only if it exists and holds files, then calls Restart. Action
 * maps each staged file to the same relative path under the target, retries a failure once, then
 * asks the user. Files that are replaced or removed are renamed aside with a per-run suffix rather
 * than deleted.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Updater
{
    public class Updating
    {
        /// <summary>
        /// Set once in the constructor, so every file moved aside in one run gets the same suffix.
        /// </summary>
        private string UpdateTimeStamp;
        private string srcPath;
        private string dstPath;
        private string restartApp;
        private string restartArgs;
        private IProgressView view;

        public Updating(string srcPath, string dstPath,
            string restartApp, string restartArgs, IProgressView view)
        {
            UpdateTimeStamp = DateTime.Now.ToString("yyyy_MM_dd_HHmmss");

            this.srcPath = srcPath;
            this.dstPath = dstPath;
            this.restartApp = restartApp;
            this.restartArgs = restartArgs;
            this.view = view;
        }

        /// <summary>
        /// Counts only files inside subfolders, because files directly in srcPath belong to the
        /// updater itself. Example: 12 files in all with 5 at the top level gives 7 steps, one for
        /// each AddProgress call that Action makes.
        /// </summary>
        public int TotalItems
        {
            get
            {
                int totalFiles = Directory.GetFiles(srcPath, "*.*", SearchOption.AllDirectories).Length;
                int updaterFiles = Directory.GetFiles(srcPath, "*.*", SearchOption.TopDirectoryOnly).Length;
                return totalFiles - updaterFiles;
            }
        }

        public void Start()
        {
            if (view != null)
                view.SetTotalItems(TotalItems);

            // Files are counted at any depth, so a folder holding only empty subfolders is
            // skipped.
            string path = Path.Combine(srcPath, "add");
            if (Directory.Exists(path) &&
                Directory.GetFiles(path, "*.*", SearchOption.AllDirectories).Length > 0)
            {
                Action(ActionMode.Add, path);
            }

            path = Path.Combine(srcPath, "update");
            if (Directory.Exists(path) &&
                Directory.GetFiles(path, "*.*", SearchOption.AllDirectories).Length > 0)
            {
                Action(ActionMode.Update, path);
            }

            path = Path.Combine(srcPath, "remove");
            if (Directory.Exists(path) &&
                Directory.GetFiles(path, "*.*", SearchOption.AllDirectories).Length > 0)
            {
                Action(ActionMode.Remove, path);
            }

            Restart();
        }

        private enum ActionMode
        {
            Unknown,
            Update,
            Add,
            Remove
        }

        private void Action(ActionMode mode, string src)
        {
            string[] files = Directory.GetFiles(src, "*.*", SearchOption.AllDirectories);
            foreach (string file in files)
            {
                // Example: with src ending in update and the file update\lib\a.dll, the relative
                // part lib\a.dll is joined under dstPath.
                string dst = Path.Combine(dstPath, ExtensionsIO.GetRelativePath(file, src));

                bool done = false;
                bool firstTry = true;
                do
                {
                    try
                    {
                        // The switch runs inside the retry loop, so a failed step is repeated from
                        // the start for the same file.
                        switch (mode)
                        {
                            case ActionMode.Update:
                                // A retry finds the file already moved aside.
                                if (File.Exists(dst))
                                    DeleteFile(dst);
                                File.Copy(file, dst, true);
                                break;
                            case ActionMode.Add:
                                // Missing parent folders are created for new files. File.Copy
                                // without overwrite throws if the target already exists, which
                                // sends the file to the failure path.
                                EnsureSubfolderExists(dst);
                                File.Copy(file, dst);
                                break;
                            // The staged file only names its target; its content is not read. The
                            // target is renamed aside, and a missing target throws into the
                            // failure path.
                            case ActionMode.Remove:
                                DeleteFile(dst);
                                break;
                        }
                        done = true;
                    }
                    catch (Exception)
                    {
                        // The first failure waits 100 ms and retries silently. The continue jumps
                        // to the loop test, and because done is still false the body runs again.
                        if (firstTry)
                        {
                            Thread.Sleep(100);
                            firstTry = false;
                            continue;
                        }

                        string action = "zaktualizować";

                        if (mode == ActionMode.Add)
                            action = "dodać";

                        if (mode == ActionMode.Remove)
                            action = "usunąć";

                        string filename = Path.GetFileName(file);
                        string msg = "Nie udało się " + action + " pliku '" + filename + "'." +
                            "\r\nZamknij aplikacje które mogą go używać.\n(" + dst + ")";

                        // On later failures the user chooses: Retry runs the loop again, and Abort
                        // ends the process with exit code 1.
                        var result = MessageBox.Show(msg, "Aktualizacja",
                            MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Exclamation);

                        if (result == DialogResult.Abort)
                        {
                            Environment.Exit(1);
                        }

                        // Ignore leaves the loop with the file untouched, but progress still
                        // advances for it.
                        if (result == DialogResult.Ignore)
                            break;
                    }
                }
                while (!done);

                // Process event
                if (view != null)
                    view.AddProgress();
            }
        }

        private void DeleteFile(string dst)
        {
            // Example: a.dll becomes a.dll.<stamp>.deleted, which keeps the old file next to its
            // replacement.
            File.Move(dst, dst + "." + UpdateTimeStamp + ".deleted");
        }

        private void EnsureSubfolderExists(string path)
        {
            string parentFolder = Path.GetDirectoryName(path);
            if (!Directory.Exists(parentFolder))
                Directory.CreateDirectory(parentFolder);
        }

        /// <summary>
        /// With a restart app, the user is told, the app is launched with restartArgs and the
        /// process exits with code 1 while the form is still open. Without one, closing the view
        /// ends Application.Run.
        /// </summary>
        private void Restart()
        {
            if (!String.IsNullOrEmpty(restartApp))
            {
                MessageBox.Show("Aktualizacja zakończona.\r\nAplikacja zostanie uruchomiona ponownie.",
                    "Aktualizacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Process.Start(restartApp, restartArgs);
                Environment.Exit(1);
            }
            else
            {
                MessageBox.Show("Aktualizacja zakończona.", "Aktualizacja",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                if (view != null)
                    view.Close();
            }
        }
    }
}
