/*
 * Forwards each payroll contract call over a WCF named-pipe channel to a server at the given
 * address, using the same transport security as the server side. The channel is built once in the
 * constructor. If building it throws, the channel stays null, and each method then returns false
 * or an empty dictionary instead of calling out.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace QuaviTia.DALRONO.People.Payroll.Interprocess
{
    public class PayrollClient : IPayrollInterproc
    {
        private readonly IPayrollInterproc _channel;

        /// <summary>
        /// The default address is built from the current process's session and process id, so this
        /// form only reaches a server started in the same process.
        /// </summary>
        public PayrollClient()
            : this(BasePayrollServer.ServerAddress)
        { }

        public PayrollClient(string serverAddress)
        {
            try
            {
                if (string.IsNullOrEmpty(serverAddress))
                    serverAddress = BasePayrollServer.ServerAddress;

                // These settings must match the binding BasePayrollServer opens its endpoint with,
                // otherwise the two sides cannot connect.
                NetNamedPipeBinding binding = new NetNamedPipeBinding(NetNamedPipeSecurityMode.Transport);
                binding.Security.Transport.ProtectionLevel = System.Net.Security.ProtectionLevel.EncryptAndSign;
                EndpointAddress endpoint = new EndpointAddress(serverAddress);
                _channel = ChannelFactory<IPayrollInterproc>.CreateChannel(binding, endpoint);
                //Set timeout of payroll commands to 24 hours (however I have seen some commands run
                //much faster - this is to allow for server slowdown etc)
                ((IContextChannel)_channel).OperationTimeout = new System.TimeSpan(1, 0, 0, 0);
            }
            catch (System.Exception)
            {
                //Simulate _channel being null
            }
        }

        #region Inherited
        public bool RestoreFile(nint hParent, string fileToRestore)
        {
            if (_channel == null)
                return false;
            return _channel.RestoreFile(hParent, fileToRestore);
        }

        public bool BackupFile(nint hParent, string backupLocation)
        {
            if (_channel == null)
                return false;
            return _channel.BackupFile(hParent, backupLocation);
        }

        public bool SwitchCompany(nint hParent, string companyDataPath, string username, string password)
        {
            if (_channel == null)
                return false;
            return _channel.SwitchCompany(hParent, companyDataPath, username, password);
        }

        public Dictionary<int, List<double>> CalculateErNicForJrs(Dictionary<int, List<double>> employees,
            System.DateTime processDate)
        {
            // An empty result here looks the same to callers as a server that returned no
            // employees.
            if (_channel == null)
                return new Dictionary<int, List<double>>();
            return _channel.CalculateErNicForJrs(employees, processDate);
           
        }
        #endregion
    }
}
