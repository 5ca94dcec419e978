using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;

namespace QuaviTia.DALRONO.People.Payroll.Interprocess
{
    /// <summary>
    /// A single instance serves every call, so any state a subclass keeps is shared across all
    /// clients and calls.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public abstract class BasePayrollServer : IPayrollInterproc
    {
        #region Inherited
        public abstract bool RestoreFile(nint hParent, string fileToRestore);
        public abstract bool BackupFile(nint hParent, string backupLocation);
        public abstract bool SwitchCompany(nint hParent, string companyDataPath, string username, string password);

        public abstract Dictionary<int, List<double>>
            CalculateErNicForJrs(Dictionary<int, List<double>> employees, System.DateTime processDate);
        #endregion

        //This is a static property as you only need one listener per process
        private static ServiceHost _server;

        /// <summary>
        /// Tries to compose a unique IPcommandmanager address from the session id
        /// and process id - for example: net.pipe://localhost/Sage50Payroll/IPayrollInterproc1 1679
        /// </summary>
        public static string ServerAddress
        {
            get
            {
                // Without a suffix every process would build the same address, so a second host
                // would fail to open on it.
                string newAddress = "net.pipe://localhost/Sage50Payroll/IPayrollInterproc";
                try
                {
                    // Session id and process id are joined by a space, for example session 1 and
                    // process 1679 give "1 1679".
                    string processIdentifier = System.Diagnostics.Process.GetCurrentProcess().SessionId.ToString()
                        + " " + System.Diagnostics.Process.GetCurrentProcess().Id.ToString();
                    newAddress += processIdentifier;
                }
                catch(System.Exception) 
                {
                }
                // If reading the process details throws, the bare prefix is returned, and a client
                // will only reach the host when it fell back the same way.
                return newAddress;
            }
        }

        /// <summary>
        /// Shortcut to quickly start the correct server in a process
        /// </summary>
        public static void StartPayrollServer<T>() where T : BasePayrollServer
        {
            StartPayrollServer<T>(ServerAddress);
        }

        /// <summary>
        /// Once you have setup the correct <see cref="BasePayrollServer"/> you want to 
        /// create your service host and expose the end point.
        /// </summary>
        public static void StartPayrollServer<T>(string serverAddress) where T : BasePayrollServer
        {
            // A null or empty address falls back to the current process's own address.
            if (string.IsNullOrEmpty(serverAddress))
                serverAddress = ServerAddress;

            //There may be multiple callers intantiating this, only start the actual service host once
            if (_server == null)
            {
                // Only the type is passed here, so WCF creates the instance, and T needs a public
                // parameterless constructor.
                _server = new ServiceHost(typeof(T));

                //Using the named pipe for ultra high speed IPC, could also use TCP over 
                //network or create your own binding
                var binding = new NetNamedPipeBinding(NetNamedPipeSecurityMode.Transport);
                // The client must use this same binding and protection level or the calls will
                // fail.
                binding.Security.Transport.ProtectionLevel = System.Net.Security.ProtectionLevel.EncryptAndSign;

                _server.AddServiceEndpoint(typeof(IPayrollInterproc), binding, serverAddress);
                // Open can throw, for example when the address is already in use; _server is then
                // already set, so later calls skip starting again.
                _server.Open();
            }
        }
    }
}
