using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Windows.Forms.Design;

using CalbeTro.Platform.Common;
using CalbeTro.Platform.DotNet;
using CalbeTroPlatformInterfaces;
using CalbeTroPlatformUIInterfaces;
using MelvoMex;
using CalbeTro.Platform.Support.DataProvider.Interfaces;
using CalbeTro.Platform.Support.Model.Interfaces;
using CalbeTro.Platform.Support.Model;
using CalbeTro.Platform.Support.UI;

namespace CalbeTro.Platform.Support
{
    #region Interface ISupportService
    [ComVisible(true)]
    [Guid("70589745-26AB-43F4-9BAE-2F9D935849FF")]
    public interface ISupportService:ISBDService
    {
        void AddDataProvider(IDataProvider dataProvider);
        void ShowSupportHomePage();
        void Refresh();
    }
    #endregion

    #region Class SupportService
    [ComVisible(true)]
    [Guid("8D8CA250-B97E-47D9-BBC0-550C587DE257")]
    [ProgIdAttribute("DALRONO.16.Platform.Support.SupportService")]
    public class SupportService:ISupportService, ISBDOperationNotify
    {
        private ISBDUserInterfaceService oUIService = null;

        private ISBDServiceSite _oSite = null;
        private bool _registeredForNotifications = false;

        private const string SERVICE_NAME = "Support Service";

        //default constructor
        public SupportService()
        {
         

        }

        // Service Identifier
        public Guid Identifier
        {
            get
            {
                // Fixed identifier under which the host looks up this service.
                return DALRONO_CLSID.CalbeTroPlatform_Support_Service;
            }
        }

        public ISBDAttributes Attributes
        {
           get
           {
             // The service exposes no attributes; callers receive null.
             return null;
           }
        }

        public string Name
        {
            get 
            { 
                return SERVICE_NAME;
            }
        }

        // ISBDService Implementation

        public void Startup()
        {
         RegisterForNotifications();
        }
        public void Shutdown()
        {
        UnregisterForNotifications();
        }

        private ISBDUserInterfaceService GetUIService()
        {
            if (oUIService == null)
            {
                // The UI service is looked up once and cached, so Site must be set before Startup
                // or any call that needs it.
                oUIService = (ISBDUserInterfaceService)Site.GetService(DALRONO_CLSID.CalbeTroPlatform_UserInterface_Service);
            }
            return oUIService;
        }

        
     
        private void RegisterForNotifications()
        {
            // Registration is idempotent; the flag is set only when the UI service accepts
            // notifications, so a later Shutdown removes only what was added.
            if (!_registeredForNotifications)
            {

                ISBDSupportsOperationNotify supportsOperationNotify = GetUIService() as ISBDSupportsOperationNotify;
                if (supportsOperationNotify != null)
                {
                    supportsOperationNotify.Add(this);
                    _registeredForNotifications = true;
                }
            }
        }
        private void UnregisterForNotifications()
        {
            // Without a successful registration, Shutdown does nothing.
            if (_registeredForNotifications)
            {
                ISBDSupportsOperationNotify supportsOperationNotify = GetUIService() as ISBDSupportsOperationNotify;
                if (supportsOperationNotify != null)
                {
                    supportsOperationNotify.Remove(this);
                    _registeredForNotifications = false;
                }
            }
        }

        #region ISBDServiceProvider Members

        public ISBDService GetService(System.Guid Indentifier)
        {
            // Delegates to the site, so Site must be assigned first or this throws.
            return _oSite.GetService(Indentifier);
        }

        public ISBDServiceSite Site
        {
            get
            {
                return _oSite;
            }

            set
            {
                // Assigning the same site again leaves the field unchanged.
                if (_oSite != value){
                    _oSite = value;
                }
            }
        }
        #endregion

