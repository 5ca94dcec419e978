using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using BelneLor.Common.Controls;
using CalbeTro.Platform.DotNet;

namespace CalbeTro.Platform.InProductDiscovery
{
    /// <summary>
    /// COM clients bind to this interface by its Guid, so the Guid must stay the same while the
    /// member list is extended.
    /// </summary>
    [ComVisible(true)]
    [Guid("4C58929E-F36F-4C3B-B168-95AA8FB253FF")]
    public interface IInProductDiscoveryService : CalbeTroPlatformInterfaces.ISBDService,
        CalbeTroPlatformInterfaces.ISBDComponent,
        CalbeTroPlatformInterfaces.ISBDServiceProvider
    {
        /// <summary>
        /// Registers a list of name:value attributes which the service should use.
        /// </summary>
        /// <param name="attributes">The name:value attributes which the service should use.</param>
        void RegisterAttributes(CalbeTroPlatformInterfaces.ISBDAttributes2 attributes);
        
        /// <summary>
        /// Adds a new controller;  the controller will be used if javascript calls will for it
        /// by name.  If a previous controller existed with the same name, it will be replaced.
        /// </summary>
        /// <param name="controllerName">The name of the controller.</param>
        /// <param name="controller">The controller to use when the script calls for it by name.</param>
        void RegisterController(string controllerName, IWebContentController controller);
        
        /// <summary>
        /// Unregisters a named controller.  If a default controller exists, it will be restored.
        /// </summary>
        /// <param name="controllerName"></param>
        void UnregisterController(string controllerName);

        /// <summary>
        /// Displays the In Product Discovery page in a browser window, using the 
        /// attributes provided.
        /// </summary>
        /// <param name="refreshExisting">True to refresh data on the current browser, if the browser already exists.</param>
        void ShowIPDPage(bool refreshExisting);
    }

    /// <summary>
    /// The script handler finds implementations by the name passed from the page with "Controller"
    /// appended, so they must be registered under that full name.
    /// </summary>
    [ComVisible(true)]
    [Guid("DCB0DD7C-701F-45FA-89FF-A30A090175BD")]
    public interface IWebContentController
    {
        /// <summary>
        /// Executes an action using the passed-in data.
        /// </summary>
        /// <param name="jsonData">The action to execute;  for a one-way call such as launching an application, this could be
        /// in JSON format and would include all information necessary.</param>
        /// <param name="comDocument">If the controller needs to return a value, this COM document object can be used
        /// to call back to the web browser.</param>
        void Execute(string jsonData, mshtml.IHTMLDocument2 comDocument);
    }

