/*
 * Tests of the update client, the Updater program and the file diff. Each test works in its own
 * temp folder, where Zestaw lays out an installation and a source set, and SprawdzZastosowane
 * checks the shared expected result of adding, overwriting and removing files. One test serves the
 * new set through UpdateServer.exe and drives Update against it, with path and restartPath set by
 * reflection. Another runs Updater.exe as a separate process, and a third calls Updating directly
 * while a source file is locked. Timers answer the modal boxes, and Dispose kills any leftover
 * process and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GWOPApp.Updates;
using UpdatesCommon;
using Xunit;

namespace GWOPApp.Tests
{
    public class UpdateTests : IDisposable
    {
        /// <summary>
        /// Unique per test instance; Dispose removes it with everything the tests wrote.
        /// </summary>
        private readonly string m_strKatalog = Path.Combine(Path.GetTempPath(), "gwop-upd-" + Guid.NewGuid().ToString("N"));
        private Process m_oProces;

        public void Dispose()
        {
            // Kills a server or Updater process that is still running, such as one waiting on its
            // final message box.
            if (m_oProces != null && !m_oProces.HasExited)
                m_oProces.Kill();
            if (Directory.Exists(m_strKatalog))
                Directory.Delete(m_strKatalog, true);
        }

        /// <summary>
        /// Tworzy w katalogu testu folder z plikami podanymi parami: nazwa względna, treść.
        /// </summary>
        private string Zestaw(string nazwa, params string[] plikiTresc)
        {
            string katalog = Path.Combine(m_strKatalog, nazwa);
            // Arguments come in pairs: plikiTresc[i] is a relative path and plikiTresc[i + 1] its
            // text. Folders in the path are created before the file is written.
            for (int i = 0; i < plikiTresc.Length; i += 2)
            {
                string plik = Path.Combine(katalog, plikiTresc[i]);
                Directory.CreateDirectory(Path.GetDirectoryName(plik));
                File.WriteAllText(plik, plikiTresc[i + 1]);
            }
            return katalog;
        }

        private void SprawdzZastosowane(string instalacja)
        {
            Assert.Equal("a", File.ReadAllText(Path.Combine(instalacja, "a.txt")));
            Assert.Equal("nowy b", File.ReadAllText(Path.Combine(instalacja, "b.txt")));
            Assert.Equal("e", File.ReadAllText(Path.Combine(instalacja, "d", "e.txt")));
            Assert.False(File.Exists(Path.Combine(instalacja, "c.txt")));
            // Replaced and removed files are expected to be set aside under names that start with
            // the old name and end in .deleted. Their first five characters recover "b.txt" and
            // "c.txt".
            Assert.Equal(new[] { "b.txt", "c.txt" }, Directory.GetFiles(instalacja, "*.deleted")
                .Select(f => Path.GetFileName(f).Substring(0, 5)).OrderBy(f => f));
        }

        private static int WolnyPort()
        {
            // Port 0 makes the system pick a free port, which is released before being returned.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private static Update NowyUpdate(string url, string instalacja)
        {
            Update update = new Update();
            update.Init(url);
            // Init bierze ścieżkę programu uruchomionego (tu: runnera testów); bez ponownego startu.
            typeof(Update).GetField("path", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(update, instalacja);
            typeof(Update).GetField("restartPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(update, null);
            return update;
        }

        [Fact]
        public void SprawdzenieIAktualizacjaZSerwera()
        {
            // Against the server set, a.txt is unchanged, b.txt changes, c.txt is dropped and
            // d/e.txt is new, so each kind of change occurs once.
            string instalacja = Zestaw("inst", "a.txt", "a", "b.txt", "stary b", "c.txt", "c");
            string nowy = Zestaw("serw", "a.txt", "a", "b.txt", "nowy b", "d/e.txt", "e");
            int port = WolnyPort();
            m_oProces = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\" {2}",
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateServer.exe"), nowy, port))
                { UseShellExecute = false, RedirectStandardOutput = true });
            // Waits for the server's first output line before querying it.
            m_oProces.StandardOutput.ReadLine();

            Update update = NowyUpdate("http://127.0.0.1:" + port + "/", instalacja);
            Assert.True(update.IsNewUpdateApp());

            // Komunikat "Aktualizacja zakończona." zamyka zegar.
            using (System.Windows.Forms.Timer zegar = new System.Windows.Forms.Timer { Interval = 200 })
            {
                zegar.Tick += delegate
                {
                    // ProgressForm is skipped so the update's progress window is not closed while
                    // it runs.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                        if (f.Modal && !(f is Updater.ProgressForm))
                            f.Close();
                };
                zegar.Start();
                update.UpdateApp();
            }
            SprawdzZastosowane(instalacja);
            // After applying, the installation matches the server, so no further update is
            // reported.
            Assert.False(update.IsNewUpdateApp());
        }

        [Fact]
        public void BezSerweraBrakAktualizacji()
        {
            // Nothing listens on the free port, so the check must report no update rather than
            // throw.
            Update update = NowyUpdate("http://127.0.0.1:" + WolnyPort() + "/", Zestaw("inst", "a.txt", "a"));
            Assert.False(update.IsNewUpdateApp());
        }

        [Fact]
        public void UpdaterStosujeZmianyZFolderow()
        {
            string instalacja = Zestaw("inst", "a.txt", "a", "b.txt", "stary b", "c.txt", "c");
            // The add, update and remove subfolders hold the files to copy in, overwrite and
            // delete; the remove entry only names the file.
            string updater = Zestaw("upd", "add/d/e.txt", "e", "update/b.txt", "nowy b", "remove/c.txt", "");
            File.Copy(typeof(Updater.Updating).Assembly.Location, Path.Combine(updater, "Updater.exe"));
            // The installation path is passed as Base64 of its UTF-16 bytes, followed by an empty
            // second argument.
            Func<string, string> b64 = s => Convert.ToBase64String(Encoding.Unicode.GetBytes(s));
            m_oProces = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"\"",
                Path.Combine(updater, "Updater.exe"), b64(instalacja))) { UseShellExecute = false });

            // Po zmianach Updater czeka na zamknięcie komunikatu "Aktualizacja zakończona."; Dispose go kończy.
            for (int i = 0; i < 300 && Directory.GetFiles(instalacja, "*.deleted").Length < 2; i++)
                Thread.Sleep(100);
            SprawdzZastosowane(instalacja);
        }

        /// <summary>Plik zajęty przy pierwszej kopii: ponowna próba kopiuje go, choć stary już odłożono.</summary>
        [Fact]
        public void UpdaterPonawiaKopieZajetegoPliku()
        {
            string instalacja = Zestaw("inst", "b.txt", "stary b");
            string updater = Zestaw("upd", "update/b.txt", "nowy b");
            // FileShare.None keeps the source file locked, so the first copy of b.txt fails.
            FileStream zajety = new FileStream(Path.Combine(updater, "update", "b.txt"), FileMode.Open, FileAccess.Read, FileShare.None);
            new Thread(() =>
            {
                // The lock is released just after the old b.txt has been set aside, so only a
                // retry can bring the new one in.
                while (Directory.GetFiles(instalacja, "*.deleted").Length == 0)
                    Thread.Sleep(5);
                Thread.Sleep(30);
                zajety.Dispose();
            }) { IsBackground = true }.Start();
            // Komunikat o błędzie dostaje "Ignoruj", komunikat "Aktualizacja zakończona." się zamyka.
            using (System.Windows.Forms.Timer zegar = new System.Windows.Forms.Timer { Interval = 100 })
            {
                zegar.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                        f.DialogResult = DialogResult.Ignore;
                };
                zegar.Start();
                // Start runs on the test thread, so the timer ticks while its message boxes are
                // open.
                new Updater.Updating(updater, instalacja, null, null, null).Start();
            }
            Assert.Equal("nowy b", File.ReadAllText(Path.Combine(instalacja, "b.txt")));
        }

        private static FilesHashes Pliki(string lista)
        {
            // Parses "name=hash;..." into FileHash entries; empty text yields no entries.
            return new FilesHashes(lista.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(p => new FileHash { Name = p.Split('=')[0], Hash = p.Split('=')[1] }).ToArray());
        }

        private static string Lista(FilesHashes pliki)
        {
            // The inverse of Pliki, giving "" for an empty list so it can be compared with the
            // expected strings.
            return string.Join(";", pliki.Select(f => f.Name + "=" + f.Hash));
        }

        [Theory]
        [InlineData("a=1;b=2", "b=2;a=1", "", "", "")]
        [InlineData("a=1", "a=1;s\\c=3", "s\\c=3", "", "")]
        [InlineData("a=1;b=2", "a=1", "", "b=2", "")]
        [InlineData("a=1;b=2", "a=1;b=5", "", "", "b=5")]
        public void FilesDiffsRozdzielaPliki(string lokalne, string serwer, string doDodania, string doUsuniecia, string doZmiany)
        {
            // For example, local "a=1;b=2" against server "a=1;b=5": b's hash differs, so ToUpdate
            // lists the server's b=5 and the other two lists stay empty.
            FilesDiffs diffs = new FilesDiffs(Pliki(lokalne), Pliki(serwer));
            Assert.Equal(doDodania, Lista(diffs.ToAdd));
            Assert.Equal(doUsuniecia, Lista(diffs.ToRemove));
            Assert.Equal(doZmiany, Lista(diffs.ToUpdate));
            // IsToDo must be true exactly when any of the three lists is non-empty.
            Assert.Equal(doDodania + doUsuniecia + doZmiany != "", diffs.IsToDo);
        }
    }
}
