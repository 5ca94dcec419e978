// Stand-in for PayrollSDK.CPayrollSDKHost, the native payroll program's bridge to the SDK (a
// C++/CLI class of the program, not rebuilt here). The program signs in to the company it has
// open and hands out that session's app services; here the host that opens the company sets Login,
// and the services come from an SDK.API session over it. With no company open, or a login the
// company refuses, GetService throws SecurityException, as the bridges expect.
using System.Security;
using SDK.API;
using SDK.API.Interfaces;

namespace PayrollSDK
{
    public class CPayrollSDKHost
    {
        private static readonly object _lock = new object();
        private static Api _api;

        /// <summary>
        /// The company the payroll program has open and the user signed in to it; null when no
        /// company is open.
        /// </summary>
        public static IClientLogin Login { get; set; }

        public T GetService<T>() where T : class, IAppService
        {
            lock (_lock)
            {
                if (Login == null)
                    throw new SecurityException("No company is open.");

                if (_api == null)
                    _api = Api.GetOrCreateApi(Login);

                return _api.Get<T>();
            }
        }

        /// <summary>
        /// Closes the company: its session ends with its services.
        /// </summary>
        public static void Close()
        {
            lock (_lock)
            {
                _api?.Dispose();
                _api = null;
                Login = null;
            }
        }
    }
}