    [ComVisible(true)]
    [Guid("6BB3C90B-2315-4EB2-9858-5186400E3C92")]
    [ProgId("DALRONO.16.Platform.InProductDiscovery.InProductDiscoveryService")]
    public partial class InProductDiscoveryService : IInProductDiscoveryService,
        CalbeTroPlatformInterfaces.ISBDOperationNotify
    {
        #region Private Member Variables

        private const string SERVICE_NAME = "In-Product Discovery Service";
        /// <summary>
        /// The product name fills {0}. This UK template is used unless the locale attribute is
        /// en-IE.
        /// </summary>
        private const string DEFAULT_URI_TEMPLATE_UK = @"https://shop.uk.example/inproduct/{0}.aspx";
        private const string DEFAULT_URI_TEMPLATE_IE = @"https://shop.ie.example/inproduct/{0}.aspx";
        /// <summary>
        /// These keys must stay lower case, because RegisterAttributes lowercases every name before
        /// storing it.
        /// </summary>
        private const string PROPERTY_CUSTOM_URI = @"ipduri";
        private const string PROPERTY_PRODUCT = @"productname";
        private const string PROPERTY_VERSION = @"versionid";
        private const string PROPERTY_LOCALE = @"locale";

        private CalbeTroPlatformUIInterfaces.ISBDUserInterfaceService _uiService = null;
        private CalbeTroPlatformInterfaces.ISBDServiceSite _site = null;
        /// <summary>
        /// This stays empty after Startup, so UnregisterController only restores an entry when one
        /// has been added here.
        /// </summary>
        private Dictionary<string, IWebContentController> _defaultControllers;
        /// <summary>
        /// MainForm and ScriptHandler receive this same instance, so controllers registered after
        /// the window opens are found by script calls without a refresh.
        /// </summary>
        private Dictionary<string, IWebContentController> _controllers;
        private Dictionary<string, string> _appAttributes = new Dictionary<string, string>();

        #endregion


        #region Constructor

        /// <summary>
        /// Constructors
        /// </summary>
        public InProductDiscoveryService()
        {
        }

        #endregion

        #region ISBDService implementation

        /// <summary>
        /// The service site reference.
        /// </summary>
        public CalbeTroPlatformInterfaces.ISBDServiceSite Site
        {
            get
            {
                return _site;
            }

            set
            {
                if (_site != value)
                {
                    _site = value;
                }
            }
        }


        /// <summary>
        /// Unique identifier representing this particular service. 
        /// A GUID is preferred.
        /// 
        /// This identifier should match the attribute used on the
        /// DALRONOServiceProvider method when the service is registered
        /// with the platform.
        /// </summary>
        public Guid Identifier
        {
            get
            {
                return MelvoMex.DALRONO_CLSID.CalbeTroPlatform_InProductDiscovery_Service;
            }
        }


        /// <summary>
        /// Miscellaneous attributes which may need to be passed initially, and
        /// should be accessible while the service is active (e.g. after startup).
        /// 
        /// This is simply an extension point.  I.e. Building a feature, discover 
        /// that I'd like the service to be able to interrogate or modify extra 
        /// information at run. After the service started, but during its active period.
        /// </summary>
        public CalbeTroPlatformInterfaces.ISBDAttributes Attributes
        {
            get
            {
                return null;
            }
        }


        /// <summary>
        /// The user friendly name of the service.
        /// </summary>
        public string Name
        {
            get
            {
                return SERVICE_NAME;
            }
        }


        /// <summary>
        /// Startup will be called by the Platform once all enabled services
        /// are loaded. 
        /// 
        /// No user interface should be displayed when called from this method. 
        /// User interface will be invocable once the platform has responded
        /// that all services are ready. 
        /// 
        /// The service should establish its connections with other services 
        /// within this method, as it will be guaranteed to be the only service 
        /// that does not have its Startup method invoked while the other services 
        /// are able to return spurious errors.
        /// </summary>
        public void Startup()
        {
            // Get the ISBDUserInterfaceService so we can listen for operations like
            // minimizing or closing
            var operationNotify = GetUIService() as CalbeTroPlatformInterfaces.ISBDSupportsOperationNotify;
            // The UI service may not support notifications; in that case no subscription is made,
            // and Shutdown makes the same check.
            if (operationNotify != null)
            {
                operationNotify.Add(this);
            }

            // Both dictionaries are created here, so controllers cannot be registered,
            // unregistered or shown before Startup runs.
            _defaultControllers = new Dictionary<string, IWebContentController>();
            // This starts as a copy, so registering over a name never changes the default stored
            // for it.
            _controllers = new Dictionary<string, IWebContentController>(_defaultControllers);
        }


        /// <summary>
        /// Shutdown will be called by the Platform when the platform no longer
        /// needs the service. 
        /// 
        /// All resources held and connections with other services should be 
        /// discarded at this time.
        /// </summary>
        public void Shutdown()
        {
            // Stop listening for operations on the user interface service
            var operationNotify = GetUIService() as CalbeTroPlatformInterfaces.ISBDSupportsOperationNotify;
            if (operationNotify != null)
            {
                operationNotify.Remove(this);
            }
        }

        #endregion

        #region ISBDServiceProvider implementation

        /// <summary>
        /// Returns the service with the given identifier from the service site.
        /// </summary>
        /// <param name="indentifier">The identifier of the service.</param>
        public CalbeTroPlatformInterfaces.ISBDService GetService(Guid indentifier)
        {
            // Site must already be set, because it is used here with no check.
            return _site.GetService(indentifier);
        }

        #endregion

        #region ISBDOperationNotify implementation

        /// <summary>
        /// Called when an operation is invoked on the user interface.
        /// </summary>
        public void OnOperationInvoked(CalbeTroPlatformInterfaces.DALRONOOperationType opType, object source, CalbeTroPlatformInterfaces.ISBDAttributes arguments)
        {
        }

        #endregion

        #region IInProductDiscoveryService implementation

        /// <summary>
        /// Registers a list of name:value attributes which the service should use.
        /// Names are stored in lower case.
        /// </summary>
        public void RegisterAttributes(CalbeTroPlatformInterfaces.ISBDAttributes2 attributes)
        {
            // A null argument keeps the previous attributes. Any other argument replaces all of
            // them.
            if (attributes != null)
            {
                _appAttributes.Clear();
                foreach (string key in attributes.Keys)
                {
                    object value = attributes[key];
                    // Names that differ only by case, such as "Locale" and "locale", share one
                    // key, and Add then throws.
                    _appAttributes.Add(key.ToLower(), value.ToString());
                }
            }
        }

        /// <summary>
        /// Adds or replaces a named controller.
        /// </summary>
        public void RegisterController(string controllerName, IWebContentController controller)
        {
            // Blank names and null controllers are ignored silently. An existing name is
            // overwritten.
            if (!string.IsNullOrWhiteSpace(controllerName) && controller != null)
            {
                _controllers[controllerName] = controller;
            }
        }

        /// <summary>
        /// Removes a named controller, restoring the default one if it exists.
        /// </summary>
        public void UnregisterController(string controllerName)
        {
            // The default is restored only when the name was actually registered, because the &&
            // checks stop at the first false.
            if (!string.IsNullOrWhiteSpace(controllerName)
                && _controllers.Remove(controllerName)
                && _defaultControllers.ContainsKey(controllerName))
            {
                _controllers.Add(controllerName, _defaultControllers[controllerName]);
            }
        }

        /// <summary>
        /// Displays the In Product Discovery page, creating the window if needed.
        /// </summary>
        public void ShowIPDPage(bool refreshExisting)
        {
            CalbeTroPlatformUIInterfaces.ISBDWindow window;
            CalbeTroPlatformUIInterfaces.ISBDWindowManagerService windowManager;
            MainForm form = FindIPDWindow(out window, out windowManager);
            // With no window manager, nothing is shown and no error is raised.
            if (windowManager != null)
            {
                if (form == null)
                {
                    Uri address = BuildURI();
                    // If the address cannot be built, no window is created and the caller is not
                    // told.
                    if (address != null)
                    {
                        form = new MainForm(_controllers, address);
                        window = new WindowWrapper(windowManager, form);
                        object windowData = null;
                        windowManager.Windows.Add(window, default(CalbeTroPlatformUIInterfaces.DALRONOWindowType), ref windowData);
                    }
                }
                else
                {
                    // The existing page is only reloaded, so changed attributes are not applied.
                    // The address fixed at creation is reused.
                    if (refreshExisting)
                    {
                        form.Refresh(_controllers);
                    }
                    // The existing window is activated whether or not it was refreshed.
                    windowManager.ActiveWindow = window;
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Builds the address of the page from the registered attributes.
        /// Returns null if the address cannot be built.
        /// </summary>
        private Uri BuildURI()
        {
            Uri result = null;
            try
            {
                string customUri = null;
                // A custom address overrides everything else. The locale, product and version are
                // not applied on this path.
                if (_appAttributes.TryGetValue(PROPERTY_CUSTOM_URI, out customUri))
                {
                    result = new Uri(customUri);
                }
                else
                {
                    string template = DEFAULT_URI_TEMPLATE_UK;
                    string locale = null;
                    // The comparison ignores case, so "en-ie" also selects the IE template. A
                    // missing or different locale uses the UK template.
                    if (_appAttributes.TryGetValue(PROPERTY_LOCALE, out locale) && locale.ToUpper() == "EN-IE")
                    {
                        template = DEFAULT_URI_TEMPLATE_IE;
                    }

                    string product = null;
                    if (!_appAttributes.TryGetValue(PROPERTY_PRODUCT, out product))
                    {
                        // A missing product gives ".../inproduct/.aspx".
                        product = string.Empty;
                    }

                    UriBuilder builder = new UriBuilder(string.Format(template, product));
                    string version = null;
                    if (_appAttributes.TryGetValue(PROPERTY_VERSION, out version))
                    {
                        string versionQuery = string.Format("{0}={1}", PROPERTY_VERSION, version);
                        // The Query getter returns a leading "?" and the setter adds one.
                        // Substring(1) drops it so the result does not start with "??". A length
                        // of 1 means only "?" is present.
                        if (builder.Query != null && builder.Query.Length > 1)
                        {
                            builder.Query = string.Format("{0}&{1}", builder.Query.Substring(1), versionQuery);
                        }
                        else
                        {
                            builder.Query = versionQuery;
                        }
                    }

                    result = builder.Uri;
                }
            }
            catch (Exception)
            {
                result = null;
            }

            return result;
        }

        private CalbeTroPlatformUIInterfaces.ISBDUserInterfaceService GetUIService()
        {
            // The service is fetched once and cached. Site must be set by then, which includes
            // when Shutdown runs.
            if (_uiService == null)
            {
                _uiService = (CalbeTroPlatformUIInterfaces.ISBDUserInterfaceService)Site.GetService(MelvoMex.DALRONO_CLSID.CalbeTroPlatform_UserInterface_Service);
            }

            return _uiService;
        }

        #endregion
    }
}
