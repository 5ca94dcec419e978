using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace PayrollFeatures.Tests
{
    /// <summary>
    /// The ESS portal stand-in on this machine, and the payroll's settings file pointing the online
    /// services at it (read once per process, so set up once for all the tests).
    /// </summary>
    [TestClass]
    public static class Portal
    {
        private static string _desktop;
        private static string _oldDesktop;

        public static EssPortal.EssPortal Instance { get; private set; }

        public static string Url { get; private set; }

        [AssemblyInitialize]
        public static void Start(TestContext context)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            Url = $"http://127.0.0.1:{port}/";
            Instance = new EssPortal.EssPortal(Url);
            Instance.Start();

            // Payroll.json on the desktop; Mono takes the desktop from XDG_DESKTOP_DIR.
            _desktop = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(_desktop);
            _oldDesktop = Environment.GetEnvironmentVariable("XDG_DESKTOP_DIR");
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", _desktop);
            File.WriteAllText(Path.Combine(_desktop, "Payroll.json"),
                $"{{ \"CloudID\": {{ \"Environment\": \"DEV\", \"ServiceUrl\": \"{Url}\" }} }}");
        }

        [AssemblyCleanup]
        public static void Stop()
        {
            Instance.Dispose();
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", _oldDesktop);
            Directory.Delete(_desktop, true);
        }
    }
}
