using System;
using UpdatesCommon;

namespace GWOPApp.UpdatesServiceB
{
    public class Updates
    {
        public Updates(string url) { Url = url; }
        public string Url { get; set; }
        public FilesHashes GetFilesHashes(string project) { throw new NotImplementedException(); }
        public byte[] GetFile(string project, string name) { throw new NotImplementedException(); }
    }
}
