/*
 * Opens platform windows without a desktop host and checks their controls and the state they start
 * in. The cases are the options dialog over a new shared-data service, the support window reached
 * through a chain of Moq services, a failed e-mail result dialog read by a timer while it is open,
 * and a host window built from a client proxy and closed by a message to it. Unhandled exceptions
 * throw in every test. Find searches nested containers by name and requires exactly one match, so
 * a missing or duplicated designer control fails at the lookup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalbeTro.Platform.SharedData;
using CalbeTro.Platform.Support;
using CalbeTro.Platform.Support.DataProvider.Interfaces;
using CalbeTro.Platform.Support.Model.Interfaces;
using CalbeTro.Platform.Support.UI;
using CalbeTroPlatformInterfaces;
using CalbeTroPlatformUIInterfaces;
using lanbeLix;
using lanbeLix.Interfaces;
using MelvoMex;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Moq;

namespace Platform.Tests
{
    /// <summary>
    /// The platform's windows open with the controls their designer code lays out from their
    /// resources: the common options dialog, the support window, the e-mail result dialog and the
    /// launchpad's host window.
    /// </summary>
    [TestClass]
    public class PlatformWindowsTests
    {
        [TestInitialize]
        public void ThrowUnhandled()
        {
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
        }

        private static Control Find(Control parent, string name)
        {
            return parent.Controls.Find(name, true).Single();
        }

        [TestMethod]
        public void CommonOptionsDialogShowsItsTabsAndTheSettingsItLoaded()
        {
            using (var form = new CommonOptionsForm(new SharedDataService()))
            {
                form.Show();

                Assert.AreEqual("Options", form.Text);
                var tabs = (TabControl)Find(form, "oTabControl");
                CollectionAssert.AreEqual(new[] { "Software Updates", "Network Settings" },
                    tabs.TabPages.Cast<TabPage>().Select(page => page.Text).ToArray());
                var ok = Find(form, "oOKButton");
                Assert.AreEqual("OK", ok.Text);
                // The OK button must lie wholly inside the client area, so a layout that pushes it
                // out of view fails.
                Assert.IsTrue(form.ClientRectangle.Contains(ok.Bounds));
                // No stored settings: automatic updates, and the browser's proxy settings.
                Assert.IsTrue(((RadioButton)Find(form, "oSilentDownloadSilentInstallRadioButton")).Checked);
                Assert.IsFalse(Find(form, "oProxyAddressTextBox").Enabled);
            }
        }

        /// <summary>
        /// The desktop's window manager shows each window added to it.
        /// </summary>
        private class DesktopWindows : ISBDWindows
        {
            /// <summary>
            /// Keeps windows in the order they were added, so the test finds the support window as
            /// the single entry.
            /// </summary>
            public readonly List<ISBDWindow> Windows = new List<ISBDWindow>();

            public int Count => Windows.Count;

            /// <summary>
            /// The index arrives by reference as an object and is unboxed as an int; any other type
            /// throws InvalidCastException.
            /// </summary>
            public ISBDWindow get_Item(ref object index) => Windows[(int)index];

            /// <summary>
            /// The window type and the before position are ignored. Every window is appended, then
            /// shown by finding the Form behind its handle.
            /// </summary>
            public void Add(ISBDWindow window, DALRONOWindowType type, ref object before)
            {
                Windows.Add(window);
                ((Form)Control.FromHandle(window.hWnd)).Show();
            }

            public void Remove(ref object value) => Windows.Remove((ISBDWindow)value);
        }

        [TestMethod]
        public void SupportHomePageOpensTheSupportWindowWithItsToolbar()
        {
            var windows = new DesktopWindows();
            // The services point at each other. The site and the application both return the UI
            // service; its ActiveApplication is the application, and its window-manager lookup
            // returns the manager that holds windows.
            var windowManager = new Mock<ISBDWindowManagerService>();
            windowManager.Setup(m => m.Windows).Returns(windows);
            var uiService = new Mock<ISBDUserInterfaceService>();
            var application = new Mock<ISBDApplication>();
            application.Setup(a => a.Name).Returns("Payroll");
            application.Setup(a => a.GetService(DALRONO_CLSID.CalbeTroPlatform_UserInterface_Service)).Returns(uiService.Object);
            uiService.Setup(u => u.ActiveApplication).Returns(application.Object);
            uiService.Setup(u => u.GetService(DALRONO_CLSID.CalbeTroPlatform_WindowManager_Service)).Returns(windowManager.Object);
            var site = new Mock<ISBDServiceSite>();
            site.Setup(s => s.GetService(DALRONO_CLSID.CalbeTroPlatform_UserInterface_Service)).Returns(uiService.Object);
            var provider = new Mock<IDataProvider>();
            // GetXML returns a fixed fragment whose name matches the application's Name, Payroll.
            provider.Setup(p => p.GetXML()).Returns("<Application><Name>Payroll</Name></Application>");

            var service = new SupportService { Site = site.Object };
            service.AddDataProvider(provider.Object);
            service.ShowSupportHomePage();

            // ShowSupportHomePage leaves exactly one window in the manager. Its handle leads back
            // to the MainForm, which the using block disposes after Close.
            using (var form = (MainForm)Control.FromHandle(windows.Windows.Single().hWnd))
            {
                Assert.IsTrue(form.Visible);
                var toolBar = (ToolStrip)Find(form, "toolBar");
                Assert.AreEqual("Remote\r\nSupport", toolBar.Items["remoteSupportBtn"].Text);
                Assert.AreEqual("Send to\r\nSupport", toolBar.Items["sendToSageBtn"].Text);
                form.Close();
            }
        }

        private class EmailResult : IEmailResult
        {
            public bool Success { get; set; }
            public FileInfo File { get; set; }
        }

        [TestMethod]
        public void FailedEmailResultShowsTheFailureImageAndTheFileLinks()
        {
            var shown = new List<string>();
            // ShowResult does not return until the dialog closes. A WinForms Timer ticks on this
            // thread's message loop while the dialog runs, so it can read the open dialog and
            // close it.
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                var dialog = Application.OpenForms.OfType<EmailResultDialog>().FirstOrDefault();
                // A tick that comes before the dialog is open returns early and leaves the timer
                // running.
                if (dialog == null)
                    return;
                // The timer stops first, so a later tick cannot read the dialog again while it is
                // closing.
                timer.Stop();
                shown.Add(Find(dialog, "_messageLabel").Text);
                shown.Add(Find(dialog, "_filenameLabel").Text);
                shown.Add(Find(dialog, "_openFileLink").Visible + " " + Find(dialog, "_showFileLocationLink").Visible);
                shown.Add((((PictureBox)Find(dialog, "_successIndicator")).Image != null).ToString());
                dialog.Close();
            };
            timer.Start();

            using (var owner = new Form())
            {
                owner.Show();
                // The file is never created; the filename label is expected to show only its Name,
                // Support.zip.
                var result = new EmailResult { Success = false, File = new FileInfo(Path.Combine(Path.GetTempPath(), "Support.zip")) };
                EmailResultDialog.ShowResult(result, owner);
            }
            timer.Dispose();

            CollectionAssert.AreEqual(new[] { "An error occurred sending the email", "Support.zip", "True True", "True" }, shown);
        }

        [TestMethod]
        public void HostWindowManagerBuildsTheWebView2WindowAndThePageCanCloseIt()
        {
            var clientProxy = new ClientProxy();
            var manager = new HostWindowManager();

            // The window is filed under id 7, which GetHostWindow takes to find it again. The
            // requested size becomes the form's ClientSize.
            var window = manager.CreateHostWindow(clientProxy, null, 7, new WindowSize { Width = 640, Height = 480 });

            var form = (Form)window;
            Assert.AreEqual("lanbeLix.Browser.WebView2", window.GetType().Assembly.GetName().Name);
            Assert.AreEqual(new System.Drawing.Size(640, 480), form.ClientSize);
            Assert.AreSame(window, manager.GetHostWindow(7));

            // Sending CloseHostWindow through the same client proxy with an empty payload disposes
            // the form and removes id 7 from the manager.
            clientProxy.Handle(HandlerNames.CloseHostWindow, string.Empty);

            Assert.IsTrue(form.IsDisposed);
            Assert.IsNull(manager.GetHostWindow(7));
        }
    }
}
