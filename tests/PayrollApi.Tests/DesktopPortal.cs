using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace TestSupport
{
    /// <summary>
    /// The ESS portal stand-in on a free port of this machine, its address in Payroll.json on a
    /// desktop of the run's own (Mono takes the desktop from XDG_DESKTOP_DIR); disposing stops the
    /// portal and puts the desktop back.
    /// </summary>
    internal sealed class DesktopPortal : IDisposable
    {
        private readonly string _desktop = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string _oldDesktop = Environment.GetEnvironmentVariable("XDG_DESKTOP_DIR");

        /// <param name="filesAndFolders">Whether the files and folders service is the portal too.</param>
        public DesktopPortal(bool filesAndFolders = false)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Url = $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/";
            listener.Stop();

            Portal = new EssPortal.EssPortal(Url);
            Portal.Start();

            Directory.CreateDirectory(_desktop);
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", _desktop);
            var filesAndFoldersUrl = filesAndFolders ? $", \"FilesAndFoldersUrl\": \"{Url}\"" : string.Empty;
            File.WriteAllText(Path.Combine(_desktop, "Payroll.json"),
                $"{{ \"CloudID\": {{ \"Environment\": \"DEV\", \"ServiceUrl\": \"{Url}\"{filesAndFoldersUrl} }} }}");
        }

        public string Url { get; }

        public EssPortal.EssPortal Portal { get; }

        public void Dispose()
        {
            Portal.Dispose();
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", _oldDesktop);
            Directory.Delete(_desktop, true);
        }
    }
}
