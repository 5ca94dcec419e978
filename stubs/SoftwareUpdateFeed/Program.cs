// Stand-in for the vendor's software update service (a web service, not in the tree): serves the
// update feed and the update files of one folder over HTTP on this machine. The feed is the
// folder's feed.xml, with each update's Filesize and SHA256 Signature filled in from the file it
// names, so the updater can validate what it downloads. A request with ?ping=<product>&version=<v>
// records the product's version in pings.log beside the files.
//
//   mono SoftwareUpdateFeed.exe [folder] [prefix]
//   folder defaults to "feed" beside the program, prefix to http://127.0.0.1:8731/softwareupdates/
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;

namespace SoftwareUpdateFeed
{
    public static class Program
    {
        public const string DefaultPrefix = "http://127.0.0.1:8731/softwareupdates/";
        public const string FeedFileName = "feed.xml";

        public static int Main(string[] args)
        {
            string strFolder = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "feed");
            string strPrefix = args.Length > 1 ? args[1] : DefaultPrefix;
            if (!File.Exists(Path.Combine(strFolder, FeedFileName)))
            {
                Console.Error.WriteLine("No " + FeedFileName + " in " + strFolder);
                return 1;
            }

            using (FeedServer oServer = new FeedServer(strFolder, strPrefix))
            {
                oServer.Start();
                Console.WriteLine("Serving " + strFolder + " at " + strPrefix + FeedFileName + " (Ctrl+C stops)");
                ManualResetEvent oStop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; oStop.Set(); };
                oStop.WaitOne();
            }
            return 0;
        }
    }

    /// <summary>
    /// The HTTP side: one request at a time, feed or file.
    /// </summary>
    public sealed class FeedServer : IDisposable
    {
        private readonly string _strFolder;
        private readonly HttpListener _oListener = new HttpListener();
        private Thread _oThread;

        public FeedServer(string strFolder, string strPrefix)
        {
            _strFolder = Path.GetFullPath(strFolder);
            _oListener.Prefixes.Add(strPrefix);
        }

        public void Start()
        {
            _oListener.Start();
            _oThread = new Thread(Serve) { IsBackground = true, Name = "SoftwareUpdateFeed" };
            _oThread.Start();
        }

        private void Serve()
        {
            while (_oListener.IsListening)
            {
                HttpListenerContext oContext;
                try
                {
                    oContext = _oListener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Handle(oContext);
                }
                catch (Exception oException)
                {
                    Console.Error.WriteLine(oException.Message);
                    oContext.Response.StatusCode = 500;
                }
                finally
                {
                    oContext.Response.Close();
                }
            }
        }

        private void Handle(HttpListenerContext oContext)
        {
            string strName = Uri.UnescapeDataString(oContext.Request.Url.Segments[oContext.Request.Url.Segments.Length - 1]);
            string strPing = oContext.Request.QueryString["ping"];
            Console.WriteLine(oContext.Request.HttpMethod + " " + oContext.Request.Url.PathAndQuery);

            if (strPing != null)
            {
                string strVersion = oContext.Request.QueryString["version"] ?? string.Empty;
                File.AppendAllText(Path.Combine(_strFolder, "pings.log"), string.Format("{0:s} {1} {2}{3}", DateTime.Now, strPing, strVersion, Environment.NewLine));
                WriteXml(oContext.Response, string.Format("<PingReceived Product=\"{0}\" Version=\"{1}\"/>", EscapeXml(strPing), EscapeXml(strVersion)));
                return;
            }
            if (strName == Program.FeedFileName)
            {
                WriteXml(oContext.Response, BuildFeed());
                return;
            }

            string strFile = Path.Combine(_strFolder, Path.GetFileName(strName));
            if (strName.Length == 0 || strName.EndsWith("/") || !File.Exists(strFile))
            {
                oContext.Response.StatusCode = 404;
                return;
            }
            byte[] aContent = File.ReadAllBytes(strFile);
            oContext.Response.ContentType = "application/octet-stream";
            oContext.Response.ContentLength64 = aContent.Length;
            oContext.Response.OutputStream.Write(aContent, 0, aContent.Length);
        }

        private static string EscapeXml(string strText)
        {
            return System.Security.SecurityElement.Escape(strText);
        }

        /// <summary>
        /// The folder's feed.xml, each update given the size and SHA256 hash of its file.
        /// </summary>
        public string BuildFeed()
        {
            XmlDocument oFeed = new XmlDocument();
            oFeed.Load(Path.Combine(_strFolder, Program.FeedFileName));
            foreach (XmlElement oUpdate in oFeed.SelectNodes("/SoftwareUpdateFeed/SoftwareUpdate"))
            {
                string strFileName = oUpdate.HasAttribute("Filename") ? oUpdate.GetAttribute("Filename") : Path.GetFileName(oUpdate.GetAttribute("URI"));
                string strFile = Path.Combine(_strFolder, Path.GetFileName(strFileName));
                if (!File.Exists(strFile))
                {
                    continue;
                }
                using (SHA256 oHash = SHA256.Create())
                using (FileStream oStream = File.OpenRead(strFile))
                {
                    oUpdate.SetAttribute("Filesize", oStream.Length.ToString());
                    oUpdate.SetAttribute("Signature", BitConverter.ToString(oHash.ComputeHash(oStream)).Replace("-", string.Empty));
                    oUpdate.SetAttribute("SignatureType", "SHA256");
                }
            }
            return oFeed.OuterXml;
        }

        private static void WriteXml(HttpListenerResponse oResponse, string strXml)
        {
            byte[] aContent = Encoding.UTF8.GetBytes(strXml);
            oResponse.ContentType = "text/xml; charset=utf-8";
            oResponse.ContentLength64 = aContent.Length;
            oResponse.OutputStream.Write(aContent, 0, aContent.Length);
        }

        public void Dispose()
        {
            if (_oListener.IsListening)
            {
                _oListener.Stop();
            }
            _oListener.Close();
        }
    }
}
