/*
 * Tests the software updater against a one-update feed served over HTTP on a loopback port.
 * StartFeed makes a temporary repository folder and starts an HttpListener whose background thread
 * answers feed.xml with XML naming the update, its size and the SHA-256 of UpdateFile, and answers
 * every other path with _served. CheckDownloadAndValidate then drives the facade through the
 * check, ticking every found update, the transfer on a BackgroundWorker, and validation. The
 * feed's hash always comes from UpdateFile, so a test that swaps _served before the check gets a
 * download that cannot match. StopFeed closes the listener, which ends the serving loop, and
 * deletes the repository.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using CalbeTro.Platform.Installation.SoftwareUpdates.Common;
using CalbeTro.Platform.Installation.SoftwareUpdates.Model;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Platform.Tests
{
    /// <summary>
    /// The updater's check, download and validation against a feed served here, driven as its
    /// main window drives the facade: a check, every found update ticked for download, the
    /// transfer on a background worker, then validation of what arrived.
    /// </summary>
    [TestClass]
    public class SoftwareUpdateDownloadTests
    {
        /// <summary>
        /// The feed's Filesize and Signature are always computed from these bytes, whatever _served
        /// holds.
        /// </summary>
        private static readonly byte[] UpdateFile = Encoding.ASCII.GetBytes("@echo off\r\nrem update 16.0.1\r\nexit /b 0\r\n");

        /// <summary>
        /// Temporary folder given to the facade as its Repository; downloads land here, and it is
        /// deleted with all its contents in StopFeed.
        /// </summary>
        private string _repository;
        private HttpListener _listener;
        /// <summary>
        /// Full URI of feed.xml under the listener's prefix, set as the facade's ServiceUri in
        /// CreateFacade.
        /// </summary>
        private string _feedUri;
        /// <summary>
        /// Body returned for any path not ending in feed.xml; it is reset to UpdateFile in each
        /// StartFeed, and a test may replace it before its check.
        /// </summary>
        private byte[] _served;

        [TestInitialize]
        public void StartFeed()
        {
            _repository = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(_repository);

            // Binding to port 0 lets the OS choose a free loopback port; the probe reads it and
            // stops so that the HttpListener below can bind the same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            string prefix = "http://127.0.0.1:" + port + "/updates/";
            _feedUri = prefix + "feed.xml";
            _served = UpdateFile;
            _listener = new HttpListener();
            _listener.Prefixes.Add(prefix);
            _listener.Start();
            // GetContext blocks, so serving runs on its own thread; IsBackground keeps that thread
            // from holding the test process open.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        [TestCleanup]
        public void StopFeed()
        {
            // Closing the listener makes the pending GetContext in Serve throw, which is how that
            // thread returns.
            _listener.Close();
            Directory.Delete(_repository, true);
        }

        private void Serve()
        {
            // Requests are handled one at a time: each is answered and closed before the next
            // GetContext.
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                // This is the normal exit path once StopFeed has closed the listener.
                try { context = _listener.GetContext(); }
                catch (Exception) { return; }

                string hash;
                using (var sha = SHA256.Create())
                {
                    // Upper-case hex with the dashes removed, so "AB-CD" becomes "ABCD"; it is
                    // hashed from UpdateFile rather than _served, so a swapped body fails the
                    // signature check.
                    hash = BitConverter.ToString(sha.ComputeHash(UpdateFile)).Replace("-", "");
                }
                // Only a path ending in feed.xml gets the XML; files/PayrollUpdate.cmd, and any
                // other path, gets _served.
                byte[] body = context.Request.Url.AbsolutePath.EndsWith("feed.xml")
                    ? Encoding.UTF8.GetBytes(
                        "<SoftwareUpdateFeed><SoftwareUpdate UpdateID=\"PAYROLL-16.0.1\" ProductID=\"Payroll\" VersionNumber=\"16.0.1\"" +
                        " FriendlyName=\"Payroll update 16.0.1\" URI=\"files/PayrollUpdate.cmd\" Filename=\"PayrollUpdate.cmd\"" +
                        " Filesize=\"" + UpdateFile.Length + "\" Signature=\"" + hash + "\" SignatureType=\"SHA256\"/></SoftwareUpdateFeed>")
                    : _served;
                // Setting the length before writing sends a fixed-length body, and Close completes
                // the response.
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private SoftwareUpdateFacade CreateFacade()
        {
            // The casts expect the factory to return the concrete facade with
            // SoftwareUpdateServiceSettings; any other type throws InvalidCastException.
            var facade = (SoftwareUpdateFacade)SoftwareUpdateFactory.Instance.CreateSoftwareUpdateFacade();
            ((SoftwareUpdateServiceSettings)facade.Settings).ServiceUri = _feedUri;
            facade.Settings.Repository = _repository;
            return facade;
        }

        /// <summary>
        /// Check, tick all, transfer on a worker and validate, as MainForm does.
        /// </summary>
        private static List<ISoftwareUpdateTicket> CheckDownloadAndValidate(ISoftwareUpdateFacade facade)
        {
            // The assertion that follows requires the check to have found at least one update to
            // transfer.
            facade.CheckForSoftwareUpdates(true);
            Assert.IsTrue(facade.CanTransferSoftwareUpdates());
            // Every ticket ID found by the check is queued, the "tick all" step.
            facade.SoftwareUpdatesToDownload.AddRange(facade.SoftwareUpdateTickets.Keys);
            new SoftwareUpdateFacadeHelper().SetSoftwareUpdateFacade(facade);

            // The completion event would be posted to this thread's context, which nothing pumps
            // here, so the work itself signals when it is done.
            var worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            // Set from DoWork's finally block, so the wait below ends on success and on failure
            // alike.
            var done = new ManualResetEvent(false);
            List<ISoftwareUpdateTicket> transferred = null;
            Exception error = null;
            worker.DoWork += (s, e) =>
            {
                // An exception is caught and kept here because the worker's own completion event
                // would never be seen on this thread.
                try { transferred = facade.TransferSoftwareUpdates(s, e); }
                catch (Exception ex) { error = ex; }
                finally { done.Set(); }
            };
            worker.RunWorkerAsync();
            // Bounds the wait at 30 seconds; a timeout fails the test instead of hanging it.
            Assert.IsTrue(done.WaitOne(TimeSpan.FromSeconds(30)), "transfer did not finish");
            // On failure the message carries the exception text and stack trace; it is null when
            // there was no error.
            Assert.IsNull(error, error?.ToString());

            // Only tickets that reached Downloaded are validated, and validation is what moves
            // them to Validated or Invalid as the tests assert.
            foreach (var ticket in transferred.Where(t => t.State == SoftwareUpdateTicketState.Downloaded))
            {
                facade.ValidateSoftwareUpdate(ticket);
            }
            return transferred;
        }

        [TestMethod]
        public void DownloadFetchesTheUpdateFromTheFeedAndValidatesItForInstallation()
        {
            var facade = CreateFacade();

            // Single requires exactly one transferred ticket, matching the one entry in the feed.
            var ticket = CheckDownloadAndValidate(facade).Single();

            string file = Path.Combine(_repository, "PayrollUpdate.cmd");
            // Compares the downloaded file byte for byte with UpdateFile.
            CollectionAssert.AreEqual(UpdateFile, File.ReadAllBytes(file));
            Assert.AreEqual(SoftwareUpdateTicketState.Validated, ticket.State);
            Assert.IsTrue(facade.CanInstallSoftwareUpdates());
            // Validation has queued exactly this ticket for installation.
            CollectionAssert.AreEqual(new[] { ticket.ID }, facade.SoftwareUpdatesToInstall);

            // the updater started afterwards finds the validated update in the repository
            var later = CreateFacade();
            Assert.AreEqual(SoftwareUpdateTicketState.Validated, later.SoftwareUpdateTickets[ticket.ID].State);
        }

        [TestMethod]
        public void AFileThatDoesNotMatchTheFeedsSignatureIsRejectedAndRemoved()
        {
            // The feed still advertises UpdateFile's hash and size, so these bytes cannot match
            // what it announces.
            _served = Encoding.ASCII.GetBytes("@echo off\r\nrem tampered 16.0.1\r\nexit /b 0\r\n");
            var facade = CreateFacade();

            var ticket = CheckDownloadAndValidate(facade).Single();

            Assert.AreEqual(SoftwareUpdateTicketState.Invalid, ticket.State);
            // The rejected file has been removed from the repository.
            Assert.IsFalse(File.Exists(Path.Combine(_repository, "PayrollUpdate.cmd")));
            Assert.IsFalse(facade.CanInstallSoftwareUpdates());
            Assert.AreEqual(0, facade.SoftwareUpdatesToInstall.Count);
        }
    }
}