        /// <summary>
        /// Called by the ISBDApplication instance after a new ISBDOperation instance
        /// has been invoked in the application
        /// </summary>
        /// <param name="Type">The type of operation invoked.</param>
        /// <param name="Source">An object that uniquely identifies the 
        ///  operation source (eg An ISBDMenuItem, ISBDMenuButton etc).</param>
        /// <param name="Arguments">An ISBDAttributes instance containing any additional 
        /// information about the operation.</param>
        public void OnOperationInvoked(DALRONOOperationType Type, object Source, ISBDAttributes Arguments)
        {
            switch (Type)
            {
                // These operations need no action; they are listed so that only closing has an
                // effect.
                case DALRONOOperationType.DALRONO_WINDOW_ACTIVATED:
                case DALRONOOperationType.DALRONO_WINDOW_CLOSED:
                case DALRONOOperationType.DALRONO_WINDOW_OPENED:
                    break;
                // Closing any window closes the support form of the currently active application,
                // not only the window being closed.
                case DALRONOOperationType.DALRONO_WINDOW_CLOSING:
                    SupportServiceController.Instance.HideMainWindow(Site);
                    break;
            }
        }   
        
        #region ISupportService Members

        public void ShowSupportHomePage()
        {
            SupportServiceController.Instance.ShowMainWindow(Site);
        }

        public void AddDataProvider(IDataProvider dataProvider)
        {
            SupportServiceController.Instance.SetDataProvider(dataProvider);
        }

        public void Refresh()
        {
            SupportServiceController.Instance.Refresh(Site);
        }

        #endregion
    }
    #endregion


    #region class SupportServiceController

    /// <summary>
    /// Use to show or hide MainForm instances.
    /// </summary>
    partial class SupportServiceController
    {
        // Use a static instance of the SupportServiceController.
        private static readonly SupportServiceController _instance =  new SupportServiceController();

        // Stores active instance of the ISupportModel.
        private ISupportModel _supportModel = null;
        /// <summary>
        /// Shared by every SupportService instance through the static singleton, so one open window
        /// blocks provider changes for all callers.
        /// </summary>
        private bool _isWindowShown = false;
        /// <summary>
        /// Default constructor. Defined to prevent other instances from
        /// being created.
        /// </summary>
        private SupportServiceController()
        {
            _supportModel = new SupportModel();
            _isWindowShown = false;
        }

        #region Properties

        /// <summary>
        /// Returns the support model instance.
        /// </summary>
        private ISupportModel SupportModel
        {
            get
            {
                return _supportModel;
            }
        }

        /// <summary>
        /// Returns a singleton instance of the SupportServiceController.
        /// </summary>
        public static SupportServiceController Instance
        {
            get
            {
                return _instance;
            }
        }

        #endregion

        public void SetDataProvider(IDataProvider dataProvider)
        {
            // While the support window is open the new provider is ignored, so the model keeps the
            // provider it was opened with until CleanUpEvent resets the flag.
            if (!_isWindowShown)
            {
                SupportModel.ApplicationDataProvider = dataProvider;
            }
        }

        public void CleanUpHandler(object sender, EventArgs e)
        { 
           // Raised through the model's CleanUpEvent; clearing the flag lets SetDataProvider take
           // effect again and turns Refresh back into a no-op.
           _isWindowShown = false;
        }

        #region MainForm Management
        // Normally these functions would be in a channel between the Service/UIService
        // this would then flip windows reffed by indexes. That is a rather chatty approach
        // so we will simply (without casting GetHelpContext to an interface in the WindowWrapper)
        // create the (proxy for the) MainForm right here and then assign it to the window.

        private void ParseHelpInformation(ISBDApplication application)
        {
            // parse for help info.
            HelpFile helpFile = HelpFileHelper.GetHelpFile(application.Attributes);
            SupportModel.HelpFilePath = helpFile.HelpFileLocation;
            SupportModel.HelpFileId = helpFile.ID;
        }
        

