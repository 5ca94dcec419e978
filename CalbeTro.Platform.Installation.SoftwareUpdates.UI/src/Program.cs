/*
 * Starts the software update UI: it waits until ProcessHelper.IsDesktopOpen returns false, builds
 * a MainForm whose facade gets its repository from SoftwareUpdateServiceSettingsHelper, maps
 * command-line arguments onto the form, and then runs it.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using CalbeTro.Platform.Common;
using CalbeTro.Platform.Installation.SoftwareUpdates.Model;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.UI
{
    /// <summary>
    /// Main execution class for SoftwareUpdate User interface.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the SoftwareUpdate User interface application.
        /// </summary>
        /// <param name="args">The command arguments.</param>
        [STAThread]
        static void Main(string[] args)
        {
            // Makes UI text follow the same culture used for formatting.
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            Application.SetCompatibleTextRenderingDefault(false);
            // Busy-waits while the check stays true, with DoEvents keeping pending messages
            // processed.
            while (ProcessHelper.IsDesktopOpen())
            {
                Application.DoEvents();                
            }

            SoftwareUpdateServiceSettingsHelper repositoryHelper = new SoftwareUpdateServiceSettingsHelper();
            MainForm mainForm = new MainForm();
            mainForm.Facade.Settings.Repository = repositoryHelper.GetRepository();
            mainForm.StartPosition = FormStartPosition.CenterScreen;
            if (args.Length > 0)
            {
                foreach (string arg in args)
                {
                    // Any of these four words sets Command, and if several are passed the last one
                    // wins; other arguments are ignored.
                    if (arg == "install" || arg == "download" || arg == "showinstall" || arg == "showinstallaftershutdown")
                    {
                        mainForm.Command = arg;
                    }
                    else if (arg.StartsWith("/help:", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // The prefix matches case-insensitively, and the remaining text becomes
                        // the path, so "/HELP:x.chm" gives "x.chm".
                        mainForm.HelpFilePath = arg.Substring("/help:".Length);
                    }
                }
            }

            Application.Run(mainForm);
        }
    }
}
