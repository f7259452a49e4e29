/*
 * Checks a remote update service for application files that differ from the local install and
 * stages those differences in a temp folder before handing them to an Updating helper. Calls must
 * come in the order Init, IsNewUpdateApp, UpdateApp. Init builds the service proxy and resolves
 * the paths, IsNewUpdateApp compares server and local file hashes into diffApp, and UpdateApp
 * downloads from that diff. The staging folder holds add, update and remove subfolders that mirror
 * relative file names. A network failure is remembered, so later checks skip the server.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;

using Updater;
using UpdatesCommon;
using UpdatesProxy = GWOPApp.UpdatesServiceB.Updates;


namespace GWOPApp.Updates {
    public class Update {
        public string ServerUrl {
            // Reads the proxy, so it is valid only after Init.
            get { return upd.Url; }
        }

        public void Init(string url) {
            upd = new UpdatesProxy(url);
            // The install path defaults to the startup folder and is replaced by the registry
            // InstallPath when the key exists; the native node is tried before the Wow6432Node
            // one.
            path = Application.StartupPath;
            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\PelroRia S.A.\GWP", false);
            if ( key == null ) key = Registry.LocalMachine.OpenSubKey(@"Software\Wow6432Node\PelroRia S.A.\GWP", false);
            if ( key != null ) { path = (string)key.GetValue("InstallPath"); key.Close(); }
            // The field starts as a bare folder name, and this turns it into a full path under the
            // system temp folder.
            tempPath = Path.Combine(Path.GetTempPath(), tempPath);
            restartPath = Application.ExecutablePath;
        }

        void PrepareTemp() {
            // The staging folder is deleted recursively first so that files left by an earlier run
            // are not picked up again.
            if ( Directory.Exists(tempPath) ) Directory.Delete(tempPath, true);
            if ( !Directory.Exists(tempPath) ) Directory.CreateDirectory(tempPath);
        }

        #region IsNewUpdateApp()
        public bool IsNewUpdateApp() {
            // Once a connection failure has been seen, the server is not asked again for the
            // lifetime of this object.
            if ( cannotConnect ) return false;

            // Cleared first so that a failed check leaves no stale diff for UpdateApp.
            this.diffApp = null;
            FilesHashes serverFiles;
            try {
                serverFiles = upd.GetFilesHashes("app");
                Trace.WriteLine(string.Format("UPDATE: app: {0} files on server.", serverFiles == null ? "null" : serverFiles.Count.ToString()));
            } catch ( System.Net.WebException ex ) {
                Trace.WriteLine(string.Format("UPDATE: app: WebException: {0}", ex));
                // A WebException with Success status is rethrown to the caller; any other status
                // marks the server as unreachable.
                if ( ex.Status == System.Net.WebExceptionStatus.Success ) throw;
                this.cannotConnect = true;
                return false;
            } catch ( Exception ex ) {
                Trace.WriteLine(string.Format("UPDATE: app: Exception: {0}", ex));
                // Other errors return false without setting cannotConnect, so a later call tries
                // the server again.
                return false;
            }

            // Local hashes are computed over the install path resolved in Init.
            FilesHashes localFiles = new FilesHashes(path, true);
            Trace.WriteLine(string.Format("UPDATE: app: {0} files locally.", localFiles == null ? "null" : localFiles.Count.ToString()));

            this.diffApp = new FilesDiffs(localFiles, serverFiles);
            Trace.WriteLine(string.Format("UPDATE: app: toAdd={0}, toRemove={1}, toUpdate={2}.", diffApp.ToAdd.Count, diffApp.ToRemove.Count, diffApp.ToUpdate.Count));

            return diffApp.IsToDo;
        }


        #endregion IsNewUpdateApp()


        public bool UpdateApp() {
            ProgressForm progress = new ProgressForm();
            try {

                PrepareTemp();

                progress.SetTitle("Pobieranie...");
                // Each staged file advances the progress once, and the AddProgress call below adds
                // one more step.
                progress.SetTotalItems(diffApp.TotalItems);
                progress.Show();

                int r = GetFilesToTemp("app", "add", diffApp.ToAdd, progress);
                Trace.WriteLine(string.Format("UPDATE: app: prepared files to add: {0}", r));
                r = GetFilesToTemp("app", "update", diffApp.ToUpdate, progress);
                Trace.WriteLine(string.Format("UPDATE: app: prepared files to update: {0}", r));
                // Files to remove are not downloaded: an empty file with the same relative name
                // under the remove folder marks each one.
                r = CreateEmptyFiles("remove", diffApp.ToRemove, progress);
                Trace.WriteLine(string.Format("UPDATE: app: prepared files to remove: {0}", r));

                bool needSwap = true;

                progress.AddProgress();
                if ( !needSwap ) UpdateFromTemp();
                else {
                    if ( progress != null && progress.Visible ) progress.Close();
                    progress = new ProgressForm();
                    // Updating receives the staging folder, the install path and the executable to
                    // restart; a fresh ProgressForm is used because the first one was closed.
                    Updating up = new Updating(tempPath, path, restartPath, null, progress);
                    progress.StartAction = up.Start;
                    progress.ShowDialog(); // wiem że to dziwne, ale czeka na wątek wołający up.Start()
                }

            } catch ( Exception ex ) {
                Trace.WriteLine(string.Format("UPDATE: app: Exception: " + ex.ToString()));
                if ( progress != null && progress.Visible ) progress.Close();
				// Any exception during staging or hand-off is logged, the progress window is
				// closed and the result is false.
				return false;
            }
			return true;
        }

        bool CheckSwapRequired(string rootPath, FilesHashes files) {
            foreach ( FileHash file in files ) {
                string filePath = CombineInside(rootPath, file.Name);
                try {
                    using ( FileStream fs = new FileStream(filePath, FileMode.Create) )
                        fs.Close();
                } catch ( Exception ) {
                    Trace.WriteLine(string.Format("UPDATE: swap required by '{0}'", file.Name));
                    return true;
                }
            }
            return false;
        }

        int GetFilesToTemp(string project, string mode, FilesHashes files, IProgressView view) {
            // An empty list creates no mode folder and returns 0.
            if ( files.Count == 0 ) return 0;
            string tempDir = Path.Combine(tempPath, mode);
            Directory.CreateDirectory(tempDir);

            int saved = 0;
            foreach ( FileHash file in files ) {
                // CombineInside keeps each server-supplied name inside the mode folder.
                string filePath = CombineInside(tempDir, file.Name);
                byte[] data = upd.GetFile(project, file.Name);
                string fileDir = Path.GetDirectoryName(filePath);
                // Names may contain subfolders, so the parent directory is created for each file.
                if ( !Directory.Exists(fileDir) ) Directory.CreateDirectory(fileDir);
                File.WriteAllBytes(filePath, data);
                if ( view != null ) view.AddProgress();
                saved++;
            }
            return saved;
        }

        int CreateEmptyFiles(string mode, FilesHashes files, IProgressView view) {
            if ( files.Count == 0 ) return 0;
            string tempDir = Path.Combine(tempPath, mode);
            Directory.CreateDirectory(tempDir);

            int done = 0;
            foreach ( FileHash file in files ) {
                string filePath = CombineInside(tempDir, file.Name);
                string fileDir = Path.GetDirectoryName(filePath);
                if ( !Directory.Exists(fileDir) ) Directory.CreateDirectory(fileDir);
                File.WriteAllText(filePath, string.Empty);
                if ( view != null ) view.AddProgress();
                done++;
            }
            return done;
        }

        private static string CombineInside(string baseDir, string name) {
            string root = Path.GetFullPath(baseDir);
            // The trailing separator stops a sibling folder such as C:\T\add2 from passing the
            // prefix test for C:\T\add.
            if ( !root.EndsWith(Path.DirectorySeparatorChar.ToString()) ) root += Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(Path.Combine(root, name));
            // Example: with base C:\T\add, the name bin\a.dll becomes C:\T\add\bin\a.dll and
            // passes, while ..\x.dll resolves to C:\T\x.dll and throws. The comparison ignores
            // case.
            if ( !full.StartsWith(root, StringComparison.OrdinalIgnoreCase) )
                throw new IOException(string.Format("Nieprawidłowa nazwa pliku: '{0}'", name));
            return full;
        }

        void UpdateFromTemp() {
            const string appName = "Updater.exe";
            string source = Path.Combine(path, appName);
            string dest = Path.Combine(tempPath, appName);
            // The updater is copied into the staging folder and started from that copy.
            File.Copy(source, dest, true);
            MessageBox.Show(@"Aktualizacja wymaga ponownego uruchomienia aplikacji.", "Aktualizacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Both paths are sent as Base64 of their UTF-16 bytes, so spaces inside a path cannot
            // break the space-separated argument list.
            string args = Convert.ToBase64String(System.Text.Encoding.Unicode.GetBytes(path));
            args = args + " " + Convert.ToBase64String(System.Text.Encoding.Unicode.GetBytes(restartPath));
            Trace.WriteLine("UPDATE: launching updater from temp");
            Process.Start(dest, args);
            // The application exits right after launching the updater.
            Environment.Exit(1);
        }


        private UpdatesProxy upd;
        bool cannotConnect;
        string path;
        string restartPath;
        /// <summary>
        /// Combined with the system temp folder in Init.
        /// </summary>
        string tempPath = "GWPUpdate-080e35e0-ebfd-4a00-a208-b1500f0fb158";
        
        /// <summary>
        /// Filled by IsNewUpdateApp and read by UpdateApp.
        /// </summary>
        FilesDiffs diffApp;
	}
}
