// Stand-in for the update web service that GWOPApp.UpdatesServiceB.Updates calls (it can't be had
// here). Serves over HTTP on 127.0.0.1 the files of one folder as project "app":
//   GET /?project=app            the FilesHashes of the folder (XML of FileHash[])
//   GET /?project=app&name=NAME  the bytes of the file NAME (a name from that list)
// Usage: mono UpdateServer.exe <folder> <port>
using System;
using System.IO;
using System.Net;
using System.Xml.Serialization;
using UpdatesCommon;

namespace UpdateServer
{
    class Program
    {
        static void Main(string[] args)
        {
            string folder = Path.GetFullPath(args[0]);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + int.Parse(args[1]) + "/");
            listener.Start();
            Console.WriteLine("Serving '{0}' as project \"app\" on 127.0.0.1:{1}", folder, args[1]);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                try
                {
                    Answer(ctx, folder);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    ctx.Response.StatusCode = 500;
                }
                ctx.Response.Close();
            }
        }

        static void Answer(HttpListenerContext ctx, string folder)
        {
            string name = ctx.Request.QueryString["name"];
            FilesHashes files = new FilesHashes(folder, true);
            if (ctx.Request.QueryString["project"] != "app" || (name != null && files[name] == null))
            {
                ctx.Response.StatusCode = 404;
                return;
            }
            Console.WriteLine(name == null ? "hashes" : "file " + name);
            if (name == null)
                new XmlSerializer(typeof(FileHash[])).Serialize(ctx.Response.OutputStream, files.ToArray());
            else
            {
                byte[] data = File.ReadAllBytes(Path.Combine(folder, name));
                ctx.Response.OutputStream.Write(data, 0, data.Length);
            }
        }
    }
}
