using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace UI.Tests
{
    /// <summary>
    /// The ESS portal stand-in on this machine, which the online documents and timesheets services
    /// talk to, and the Data Services stand-in, which the pension providers service talks to. Their
    /// addresses come from Payroll.json on the desktop (under Mono, XDG_DESKTOP_DIR) and are read
    /// once a process, so both run for the whole test run.
    /// </summary>
    [TestClass]
    public class OnlineServices
    {
        private static string _desktop;
        private static string _oldDesktop;

        public static EssPortal.EssPortal Portal { get; private set; }

        public static DataServices.DataServices DataServices { get; private set; }

        [AssemblyInitialize]
        public static void StartPortal(TestContext context)
        {
            var port = FreePort();
            Portal = new EssPortal.EssPortal($"http://127.0.0.1:{port}/");
            Portal.Start();
            var dataServicesUrl = $"http://127.0.0.1:{FreePort()}/api/dataservices/";
            DataServices = new DataServices.DataServices(dataServicesUrl);
            DataServices.Start();

            _desktop = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(_desktop);
            _oldDesktop = Environment.GetEnvironmentVariable("XDG_DESKTOP_DIR");
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", _desktop);
            File.WriteAllText(Path.Combine(_desktop, "Payroll.json"),
                $"{{ \"CloudID\": {{ \"Environment\": \"DEV\", \"ServiceUrl\": \"http://127.0.0.1:{port}/\", \"FilesAndFoldersUrl\": \"http://127.0.0.1:{port}/\" }}, " +
                $"\"PensionProviders\": {{ \"Environment\": \"DEV\", \"ServiceUrl\": \"{dataServicesUrl}\", \"ConfigTimeout\": 10, \"MaxWaitTime\": 100, \"NumberOfRetries\": 1 }} }}");
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [AssemblyCleanup]
        public static void StopPortal()
        {
            Portal.Dispose();
            DataServices.Dispose();
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", _oldDesktop);
            Directory.Delete(_desktop, true);
        }

        /// <summary>The portal's id of a payroll UUID.</summary>
        public static string PortalId(string uuid) => uuid.Trim('{', '}').ToLowerInvariant();

        public static void WaitUntil(Func<bool> done)
        {
            var until = DateTime.Now.AddMinutes(1);
            while (!done() && DateTime.Now < until)
                Thread.Sleep(50);
        }
    }

    /// <summary>
    /// Counts the messages a screen shows (their arguments name WPF's button types, which Mono
    /// lacks, so they are not kept).
    /// </summary>
    internal class CountingDialogService : IDialogService
    {
        public int Messages { get; private set; }

        public void ShowMessage(IView owner, MessageArgs args)
        {
            Messages++;
        }

        public void ShowMessage<T>(IView owner, MessageArgs<T> args)
        {
            Messages++;
        }
    }
}
