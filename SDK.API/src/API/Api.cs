/*
 * Gives a client one connected SDK session. GetOrCreateApi builds an Api, whose constructor hooks
 * assembly resolution, and Connect authenticates the login through a new Session and keeps the
 * returned token. Get and Get<T> require that session, check the caller's authorisation for the
 * service class with the token, and return the session's cached service instance. Disconnect,
 * called directly or through Dispose, unhooks the resolver, disposes the session and drops the
 * token; creation and disconnection lock the same static dictionary, so they do not interleave.
 */
using SDK.API.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SDK.API.IoC;
using SDK.AppServices;
using SDK.CrossCutting;

namespace SDK.API
{
    public class Api : IApi, IServiceApi, IDisposable
    {
        /// <summary>
        /// Keyed by database path; ApiIdentifier reads it, and it is the lock object for creating
        /// and disconnecting instances.
        /// </summary>
        private static readonly Dictionary<string, ApiCache> ApiCache = new Dictionary<string, ApiCache>();
        private Session _session;
        private bool _connected;
        private IToken Token { get; set; }
        internal Guid Guid;

        private Api()
        {
            // Each instance registers on the process-wide AppDomain event; Disconnect removes the
            // handler only when a session exists.
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
            Guid = System.Guid.NewGuid();
        }

        public static Api GetOrCreateApi(IClientLogin loginDetails)
        {
            lock (ApiCache)
            {
                // Each call constructs and connects a new instance. An authentication exception
                // reaches the caller, and no instance is returned.
                var instance = new Api();
                instance.Connect(loginDetails);
                new ApiCache(instance);
                return instance;
            }
        }

        public static System.Guid ApiIdentifier(string databasePath)
        {
            // A path that is not in the dictionary gives Guid.Empty rather than an exception.
            if (!ApiCache.ContainsKey(databasePath)) return System.Guid.Empty;
            return ApiCache[databasePath].Api.Guid;
        }

        public bool Connected()
        {
            return _connected;
        }

        private bool Connect(IClientLogin loginDetails)
        {
            // A later call on an instance that already has a session changes nothing and returns
            // false.
            if (_session == null)
            {
                if (loginDetails == null)
                {
                    _connected = true;
                    return false;
                }
                // The company is mapped to an InternalCompany, which keeps the client company's
                // ThrowIfFileMissing.
                var login = new BasicLogin()
                {
                    UserName = loginDetails.UserName,
                    Password = loginDetails.Password,
                    Company = loginDetails.Company.Convert()
                };
                // The MDW path is set only for logins that also implement IClientLoginAccess;
                // otherwise it stays null.
                var la = loginDetails as IClientLoginAccess;
                if (la != null)
                {
                    login.MdwPath = la.PayrollMdwPath;
                }
                // The session is assigned before authenticating, so a failed login leaves it set
                // while the token stays null and _connected stays false.
                _session = new Session();
                try
                {
                    Token = _session.Authentication.AuthenticateUser(login);
                }
                catch (System.Security.SecurityException)
                {
                    throw;
                }
                catch (Exception)
                {
                    throw;
                }
                _connected = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Allows the client to disconnect from the API.
        /// </summary>
        public bool Disconnect()
        {
            lock (ApiCache)
            {
                // Cleared first because Dispose checks this flag, so the Dispose call below does
                // not come back into Disconnect.
                _connected = false;
                if (_session != null)
                {
                    AppDomain.CurrentDomain.AssemblyResolve -= CurrentDomain_AssemblyResolve;
                    _session.Dispose();
                    _session = null;
                }
                Token = null;
                Dispose();
                return true;
            }
        }

        private void CheckValidSession()
        {
            if (_session == null)
            {
                throw new InvalidOperationException("Tried to use an SDK session when one hasn't been connected to.");
            }
        }

        /// <summary>
        /// The app-service interfaces that this session's elements offer.
        /// </summary>
        public List<Type> Domains()
        {
            CheckValidSession();
            return _session.Domains();
        }

        public IAppService Get(Type t)
        {
            CheckValidSession();
            // The service is created or taken from the session cache before its runtime type is
            // checked, whereas Get<T> checks T before anything is created.
            var service = _session.Get(t, Token);
            if (service != null)
            {
                CheckAppServiceAuthorisation(service.GetType());
            }
            return service;
        }

        public T Get<T>()
            where T : class, IAppService
        {
            CheckValidSession();
            CheckAppServiceAuthorisation<T>();
            return _session.Get<T>(Token);
        }

        public IResult Upgrade(CommandOperation operation)
        {
            return null;
        }

        private void CheckAppServiceAuthorisation<T>()
            where T : class, IAppService
        {
            CheckValidSession();
            _session.AuthorisationProvider.CheckClassAuthorisation(typeof(T), Token);
        }

        private void CheckAppServiceAuthorisation(Type t)
        {
            CheckValidSession();
            _session.AuthorisationProvider.CheckClassAuthorisation(t, Token);
        }

        public string SupportedDataVersion => "1.0";

		public IClientCompany DefaultCompany { get; set; }

        public bool CheckVersion()
        {
            string upgradeLastline = null;

            return this.SupportedDataVersion == upgradeLastline;
        }

        public void Dispose()
        {
            // Because of this guard, disposing an instance that is already disconnected does
            // nothing.
            if (_connected)
                Disconnect();
        }

        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            if (args.Name.ToLower().Contains("log4net"))
                return Assembly.LoadFrom("log4net.dll");

            if (args.Name.ToLower().Contains("newtonsoft.json") && args.Name.ToLower().Contains("version=10.0.0.0"))
                return Assembly.LoadFrom("Newtonsoft.Json.dll");
            
            return null;
        }
    }
}
