using System;
using System.Linq;
using System.Reflection;
using NHibernate;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.Persistence.nHibernate
{
    /// <summary>
    /// This is needed for all this data persistence to work
    /// </summary> 
    public class SessionWrapper : ISessionWrapper, IDisposable
    {
        #region Fields and Properties

        /// <summary>
        /// Represents my connection to the database
        /// </summary>
        private IThreadedSession _session;

        /// <summary>
        /// Represents the lifetime of the nHibernate data layer.
        /// At the end of this class, it is necessary to release
        /// the resources that this allocates.
        /// </summary>
        private ISessionFactory _sessionFactory;

        #region Async Processing
        private static readonly object _lockObject = new object();
        #endregion

        #endregion

        #region Constructor and Methods

        /// <summary>
        /// This class does all the data persistence and must be instantiated.
        /// Its lifetime should be that of the application that needs it.
        /// </summary>
        /// <param name="factory">The SessionFactory defines the mappings.</param>
        public SessionWrapper(ISessionFactory factory)
        {
            _sessionFactory = factory;
            OpenSession();
        }

        public IThreadedSession Session
        {
            get { return _session; }
        }

        /// <summary>
        /// Releases the session factory.
        /// </summary>
        public void Dispose()
        {
            if (_sessionFactory != null)
            {
                _sessionFactory.Dispose();
                _sessionFactory = null;
            }
        }

        #region Async Processing Code - ISessionWrapper
        public static void FlushAllSessions(IDisposableDictionary sessionCache, Boolean reopen = true)
        {
        }

        #endregion

        #region Constructor / Open Access to Session
        /// <summary>
        /// Returns one wrapper per mapping assembly. The cache key is built from the assembly's
        /// full name, so callers that pass different connection strings for the same assembly share
        /// the first wrapper that was created.
        /// </summary>
        internal static ISessionWrapper GetOrCreate(IDisposableDictionary sessionCache, string connectionString, IMappingContainerAssembly mapperAssembly)
        {
            Assembly sqlMapAssembly = mapperAssembly.Assembly;
            String _Key = "SessionFactory:" + sqlMapAssembly.FullName;

            // Does it need to be locked?  yes. due to the async calls from the UI
            lock (_lockObject)
            {
                return sessionCache.GetOrCreate(_Key, () =>
                {
                    // The configuration is built in memory only, because CacheToDisk is false.
                    var configurationManager = new ConfigurationManager(
                        new ConfigurationManager.Settings
                        {
                            CacheToDisk = false,
                            ConfigPath = @"C:\",
                            ConnectionString = connectionString,
                            DomainContextAssembly = mapperAssembly.Assembly
                        });
                    return new SessionWrapper(configurationManager.GetConfiguration().BuildSessionFactory());
                });
            }
        }
        #endregion

        #region Used to open a session
        private void OpenSession()
        {
            _session = new ThreadedSession(_sessionFactory);
        }
        #endregion
        #endregion
    }
}
