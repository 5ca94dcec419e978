/*
 * Administers the local SData service: it reads the HTTP port from the SDataServiceConfig
 * singleton, queries and toggles registry endpoints through SData requests on that port, and
 * checks or grants Windows Firewall access for the service executable. Firewall state comes from a
 * COM firewall manager created anew on each call. Granting access runs an external settings
 * executable with "firewall" arguments, then re-reads the authorized application list to decide
 * success. Service restarts run the same executable on a BackgroundWorker while a modal progress
 * dialog is shown; the completion handler reloads the configuration and closes that dialog, which
 * both reach through a static field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using NetFwTypeLib;
using Sage.Common.Syndication;
using Sage.Integration.Client;
using Sage.SData.Service.Config;

namespace CalbeTro.Platform.SharedData
{
    public static class SDataControlConfigHelper
    {
        /// <summary>
        /// Port states.
        /// </summary>
        private enum sPortInfo
        {
            PortOpen,                   //port open = HTTP service OK; 
            PortClosed_WF_Enabled,      //port close and the Windows Firewall is enabled; need to check for configuration is Windows Firewall is responsible for blocking the port 
            PortClosed_WF_Disabled,     //port close and the Windows Firewall is disabled; indicate to the user there is something wrong with Windows security
            PortClosed_Not_By_WF        //port close, Windows Firewall enabled but not the reason why the HTTP service is down; it may means the HTTP service is down or that WF is 'by policy' blocking other port (AV case)
        }
        /// <summary>
        /// Holds the dialog most recently opened by InBackground so that
        /// bgWorker_RunWorkerCompleted can close it.
        /// </summary>
        private static ProgressDlg progressDlg = null;

        private const string SDATA_SERVICE_FILENAME = "Sage.SData.Service.exe";

        /// <summary>
        /// Classifies the service port by attempting a TCP connection; success yields PortOpen, and
        /// a SocketException yields PortClosed_Not_By_WF when the firewall is on or
        /// PortClosed_WF_Disabled when it is off.
        /// </summary>
        private static sPortInfo PortInfo() 
        {
            sPortInfo ret = sPortInfo.PortOpen;
            SDataServiceConfig sdsCfg = SDataServiceConfig.Instance;
            //Get HTTP port
            string value = sdsCfg.GetValue(Setting.Port);
            // This conversion sits outside the try, so a non-numeric port string throws
            // FormatException to the caller; a null setting converts to 0.
            int httpPort = Convert.ToInt32(value);
            //Try to register a socket to see if the connexion is possible:
            try
            {
                Socket mSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // Connects to the machine's DNS host name rather than the loopback address, and
                // closes the socket when the connection succeeds.
                mSocket.Connect(Dns.GetHostName(), httpPort); //httpPort = localhost:port
                if (mSocket.Connected)
                    mSocket.Close();
            }
            catch (SocketException) 
            {
                return IsWFEnabled() ? sPortInfo.PortClosed_Not_By_WF : sPortInfo.PortClosed_WF_Disabled;
            }

            IsWFEnabled();

            return ret;
        }

        /// <summary>
        /// Builds an authorized-application entry from the ProgID, enables it and adds it to the
        /// current profile; it returns false when the created object is not an
        /// INetFwAuthorizedApplication or when Add throws.
        /// </summary>
        private static bool AuthorizeApplication(string title, string applicationPath, NET_FW_SCOPE_ scope, NET_FW_IP_VERSION_ ipVersion)
        {
            INetFwAuthorizedApplication authApplication = Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FwAuthorizedApplication")) as INetFwAuthorizedApplication;
            if (authApplication != null)
            {
                authApplication.Name = title;
                authApplication.ProcessImageFileName = applicationPath;
                authApplication.Scope = scope;
                authApplication.IpVersion = ipVersion;
                authApplication.Enabled = true;

                INetFwMgr firewallManager = GetFirewallManager();
                try
                {
                    if (firewallManager != null)
                        firewallManager.LocalPolicy.CurrentProfile.AuthorizedApplications.Add(authApplication);
                }
                catch (Exception) { return false; }

                return true;
            }
            return false;

        }

        /// <summary>
        /// Returns false when no firewall manager can be created, so an unavailable firewall
        /// service counts as disabled.
        /// </summary>
        public static bool IsWFEnabled()
        {
            INetFwMgr firewallManager = GetFirewallManager();
            if (firewallManager != null)
                return firewallManager.LocalPolicy.CurrentProfile.FirewallEnabled;
            return false;

        }

        /// <summary>
        /// A disabled firewall blocks nothing, so access is reported at once; otherwise the current
        /// profile's authorized applications are scanned for the computed service path using exact,
        /// case-sensitive string equality.
        /// </summary>
        public static bool HasSDataWFAccess()
        {
            if (!IsWFEnabled())
                return true;

            bool isExists = false;
            INetFwMgr firewallManager = GetFirewallManager();
            //search WF authorized application list for the particular application
            if (firewallManager != null)
            {
                string sdataServiceName = GetSDataServiceFilename();
                foreach (INetFwAuthorizedApplication app in firewallManager.LocalPolicy.CurrentProfile.AuthorizedApplications)
                {
                    if (app.ProcessImageFileName == sdataServiceName)
                    {
                        isExists = true;
                        break;
                    }
                }
            }
            return isExists;
        } /* HasSDataWFAccess */

        /// <summary>
        /// Picks the x86 Program Files folder for a 64-bit process (IntPtr.Size 8) or for a 32-bit
        /// process on 64-bit Windows, where PROCESSOR_ARCHITEW6432 is set. For example, a 32-bit
        /// process on 64-bit Windows has size 4 but the variable set, so it takes
        /// ProgramFiles(x86).
        /// </summary>
        private static string GetSDataServiceFilename()
        {
            string path = string.Empty;
            //Get SDataService path
            if (8 == IntPtr.Size || !String.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432")))
            {
                path = Environment.GetEnvironmentVariable("ProgramFiles(x86)");//64bit machine
            }
            else
            {
                path = Environment.GetEnvironmentVariable("ProgramFiles");//32bit machine
            }

            path += @"\Common Files\Sage SData 2.0\Sage.SData.Service.exe";

            return path;
        }

        /// <summary>
        /// Turns any exception from the authorization step into false.
        /// </summary>
        public static bool Grant_WF_AccessToSData()
        {
            try
            {
                return AuthorizeApplication();
            }
            catch (Exception) { return false; }
        } /* Grant_WF_AccessToSData */


        #region Helper methods

        /// <summary>
        /// Success is judged by re-reading the firewall list rather than by the tool's exit code,
        /// because RunSettings swallows errors and waits at most scTimeOut; if the tool has not
        /// finished within that time, the check can return false.
        /// </summary>
        private static bool AuthorizeApplication()
        {
            // The name and path contain spaces and RunSettings joins arguments with single spaces,
            // so each is wrapped in double quotes to stay one argument.
            RunSettings(
                "firewall",
                @"""Sage SData Service""",
                @"""" + GetSDataServiceFilename() + "\""
                );
            return HasSDataWFAccess();

        } /* AuthorizeApplication */

        //Helper rule Addition methods:
        private static INetFwMgr GetFirewallManager()
        {
            try
            {
                // A COMException while creating the object or reading its profile yields null,
                // which every caller treats as having no firewall.
                Type objectType = Type.GetTypeFromCLSID(new Guid("{304CE942-6E39-40D8-943A-B913C40C9CD4}"));
                INetFwMgr firewallManager = Activator.CreateInstance(objectType) as INetFwMgr;

                // The value is unused; the read makes an unusable manager fail here, inside the
                // catch, instead of later in the caller.
                NET_FW_PROFILE_TYPE_ curProfile = firewallManager.CurrentProfileType;
                return firewallManager;
            }
            catch (COMException) { return null; }
        } /* GetFirewallManager */

        //Doubles single quotes so that a value stays inside its quoted query literal
        private static string EscapeQueryValue(string value)
        {
            // For example, A'B becomes A''B; null passes through unchanged.
            return value == null ? null : value.Replace("'", "''");
        } /* EscapeQueryValue */
        #endregion /* Helper methods */

        /// <summary>
        /// Sends a PUT to the local $system/registry/endpoints path with service method enable or
        /// disable, filtered to application endpoints of this entry's name, and returns the HTTP
        /// status; exceptions from Send are not caught here.
        /// </summary>
        public static HttpStatusCode EnableAdapter(EndPointEntry entry, bool enabled)
        {
            var uri = new SDataUri();
            uri.BuildLocalPath("$system", "registry", "endpoints");

            if (enabled) uri.ServiceMethod = "enable";
            else uri.ServiceMethod = "disable";

            //Get HTTP port
            SDataServiceConfig sdsCfg = SDataServiceConfig.Instance;
            string value = sdsCfg.GetValue(Setting.Port);
            uri.Port = Convert.ToInt32(value);


            // With ApplicationName A'B the filter ends in applicationName eq 'A''B'.
            uri.Where = "endPointType eq 'application' and applicationName eq '" + EscapeQueryValue(entry.ApplicationName) + "'";

            var request = new SDataRequest(uri.Uri, RequestVerb.Put);

            HttpStatusCode status = request.Send();

            return status;
        }

        //Feed retrival method
        public static HttpStatusCode GetFeed(EndPointType type, List<sTypeValue> filterList, out EndPointFeed feed)
        {
            //implicit conversion between EndPointFeed and Feed<EndPointEntry> :)
            feed = new EndPointFeed();

            var uri = new SDataUri();
            uri.BuildLocalPath("$system", "registry", "endpoints");

            //Get HTTP port
            SDataServiceConfig sdsCfg = SDataServiceConfig.Instance;
            string value = sdsCfg.GetValue(Setting.Port);
            uri.Port = Convert.ToInt32(value);

            uri.Where = "endPointType%20eq%20'" + type.ToString() + "'";

            // filterList must not be null; the other overloads always pass a list. With type
            // application and one contract filter X the result is
            // endPointType%20eq%20'application' and contractName eq 'X'.
            foreach (sTypeValue filter in filterList)
            {
                uri.Where += " and ";
                if (filter.type != null)
                {
                    switch (filter.type)
                    {
                        case EndPointType.application:
                            uri.Where += "applicationName eq '" + EscapeQueryValue(filter.value) + "'";
                            break;
                        case EndPointType.contract:
                            uri.Where += "contractName eq '" + EscapeQueryValue(filter.value) + "'";
                            break;
                        default:
                            // Filters of any other endpoint type add no clause of their own.
                            continue;
                    }
                }
            }

            try
            {
                // If the request throws, the out feed stays the empty one created at the start.
                var request = new SDataRequest(uri.Uri);

                return request.RequestFeed<EndPointEntry>(feed);

            }
            catch (Exception)
            {
            }
            // This is returned when an exception is thrown.
            return HttpStatusCode.BadRequest;
        } /* GetFeed (sTypeValue overloading) */

        /// <summary>
        /// Gets a list of endpoint entries matching the specified filter. If the required parameters are omitted, we call the overloaded method instead.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="filterType"></param>
        /// <param name="filterValue"></param>
        /// <param name="feed"></param>
        /// <returns></returns>
        public static HttpStatusCode GetFeed(EndPointType type, EndPointType? filterType, string filterValue, out EndPointFeed feed)
        {
            // At most one filter is added, and only when filterType is given; filterValue may
            // still be null, and EscapeQueryValue passes it through.
            List<sTypeValue> _lst = new List<sTypeValue>();
            if (filterType != null)
                _lst.Add(new sTypeValue(filterType, filterValue));

            return GetFeed(type, _lst, out feed);
        } /* GetFeed (Default overloading) */

        public static HttpStatusCode GetFeed(EndPointType type, out EndPointFeed feed)
        {
            // A null filter type leaves the list empty, so only the endpoint-type clause is sent.
            return GetFeed(type, null, null, out feed);
        } /* GetFeed (No filters) */


        public struct sTypeValue
        {
            public EndPointType? type;
            public string value;

            public sTypeValue(EndPointType? type, string value)
            {
                this.type = type;
                this.value = value;
            }
        }

        private delegate void BackgroundAction();

        /// <summary>
        /// The action runs on a worker thread while ShowDialog blocks the calling UI thread; the
        /// dialog is stored before RunWorkerAsync starts so the completion handler can find it.
        /// Exceptions from the action land in e.Error, which the handler does not read.
        /// </summary>
        private static void InBackground(BackgroundAction run)
        {
            var bgWorker = new BackgroundWorker();
            bgWorker.DoWork += (sender, e) => { run(); };
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);
            progressDlg = new ProgressDlg();
            bgWorker.RunWorkerAsync();
            progressDlg.ShowDialog();
        }

        public static void RestartService()
        {
            InBackground(delegate()
            {
                RunSettings("service");
            });
        }

        /// <summary>
        /// port and enableSSL are passed unquoted as separate arguments after "service".
        /// </summary>
        public static void RestartService(string port, string enableSSL)
        {
            InBackground(delegate()
            {
                RunSettings("service", port, enableSSL);
            });
        }

        /// <summary>
        /// Reloads the configuration before closing the dialog, so Instance reflects the port and
        /// SSL settings written during the restart.
        /// </summary>
        private static void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SDataServiceConfig.Instance.Load();

            if (progressDlg != null)
                progressDlg.Close();
        }

        private static string scCommand = "CalbeTro.Platform.SData.Settings.exe";
        /// <summary>
        /// Timeout in milliseconds: 5000 means WaitForExit returns after five seconds at most,
        /// leaving the process running if it has not finished.
        /// </summary>
        private static int scTimeOut = 5000;
        private static void RunSettings(params string[] arguments)
        {
            try
            {
                var startInfo = new ProcessStartInfo();
                startInfo.Verb = "open";
                startInfo.FileName = scCommand;
                startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                startInfo.WorkingDirectory = Application.StartupPath;

                StringBuilder sb = new StringBuilder();
                // Each argument gets a leading space, so ("service", "8080", "true") becomes "
                // service 8080 true"; an explicit null array leaves Arguments unset.
                if (arguments != null)
                {
                    foreach (string argument in arguments)
                    {
                        sb.Append(" ");
                        sb.Append(argument);
                    }
                    startInfo.Arguments = sb.ToString();
                }

                // Any failure here, including a missing executable, is swallowed, so callers must
                // verify the outcome themselves, as AuthorizeApplication does.
                Process process = Process.Start(startInfo);
                process.WaitForExit(scTimeOut);
            }
            catch (Exception) { }
        }
    }

}
