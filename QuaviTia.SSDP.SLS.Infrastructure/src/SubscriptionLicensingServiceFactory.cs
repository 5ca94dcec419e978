/*
 * COM-visible entry point that builds the licensing service and all its parts from one config
 * object. Logging is configured first, then the certificate service; if the certificate service is
 * not valid, nothing else is built. Otherwise the device descriptor is read once and the same
 * instance is passed to the validator, the registrar and the repository. A service proxy with the
 * configured timeout is wrapped and handed to the registrar, and the repository is built from the
 * remaining factories. Any exception, or an invalid certificate, is logged as fatal and gives a
 * null result.
 */
using log4net;
using log4net.Config;
using QuaviTia.SSDP.SLS.Core;
using QuaviTia.SSDP.SLS.Infrastructure.Services;
using QuaviTia.SSDP.SLS.Wrapper;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace QuaviTia.SSDP.SLS.Infrastructure
{
    /// <summary>
    /// AutoDispatch exposes the class to COM clients through late-bound IDispatch, and the fixed
    /// Guid keeps its class ID stable across builds.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [Guid("F0C09BFA-E6A3-4026-B03A-0E094195A504")]
    public class SubscriptionLicensingServiceFactory : ISubscriptionLicensingServiceFactory
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(SubscriptionLicensingServiceFactory));
        /// <summary>
        /// Looked for in the repository folder when the config gives no logging file.
        /// </summary>
        private const string DEFAULT_CONFIG_FILENAME = "sls_logging.config";

        public ISubscriptionLicensingService GetSubscriptionLicensingService(ISLSConfig config)
        {
            ISubscriptionLicensingService subscriptionLicensingService = null;

            try
            {
                // Runs first so that messages from the objects built below go to the configured
                // appenders.
                ConfigureLogger(config);

                ICertificateService certificateService = new CertificateService(config);

                if (certificateService.IsValid() == true)
                {
                    IDeviceService deviceService = new DeviceService();
                    // Read once here so the validator, registrar and repository all work from the
                    // same hardware signature.
                    DeviceDescriptor deviceDescriptor = deviceService.GetDeviceDescriptor();
                    IDocumentValidator documentValidator = new DocumentValidator(certificateService, deviceDescriptor);
                    ISoftwareFactory softwareFactory = new SoftwareFactory();
                    IDocumentFactory documentFactory = new DocumentFactory();
                    IEntitlementFactory entitlementFactory = new EntitlementFactory();
                    IBase64EncodingHelper base64Helper = new Base64EncodingHelper();
                    IEntitlementRequestFactory entitlementRequestFactory = new EntitlementRequestFactory(config, certificateService);
                    ISubscriptionLicenceServiceProxyFactory factory = new SubscriptionLicenceServiceProxyFactory(certificateService);
                    SubscriptionLicenceServiceProxy slsProxy = factory.CreateSubscriptionLicenceServiceProxy();
                    // Taken from config in milliseconds.
                    slsProxy.Timeout = config.ServiceTimeoutMilliSecs;
                    ISubscriptionLicenceServiceWrapper slsWrapper = new SubscriptionLicenceServiceWrapper(slsProxy, base64Helper);
                    ISoftwareRegistrar softwareRegistrar = new SoftwareRegistrar(deviceDescriptor, slsWrapper, config);
                    ISoftwareRepository softwareRepository = new SoftwareRepository(config, deviceDescriptor, softwareRegistrar, documentValidator, softwareFactory, documentFactory, entitlementFactory, entitlementRequestFactory);

                    subscriptionLicensingService = new SubscriptionLicensingService(softwareRepository, softwareRegistrar);
                }
                else
                {
                    _log.Fatal("Failed to find a valid certificate plugin.");
                }
            }
            catch (Exception ex)
            {
                _log.Fatal("Failed to create the SubscriptionLicensingService. ", ex);
            }

            // Null means construction failed; the reason is only in the log.
            return subscriptionLicensingService;
        }

        private void ConfigureLogger(ISLSConfig config)
        {
            string loggingConfigFile = config.LoggingConfigFile;

            if (string.IsNullOrEmpty(loggingConfigFile))
            {
                // The default location depends on the repository path resolved from the same
                // config.
                loggingConfigFile = Path.Combine(SoftwareRepository.GetRepositoryPath(config), DEFAULT_CONFIG_FILENAME);
            }

            // When the file is missing, log4net is not configured and none of the settings below
            // are logged.
            if (File.Exists(loggingConfigFile))
            {
                XmlConfigurator.Configure(new FileInfo(loggingConfigFile));

                _log.Info("Initialising Licensing Service...");
                StringBuilder configDisplay = new StringBuilder("Configuration options:");
                // {0,40} right-aligns each label in a 40-character column, so the values line up.
                configDisplay.AppendFormat("\n {0,40} : {1}", "SourceID", config.SourceID);
                configDisplay.AppendFormat("\n {0,40} : {1}", "SourceVersion", config.SourceVersion);
                configDisplay.AppendFormat("\n {0,40} : {1} milliseconds", "Service Timeout", config.ServiceTimeoutMilliSecs);

                if (string.IsNullOrEmpty(config.Locale) == false)
                {
                    configDisplay.AppendFormat("\n {0,40} : {1}", "Locale", config.Locale);
                }
                // The port is listed only when it is not -1.
                if (config.Port != -1)
                {
                    configDisplay.AppendFormat("\n {0,40} : {1}", "Port Number", config.Port);
                }
                if (string.IsNullOrEmpty(config.RepositoryPath) == false)
                {
                    configDisplay.AppendFormat("\n {0,40} : {1}", "Override default Repository Folder", config.RepositoryPath);
                }
                // Listed only when the config set it explicitly, not when the default file was
                // used.
                if (string.IsNullOrEmpty(config.LoggingConfigFile) == false)
                {
                    configDisplay.AppendFormat("\n {0,40} : {1}", "Override default Log Config", config.LoggingConfigFile);
                }

                _log.Info(configDisplay.ToString());
            }
        }
    }
}
