using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Common.Services;
using Common.Services.Settings;
using Common.Services.Uris;
using Ionic.Zip;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using SDK.CrossCutting;

namespace CommonServices.Tests
{
    [TestClass]
    public class DriveTests
    {
        private string _desktop;
        private string _oldDesktop;

        [TestInitialize]
        public void UseTemporaryDesktop()
        {
            // Payroll.json is read from the desktop; Mono takes the desktop from XDG_DESKTOP_DIR.
            _desktop = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(_desktop);
            // The previous value is kept so cleanup can put it back; if it was unset this is null,
            // and setting null removes the variable again.
            _oldDesktop = Environment.GetEnvironmentVariable("XDG_DESKTOP_DIR");
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", _desktop);
        }

        [TestCleanup]
        public void RestoreDesktop()
        {
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", _oldDesktop);
            // Recursive delete, because the test may have written Payroll.json into the folder.
            Directory.Delete(_desktop, true);
        }

        [TestMethod]
        public void TheDriveFileAddressIsBuiltFromTheFeaturesServiceUrlSetting()
        {
            // CloudID says PROD and PensionProviders says DEV, so the DEV assertion shows that
            // only the requested feature's section is read.
            File.WriteAllText(Path.Combine(_desktop, "Payroll.json"),
                "{ \"CloudID\": { \"Environment\": \"PROD\" }, \"PensionProviders\": { \"Environment\": \"DEV\", \"ServiceUrl\": \"http://127.0.0.1:8181/api/\" } }");

            var settings = Settings.GetSettings(Feature.PensionProviders).FromJson<ServiceSettings>();
            var uri = new file { url = settings.ServiceUrl, datasetId = "ds1", folder = "f1", filename = "export.json" };

            Assert.AreEqual("DEV", settings.Environment);
            Assert.AreEqual("http://127.0.0.1:8181/api/ds1/$drive/f1/export.json", uri.ToString());
            // TimesheetHM has no section in the file, and the test expects null rather than an
            // empty value.
            Assert.IsNull(Settings.GetSettings(Feature.TimesheetHM));
        }

        [TestMethod]
        public void AJsonStreamReadsBackTheValueItWasMadeFrom()
        {
            var stream = new ServiceSettings { Environment = "DEV" }.ToJsonStream();

            Assert.AreEqual("DEV", stream.FromJson<ServiceSettings>()?.Environment);
        }

        [TestMethod]
        public void DownloadingADriveFileFollowsTheDownloadAddressAndUnzipsTheFile()
        {
            // The port is chosen at run time so the listener does not bind a fixed port.
            var port = FreePort();
            var prefix = $"http://127.0.0.1:{port}/";
            var authorisations = new List<string>();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(prefix);
                listener.Start();
                var server = new Thread(() =>
                {
                    // Exactly two requests are served; if DownloadFile sent fewer, GetContext
                    // would keep waiting, and Join below bounds how long the test waits for it.
                    for (var i = 0; i < 2; i++)
                    {
                        var context = listener.GetContext();
                        authorisations.Add(context.Request.Headers["Authorization"]);
                        // A path under /blob gets the zipped file; any other path gets JSON whose
                        // downloadUrl points back at this listener as prefix + "blob/1", so the
                        // second request lands in the first branch.
                        var body = context.Request.Url.AbsolutePath.StartsWith("/blob")
                            ? Zip("import.json", "{\"rows\":3}")
                            : Encoding.UTF8.GetBytes("{\"downloadUrl\":\"" + prefix + "blob/1\"}");
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });
                server.Start();

                var response = new DriveManager(new NullProfiler()).DownloadFile("token-1",
                    new file { url = prefix, datasetId = "ds1", folder = "f1", filename = "import.json" });

                // Waits at most ten seconds for both requests to be served before asserting.
                server.Join(10000);
                Assert.IsTrue(response.Succeeded, response.Result);
                Assert.AreEqual("{\"rows\":3}", response.Result);
                Assert.AreEqual("import.json", response.UnzippedFilename);
                // Only the first request, to the drive address, is checked for the bearer token
                // built from "token-1".
                Assert.AreEqual("Bearer token-1", authorisations[0]);
            }
        }

        [TestMethod]
        public void AServiceThatStaysUnavailableIsAskedFiveTimesThenTheErrorIsLogged()
        {
            var command = new UnavailableCommand();

            command.Execute();

            // The test expects five attempts while every reply is ServiceUnavailable, then a
            // single LogErrors call.
            Assert.AreEqual(5, command.Calls);
            Assert.AreEqual(1, command.LoggedErrors);
        }

        private class ServiceSettings
        {
            public string Environment { get; set; }
            public string ServiceUrl { get; set; }
        }

        private class UnavailableCommand : BaseCommand
        {
            public int Calls;
            public int LoggedErrors;

            /// <summary>
            /// CallRequest is overridden below, so the address given here is never contacted.
            /// </summary>
            public UnavailableCommand() : base(new SDK.AppServices.CommandResults(), null, "token", "http://127.0.0.1/", new NullProfiler(), 1, 1)
            {
            }

            protected override Common.Services.Interfaces.CloudId.CloudIdContext GetCloudIdContext() => null;

            protected override void ConstructRequest()
            {
            }

            protected override Response CallRequest()
            {
                // Counts every attempt the base class makes.
                Calls++;
                return new Response { status = HttpStatus.ServiceUnavailable };
            }

            protected override void LogErrors(Response response) => LoggedErrors++;
        }

        private static int FreePort()
        {
            // Port 0 asks the OS for a free loopback port; the listener is stopped again so
            // HttpListener can bind it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static byte[] Zip(string name, string text)
        {
            using (var stream = new MemoryStream())
            {
                using (var zip = new ZipFile())
                {
                    zip.AddEntry(name, Encoding.UTF8.GetBytes(text));
                    zip.Save(stream);
                }

                // The ZipFile has been saved and disposed by this point, but the MemoryStream is
                // still open, so ToArray returns the complete archive.
                return stream.ToArray();
            }
        }
    }
}