        /// <summary>
        /// Created and show a new MainForm instance.
        /// </summary>
        /// <param name="site">context hint.</param>
        /// <returns>MainForm instance.</returns>
        public MainForm ShowMainWindow(ISBDServiceSite site)
        {
            ISBDUserInterfaceService uiService = (ISBDUserInterfaceService)site.GetService(DALRONO_CLSID.CalbeTroPlatform_UserInterface_Service);

            ISBDApplication app = uiService.ActiveApplication;

            // parse for help info.
            ParseHelpInformation(app);

            SupportModel.ActiveApplicationName = app.Name;
            return ShowMainWindow(uiService.ActiveApplication);
        }

        /// <summary>
        /// Called by the Service when a window is closing so that whatever windows it
        /// owns are cleaned up.
        /// </summary>
        public void HideMainWindow(ISBDServiceSite site)
        {
            ISBDUserInterfaceService uiService = (ISBDUserInterfaceService)site.GetService(DALRONO_CLSID.CalbeTroPlatform_UserInterface_Service);
            HideMainWindow(uiService.ActiveApplication);
        }

        /// <summary>
        /// Searches for an existing instance of MainForm that is owned by the designated
        /// DALRONOApplication.
        /// </summary>
        /// <param name="app">The Application.</param>
        /// <returns>The MainForm if one is found, null otherwise.</returns>
        private MainForm FindMainWindow(ISBDApplication app)
        {
            ISBDWindow win;
            // Callers that only need the form discard the matching window.
            return FindMainWindow(app, out win);
        }

        /// <summary>
        /// Creates and shows a new MainForm.
        /// </summary>
        /// <param name="app">The Application that owns the Window.</param>
        /// <returns>MainForm instance.</returns>
        private MainForm ShowMainWindow(ISBDApplication app)
        {
            ISBDWindowManagerService winManager = (ISBDWindowManagerService)((ISBDUserInterfaceService)app.GetService(DALRONO_CLSID.CalbeTroPlatform_UserInterface_Service)).GetService(DALRONO_CLSID.CalbeTroPlatform_WindowManager_Service);

            ISBDWindow win;
            MainForm win32win = FindMainWindow(app, out win);

            // Only one support window per application: a new one is built and added only when none
            // is found; otherwise the existing one is brought to the front.
            if (win32win == null)
            {
                // hook cleanup event
                _isWindowShown = true;
                // Subscribed each time a new window is created, so CleanUpHandler runs once per
                // subscription that is still attached.
                SupportModel.CleanUpEvent += new EventHandler(CleanUpHandler);

                win32win = new MainForm(SupportModel);

                WindowWrapper wrapper = new WindowWrapper(winManager,win32win);

                // Help context is taken from the form only after it is constructed with the model,
                // so it reflects the help file parsed by the caller.
                wrapper.SetHelp(win32win.GetHelpContext() );
                win = wrapper;

    
                object oIndex = null;
                winManager.Windows.Add(win, DALRONOWindowType.DALRONO_WINDOW_NORMAL, ref oIndex);
            }
            else
            {
                // The existing window is activated but keeps its current page; the help data
                // parsed just before still updates the shared model.
                winManager.ActiveWindow =  win;
            }

            return win32win;
        }

        private void HideMainWindow(ISBDApplication app)
        {
            // Closing the form is the only cleanup done here; the flag is reset later through
            // CleanUpEvent.
            MainForm win32win = FindMainWindow(app);
            if (win32win!=null)
            {
                win32win.Close();
            }
         }

        /// <summary>
        /// Refresh the MainForm.
        /// </summary>
        /// <param name="site"></param>
        public void Refresh(ISBDServiceSite site)
        {
            // Nothing to refresh unless a window was opened and not yet cleaned up.
            if(_isWindowShown)
            {
                
            ISBDUserInterfaceService uiService = (ISBDUserInterfaceService)site.GetService(DALRONO_CLSID.CalbeTroPlatform_UserInterface_Service);
            // A missing UI service makes Refresh a no-op rather than an error.
            if(uiService!=null)
            {
                MainForm mainForm = FindMainWindow(uiService.ActiveApplication);
                if (mainForm != null)
                {
                    mainForm.RefreshPage();
                }
            }
        }        
        }
        #endregion
        
    }
    #endregion
}
