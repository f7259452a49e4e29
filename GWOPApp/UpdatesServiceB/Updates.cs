using System;
using System.IO;
using System.Net;
using System.Xml.Serialization;
using UpdatesCommon;

namespace GWOPApp.UpdatesServiceB
{
    /// <summary>
    /// Klient usługi aktualizacji: pobiera przez HTTP skróty plików projektu (XML listy FileHash)
    /// i pliki po nazwie. Serwer, z którym nie można się połączyć, zgłasza System.Net.WebException.
    /// </summary>
    public class Updates
    {
        public Updates(string url) { Url = url; }

        /// <summary>
        /// Adres usługi, np. http://127.0.0.1:8731/.
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// Skróty plików projektu na serwerze.
        /// </summary>
        public FilesHashes GetFilesHashes(string project)
        {
            using (MemoryStream strumien = new MemoryStream(Pobierz(project, null)))
                return new FilesHashes((FileHash[])new XmlSerializer(typeof(FileHash[])).Deserialize(strumien));
        }

        /// <summary>
        /// Zawartość pliku projektu o podanej nazwie względnej.
        /// </summary>
        public byte[] GetFile(string project, string name)
        {
            return Pobierz(project, name);
        }

        private byte[] Pobierz(string project, string name)
        {
            string adres = Url + "?project=" + Uri.EscapeDataString(project);
            if (name != null)
                adres += "&name=" + Uri.EscapeDataString(name);
            using (WebClient klient = new WebClient())
                return klient.DownloadData(adres);
        }
    }
}
