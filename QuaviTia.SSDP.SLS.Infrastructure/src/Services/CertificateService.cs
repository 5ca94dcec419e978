/*
 * Loads certificate plugins from a "Plugin" folder beside the executing assembly and keeps the
 * first one whose source ID and version match the configuration. The constructor runs discovery
 * once and then selects the plugin. The URL and certificate methods forward to the selected
 * plugin, and GetServiceURL can replace the URL's port with the configured one. IsValid reports
 * whether a match was found, and the other methods rely on one having been found.
 */
namespace QuaviTia.SSDP.SLS.Infrastructure.Services
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Security.Cryptography.X509Certificates;
    using System.Collections.Generic;

    using log4net;

    using QuaviTia.SSDP.SLS.Core;

    public class CertificateService : ICertificateService
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(CertificateService));

        /// <summary>
        /// Filled only by DiscoverPlugins, which adds at most one instance per DLL.
        /// </summary>
        private readonly List<ICertificatePlugin> _availablePlugins = new List<ICertificatePlugin>();
        /// <summary>
        /// Stays null when no discovered plugin matches the configured source ID and version.
        /// </summary>
        private readonly ICertificatePlugin _certificatePlugin;
        private readonly int _port;
        /// <summary>
        /// Sentinel meaning no port override: when the configured port equals -1, GetServiceURL
        /// returns the plugin's URL unchanged.
        /// </summary>
        private const int DEFAULT_PORT = -1;

        public CertificateService(ISLSConfig config)
        {
            string methodName = "Constructor";
            _log.Debug($"Entering {methodName}");

            _port = config.Port;

            // Discovery must run first, or the loop below would see an empty list. Both version
            // and ID must match, and the first match in file enumeration order wins.
            DiscoverPlugins();
            foreach (ICertificatePlugin plugin in _availablePlugins)
            {
                if (plugin.GetSourceVersion() == config.SourceVersion &&
                     plugin.GetSourceId() == config.SourceID)
                {
                    _certificatePlugin = plugin;
                    _log.Info($"{methodName} - Found plugin matching sourceID {config.SourceID} and version {config.SourceVersion}");
                    break;
                }
            }

            _log.Debug($"Leaving  {methodName}");
        }

        private void DiscoverPlugins()
        {
            string methodName = "DiscoverPlugins";
            _log.Debug($"Entering {methodName}");

            // The plugin folder is resolved from the directory of the executing assembly's first
            // module, not from the working directory.
            string dllPath = Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName;
            string pluginPath = Path.Combine(Path.GetDirectoryName(dllPath), "Plugin");

            _log.Info($"{methodName} - Searching for certificate plugins in {pluginPath}");
            if (Directory.Exists(pluginPath))
            {
                string[] assemblies = Directory.GetFiles(pluginPath, "*.dll");
                foreach (var assembly in assemblies)
                {
                    _log.Info($"{methodName} - Checking {assembly}");
                    Assembly pluginAssembly = Assembly.LoadFrom(assembly);
                    Type[] types = null;
                    // When GetTypes throws ReflectionTypeLoadException, types stays null, so the
                    // loop below falls back to an empty array and that DLL adds no plugin.
                    try
                    {
                        types = pluginAssembly.GetTypes();
                    }
                    catch (ReflectionTypeLoadException e)
                    {
                        foreach (var exception in e.LoaderExceptions)
                        {
                            _log.Error($"Load exception: {exception.Message}");
                        }
                    }
                    foreach (Type type in types ?? Type.EmptyTypes)
                    {
                        if (typeof(ICertificatePlugin).IsAssignableFrom(type))
                        {
                            // This needs a public parameterless constructor. The break keeps only
                            // the first implementing type in each DLL.
                            ICertificatePlugin plugin = Activator.CreateInstance(type) as ICertificatePlugin;
                            _availablePlugins.Add(plugin);
                            _log.Info($"{methodName} - \t {assembly} is a certificate plugin");
                            break; // go to the next assembly
                        }
                    }
                }
            }
            else
            {
                _log.Warn($"{methodName} - Plugin directory doesn't exist ({pluginPath})");
            }

            _log.Debug($"Leaving  {methodName}");
        }

        public string GetServiceURL()
        {
            string methodName = "GetServiceURL";
            _log.Debug($"Entering {methodName}");
            string returnURL = string.Empty;
            string originalURL = _certificatePlugin.GetServiceURL();
            if (_port != DEFAULT_PORT) 
            { 
                try
                {                
                    UriBuilder uriBuiler = new UriBuilder(originalURL);
                    uriBuiler.Port = _port;
                    returnURL = uriBuiler.ToString();
                    _log.Info($"{methodName} - Appended port {_port} to URL {originalURL}. New URL = {returnURL}");
                }
                catch (Exception ex) 
                {
                    returnURL = originalURL;
                    _log.Error($"{methodName} - Caught exception trying to append port {_port} to default URL {originalURL}", ex);
                    _log.Info($"{methodName} - Returning default URL without the port");    
                }
            }
            else
            {
                returnURL = originalURL;
            }
            _log.Debug($"Leaving  {methodName}. Return value = {returnURL}");
            return returnURL;
        }

        public X509Certificate2 GetSSLCertificate()
        {
            // Each call returns whatever the selected plugin supplies; nothing is cached here.
            return _certificatePlugin.GetSSLCertificate();
        }

        public X509Certificate2 GetSignatureCertificate()
        {
            return _certificatePlugin.GetSignatureCertificate();
        }

        public bool IsValid()
        {
            bool retVal = true;
            // Null here means the constructor found no matching plugin.
            if (this._certificatePlugin == null)
            {
                retVal = false;
            }
            return retVal;
        }
    }
}
