using System;
using System.Runtime.InteropServices;
using System.Collections;
using CalbeTroPlatformInterfaces;
using CalbeTro.Platform.Persistence;
using CalbeTro.Platform.Common;
using System.Collections.Generic;
using CalbeTro.Platform.SharedData.Properties;
using CalbeTro.Platform.SharedData.Mobile;
using CalbeTroCommon;
using CalbeTro.Platform.Installation.SoftwareUpdates.Common;
using CalbeTroPlatform;
using System.Windows.Forms;
using BelneLor.Common.Controls;
using CalbeTro.Platform.DotNet;
using MelvoMex;
using CalbeTro.Platform.DotNet.COM;
using CalbeTroPlatformUIInterfaces;

namespace CalbeTro.Platform.SharedData
{

    [ComVisible(true), Guid("34F67738-AF40-4B92-A558-71D549462B3A"), ProgId("DALRONO.16.Platform.SharedData.SharedDataService"),
    ClassInterface(ClassInterfaceType.None),
    ComDefaultInterface(typeof(ISBDSharedDataService))]
    public class SharedDataService : ISBDSharedDataService2, ISBDOperationNotify
    {
        // Taken from old ATL validator 
        public const String TOOLS = "Tools";
        /// <summary>
        /// Invoking this command name opens the same options dialog as Common Options.
        /// </summary>
        public const String SHOW_CREDENTIALS = "__DALRONO_ShowCredentials"; // copied from SRMSCommandControllerConst.GetShowCredentialsCommnad
        public const String COMMON_OPTIONS = "CommonOptions";

        private static string _strMessage;
        private const String NAME = "Shared Data Service";
        private const String ATTRIB_ALT_ABOUT_TEXT = "__DALRONO__AltAboutText"; // old values TOOLS, _T_APP_UI_FORM_ABOUT, _T_CTRESID_ABOUT 

        #region Members

        private ISBDServiceSite _oSite;

        private ISBDUserInterfaceService _uiService;

        private Dictionary<string, object> _oSharedData;

        /// <summary>
        /// Held only in memory. SetValue stores it here instead of in the shared data file, and
        /// GetValue does not return it.
        /// </summary>
        private bool _bUseIAUXLayout;

        /// <summary>
        /// Maps each window's Text to its handle. Hashtable.Add throws on a duplicate key, so two
        /// windows with the same caption cannot both be registered.
        /// </summary>
        private Hashtable htWindowHandles;

        private List<ISBDConfigAddIn> lAddIns;

        readonly private string sUseIAUXLayout = "UseIAUXLayout";

        #endregion

        /// <summary>
        /// Derived from DllImport -- Obtains the ProgId from a Guid.
        /// </summary>
        /// <param name="clsid">clsid</param>
        /// <returns>ProgId as a String</returns>
        [DllImport("ole32.dll", CharSet = CharSet.Unicode, PreserveSig = false)]
        private static extern string ProgIDFromCLSID([In] ref Guid clsid);

        /// <summary>
        /// A readonly List to track instances of ISBDConfigAddIn (i.e. resuable Options dialog control)
        /// </summary>
        public List<ISBDConfigAddIn> AddIns
        {
            get
            {
                return lAddIns;
            }
        }

        /// <summary>
        /// A Hashtable to track instances of ISBDConfigAddIn (i.e. resuable Options dialog control)
        /// </summary>
        public Hashtable WindowHandles
        {
            get
            {
                if (htWindowHandles == null)
                {
                    htWindowHandles = new Hashtable();
                }
                return htWindowHandles;
            }
        }

        /// <summary>
        /// Add the control from the property dialog into a Hashtable structure to be used later.
        /// </summary>
        /// <param name="windowHandle"></param>
        public void AddPropertiesWindow(int windowHandle)
        {
            // FromHandle only finds controls created by Windows Forms in this process. Foreign
            // handles give null and are rejected.
            System.Windows.Forms.Control control = System.Windows.Forms.Control.FromHandle(new IntPtr(windowHandle));
            if (control != null)
            {
                // These windows are added as extra tabs every time the options dialog is shown,
                // after the registered add-ins.
                WindowHandles.Add(control.Text, windowHandle);
            }
            else
            {
                throw new System.Runtime.InteropServices.COMException("Unattachable Window");
            }
        }

        /// <summary>
        /// Have an options dialog displayed from this service.
        /// </summary>
        /// <param name="oApplication">The application the Options dialog is shown for</param>
        public void ShowOptionsDialog(ISBDApplication oApplication)
        {
            ShowCommonOptionsForm(oApplication, true);
        }

        /// <summary>
        /// Gets the Value of the key strKey 'Key'.
        /// </summary>
        /// <param name="strKey">key</param>
        /// <returns>Value of the key strKey 'Key'</returns>
        public object GetValue(string strKey)
        {
            // Reads through a fresh helper on each call, so the value comes from the helper rather
            // than from the cached _oSharedData.
            return new SharedDataHelper().GetValue(strKey);
        }

        /// <summary>
        /// Sets the Value of the key strKey 'Key'.  This invocation is expecting to Serialise the SharedData to persist to the xml files.
        /// </summary>
        /// <param name="strKey">The Identifier that is going to be stored</param>
        /// <param name="oValue">The Value to be stored against the Identifier</param>
        public void SetValue(string strKey, ref object oValue)
        {
            // This key is intercepted before persistence. oValue must be a boxed bool, or the cast
            // throws InvalidCastException.
            if (strKey.Equals(sUseIAUXLayout))
            {
                _bUseIAUXLayout = (bool)oValue;
            }
            else
            {
                SharedDataHelper helper = new SharedDataHelper();

                helper.SetValue(strKey, oValue);

                // The cache takes the helper's full dictionary so that Serialise writes every key,
                // not just the one changed.
                _oSharedData = helper.SharedData;
                Serialise();
            }
        }

        /// <summary>
        /// Returns the keys of the shared data
        /// </summary>
        /// <returns></returns>
        public string[] GetKeys()
        {
            // Needs Startup to have run Deserialise first. Otherwise _oSharedData is null and this
            // throws.
            String[] vKeys = new String[_oSharedData.Keys.Count];
            _oSharedData.Keys.CopyTo(vKeys, 0);
            return vKeys;
        }

        /// <summary>
        /// The Attributes of this Interface
        /// </summary>
        public ISBDAttributes Attributes
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// GetService from within this implementation
        /// </summary>
        /// <param name="Indentifier">The GUID representing DALRONOServicess<class name></param>
        /// <returns></returns>
        public ISBDService GetService(Guid Indentifier)
        {
            ISBDService oService = null;
            if (_oSite != null)
            {
                oService = _oSite.GetService(Indentifier);
            }

            return oService;
        }

        /// <summary>
        /// The Guid created externally as an Identifier.  
        /// </summary>
        public Guid Identifier
        {
            get
            {
                return DALRONO_CLSID.CalbeTroPlatform_SharedData_Service;
            }
        }

        /// <summary>
        /// The name of this Interface
        /// </summary>
        public String Name
        {
            get
            {
                return NAME;
            }

        }

        /// <summary>
        /// Get/Set the Site of this interface
        /// </summary>
        public ISBDServiceSite Site
        {
            get
            {
                return _oSite;
            }

            set
            {
                // Assigning a different site does not clear _uiService, so GetUIService keeps
                // returning the service found through the first site.
                if (_oSite != value)
                {
                    _oSite = value;
                }
            }
        }

        /// <summary>
        /// Once attached an event (i.e if DALRONO.7.CalbeTroPlatformPlatform.CUserInterfaceService implemented 
        /// ISBDSupportsOperationNotify, this is the event 
        /// </summary>
        /// <param name="Type">The Type of Operation being invoked</param>
        /// <param name="Source">The Source of the operation invoked with the Type speciifed.  Could be the same object or it could be
        /// different which requires casting on multiple objects</param>
        /// <param name="Arguments">The Arguments of the operation being invoked.</param>
        public void OnOperationInvoked(DALRONOOperationType Type, object Source, ISBDAttributes Arguments)
        {
        
            _strMessage = "CalbeTro.Platform.SharedData.OnOperationInvoked";
            DALRONOLogger.BeginNestedLogForDeveloper(_strMessage);

            // Only two operation types are handled. Every other notification is logged and
            // ignored.
            switch (Type)
            {
                case DALRONOOperationType.DALRONOOperationType_InvokeCommand:
                    // tools menu option
                    ISBDCommand command = Source as ISBDCommand;
                    // The command name is compared exactly. A Source that is not an ISBDCommand is
                    // ignored.
                    if (command != null && (command.Name == COMMON_OPTIONS || command.Name == SHOW_CREDENTIALS))
                    {
                        _strMessage = "Type == DALRONOOperationType._dalrono_op_InvokeCommand: Common_Options Or Show_Credentials: Call to ShowCommonOptionsForm";
                        DALRONOLogger.Log(LogLevel.LogLevel_Trace, _strMessage);
                        ISBDApplication oApplication = command.Application;
                        ShowCommonOptionsForm(oApplication);
                    }
                    break;
                case DALRONOOperationType.DALRONOOperationType_ActivatedApplication:
                    // The following application.  ISBDApplication interface gets returned based on typical user gesture selecting a registered
                    // application. This means that when an application is selected and then DALRONO notifies the existence of the SharedDataService, this code 
                    // will get invoked as a result of the DALRONO.7.CalbeTroPlatformPlatform.CUserInterfaceService (implemented ISBDSupportsOperationNotify).
                    if (Source is ISBDApplication)
                    {
                        _strMessage = "Type == DALRONOOperationType._dalrono_op_ActivatedApplication: Call to RegisterMenuOptions(oApplication); TOOLS and COMMON_OPTIONS";
                        DALRONOLogger.Log(LogLevel.LogLevel_Trace, _strMessage);
                        ISBDApplication oApplication = Source as ISBDApplication;
                        _strMessage = "Call to RegisterMenuOptions(oApplication); Tools and CommonOptions commands";
                        DALRONOLogger.Log(LogLevel.LogLevel_Debug, _strMessage);
                        // Runs on every activation. RegisterMenuOptions looks up each command and
                        // option first, so repeated activations do not create duplicates.
                        RegisterMenuOptions(oApplication);
                    }
                    break;
                default:
                    break;
            }

            _strMessage = "CalbeTro.Platform.SharedData.OnOperationInvoked";
            DALRONOLogger.EndNestedLogForDeveloper(_strMessage);
        }

        /// <summary>
        /// Register the Tools and Common Options commands and their menu options.
        /// </summary>
        /// <param name="application">The application that is the Parent for these menu options.</param>
        private void RegisterMenuOptions(ISBDApplication application)
        {
            // Get a UISerivce for the incoming Parent Application
            ISBDUserInterfaceService oUI = (ISBDUserInterfaceService)application.GetService(DALRONO_CLSID.CalbeTroPlatform_UserInterface_Service);

            if (oUI != null)
            {
                DesktopUIHelper oUIHelper = new DesktopUIHelper();
                // register commands
                ISBDCommand oCommand = oUIHelper.GetCommand(oUI, TOOLS);
                // The Tools command is created only if missing, so another component may already
                // own it.
                if (oCommand == null)
                {
                    CommandDescriptor commandDescriptor = new CommandDescriptor(TOOLS, Resources.ToolsCaption);
                    oCommand = oUIHelper.RegisterCommand(oUI, commandDescriptor);
                }

                ISBDCommand oCommandCommon = oUIHelper.GetCommand(oUI, COMMON_OPTIONS);
                if (oCommandCommon == null)
                {
                    CommandDescriptor commandDescriptor = new CommandDescriptor(COMMON_OPTIONS, Resources.CommonOptionsTitle);
                    oCommandCommon = oUIHelper.RegisterCommand(oUI, commandDescriptor);
                }

                // register menu options.
                ISBDMenuService oMenuService = (ISBDMenuService)(oUI.GetService(DALRONO_CLSID.CalbeTroPlatform_Menu_Service));
                if (oMenuService != null)
                {
                    // Common Options is registered as a child of the Tools menu option, so Tools
                    // must be resolved first.
                    ISBDOption oMenu = oUIHelper.GetMenuOption(oUI, TOOLS);
                    if (oMenu == null)
                    {
                        OptionDescriptor optionDescriptor = new OptionDescriptor(TOOLS);
                        oMenu = oUIHelper.RegisterOption(oMenuService.Options, oCommand, optionDescriptor);
                    }

                    ISBDOption oMenuCommon = oUIHelper.GetMenuOption(oUI, COMMON_OPTIONS);
                    if (oMenuCommon == null)
                    {
                        OptionDescriptor optionDescriptor = new OptionDescriptor(COMMON_OPTIONS);
                        oMenu = oUIHelper.RegisterOption(oMenu.Children, oCommandCommon, optionDescriptor);
                    }
                }
            }
        }

        /// <summary>
        /// Out of the box backdoor method to add the notifications 
        /// </summary>
        public void AddNotify()
        {
            _strMessage = "Add notifications for SharedDataService";
            DALRONOLogger.Log(LogLevel.LogLevel_Trace, _strMessage);
            ISBDUserInterfaceService isBDUserInterfaceService = GetUIService();
            if (isBDUserInterfaceService != null)
            {
                ISBDSupportsOperationNotify isBDSupportsOperationNotify = isBDUserInterfaceService as ISBDSupportsOperationNotify;
                if (isBDSupportsOperationNotify != null)
                {
                    // After this call the UI service delivers operations to OnOperationInvoked.
                    // RemoveNotify undoes it on Shutdown.
                    isBDSupportsOperationNotify.Add(this);
                }
            }
        }

        /// <summary>
        /// In the options form attempt another method to to display the form and by default do not make the user account active.
        /// </summary>
        /// <param name="oApplication"></param>
        public void ShowCommonOptionsForm(ISBDApplication oApplication)
        {
            // By default don't make the user account active.
            ShowCommonOptionsForm(oApplication, false);
        }

        /// <summary>
        /// Create the flavour of the Options Dialog that this Library will present to the client.
        /// </summary>
        /// <param name="oApplication">Application instance passed in to the invocation.</param>
        /// <param name="bSetAccountActive">If true, the User account has to be Active before displaying the options.</param>
        public void ShowCommonOptionsForm(ISBDApplication oApplication, bool bSetAccountActive)
        {
            // Set structured logging for this method
            _strMessage = "CalbeTro.SharedData.SharedDataService.ShowCommonOptionsForm";
            // Must be paired with EndNestedLog at the end of the method. An exception thrown in
            // between skips the end call.
            DALRONOLogger.BeginNestedLog(_strMessage);

            // The form is disposed when the dialog closes, but lAddIns keeps references to the
            // add-ins for later use through AddIns.
            using (CommonOptionsForm form = new CommonOptionsForm(this))
            {
                // The flag comes from an earlier SetValue("UseIAUXLayout", ...) on this instance
                // and is false by default.
                if (_bUseIAUXLayout)
                {
                    form.SetupIAUXLayout();
                }

                bool bShowSoftwareUpdatesTab = false;
                ISBDService uiService = oApplication.GetService(DALRONO_CLSID.CalbeTroPlatform_UserInterface_Service);
                if (uiService != null)
                {
                    ISBDService oUpdateService = uiService.GetService(DALRONO_CLSID.CalbeTroPlatform_SoftwareUpdate_Service);
                    if (oUpdateService != null)
                    {
                        ISoftwareUpdateService oSoftwareUpdateService = oUpdateService as ISoftwareUpdateService;
                        if (oSoftwareUpdateService != null)
                        {
                            ISoftwareUpdateFacade oFacade = oSoftwareUpdateService.Facade;
                            if (oFacade != null)
                            {
                                // The updates tab is shown only when the update facade lists this
                                // application by name. Any missing service along the chain leaves
                                // it hidden.
                                bShowSoftwareUpdatesTab = oFacade.Settings.RegisteredApplications.ContainsKey(oApplication.Name);
                            }
                        }
                    }
                }

                form.StartPosition = FormStartPosition.CenterParent;
                form.ShowSoftwareUpdatesTab = bShowSoftwareUpdatesTab;

                CConfigurationAddInRegistration addInRegistration = Loader.CreateObjectFromProgID<CConfigurationAddInRegistration>("DALRONO.16.Platform.ConfigurationAddInRegistration");

                // Replaced on every call, so AddIns reflects only the add-ins loaded for the most
                // recent dialog.
                lAddIns = new List<ISBDConfigAddIn>();
                for (int i = 0; i < addInRegistration.Count; i++)
                {
                    CConfigurationAddIn oConfigAddIn = addInRegistration[i];
                    if (oConfigAddIn != null)
                    {
                        string strProgID = oConfigAddIn.ProgID;
                        // Entries with an empty ProgID are skipped. A ProgID that is unregistered
                        // gives a null type, and CreateInstance then throws inside the try, so the
                        // failure is logged rather than stopping the dialog.
                        if (strProgID != string.Empty)
                        {
                            Type type = Type.GetTypeFromProgID(strProgID);
                            try
                            {
                                object loadedObject = Activator.CreateInstance(type);
                                if ((loadedObject != null) && (loadedObject is ISBDConfigAddIn))
                                {
                                    ISBDConfigAddIn oAddIn = (ISBDConfigAddIn)loadedObject;
                                    // Enabled is checked before Handle, because reading Handle may
                                    // create the add-in's window.
                                    if ((oAddIn != null) && (oAddIn.Enabled))
                                    {
                                        // Add-ins must create their window in this process. A
                                        // handle that Windows Forms cannot resolve is dropped
                                        // silently.
                                        Control ctrlAddIn = System.Windows.Forms.Control.FromHandle(new IntPtr(oAddIn.Handle));
                                        if (ctrlAddIn != null)
                                        {
                                            lAddIns.Add(oAddIn);
                                            this.AddTabPage(form, ctrlAddIn);
                                        }
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                DALRONOLogger.Log(LogLevel.LogLevel_Error, "Exception during SharedDataService Addin creation!");
                                DALRONOLogger.Log(LogLevel.LogLevel_Error, "Addin = " + strProgID);
                                if (type != null)
                                {
                                    DALRONOLogger.Log(LogLevel.LogLevel_Error, "Creating Addin Type " + type.ToString());
                                }
                                DALRONOLogger.Log(LogLevel.LogLevel_Error, e.Message);
                            }
                        }
                        form.AddIns = lAddIns;
                    }
                }


                // Mobile is offered only to applications whose ProgID matches the checked
                // patterns. A failure while loading it is logged and the dialog still opens.
                if (DoesApplicationSupportMobile(oApplication))
                {
                    try
                    {
                        ISBDConfigAddIn mobileConfigAddIn = MobileConfigAddInLoader.Load();
                        if (mobileConfigAddIn.Enabled)
                        {
                            Control ctrlAddIn = System.Windows.Forms.Control.FromHandle(new IntPtr(mobileConfigAddIn.Handle));
                            if (ctrlAddIn != null)
                            {
                                lAddIns.Add(mobileConfigAddIn);
                                this.AddTabPage(form, ctrlAddIn);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        DALRONOLogger.Log(LogLevel.LogLevel_Error, "Problem loading Mobile Config Add In:" + e.ToString());
                    }
                }

                List<Control> registeredControls = new List<Control>();
                try
                {
                    // A bad handle or another error in this loop is shown to the user in a message
                    // box, and the remaining window handles are not added.
                    foreach (DictionaryEntry de in WindowHandles)
                    {
                        Control c = System.Windows.Forms.Control.FromHandle(new IntPtr((int)de.Value));
                        if (c != null)
                        {
                            AddTabPage(form, c);
                            registeredControls.Add(c);
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.ToString());
                }

                ISBDAttributes AppAttributes = oApplication.Attributes;

                _strMessage = "Form Attributes taken from the Collection of Application attributes (if specified)";
                DALRONOLogger.Log(LogLevel.LogLevel_Trace, _strMessage);

                // Pass the 'help file path' of the Help Context in String format to the form.  Get it by locating it via the DALRONO Application Folder
                form.HelpFilePath = HelpFileHelper.GetHelpFilePath(oApplication);

                // Show the Dialog
                form.ShowDialog();

                // Detach registered windows so disposing the form leaves them usable for the next showing.
                foreach (Control registered in registeredControls)
                {
                    registered.Parent = null;
                }
            }

            // Get out of the Logging Context
            _strMessage = "CalbeTro.SharedData.SharedDataService.ShowCommonOptionsForm";
            DALRONOLogger.EndNestedLog(_strMessage);
        }
    
        private bool DoesApplicationSupportMobile(ISBDApplication application)
        {
            // A null application is rejected before its Identifier is read.
            if (application == null) throw new ArgumentException();
            bool result = false;

            Guid guid = application.Identifier;
            // ProgIDFromCLSID uses PreserveSig = false, so an unregistered identifier raises an
            // exception instead of returning null.
            string progId;
            try
            {
                progId = ProgIDFromCLSID(ref guid);
            }
            catch (COMException e)
            {
                DALRONOLogger.Log(LogLevel.LogLevel_Error, "Problem loading Mobile Config Add In:" + e.ToString());
                return false;
            }
            if (progId.Contains(".Line50.") || progId.Contains(".TestApp.App.1")) { result = true; }
            
            return result;
        }

        protected void AddTabPage(CommonOptionsForm form, Control control)
        {
            // A control that is already a TabPage is added as is. Anything else is wrapped in a
            // new page that takes the control's Text as its caption.
            System.Windows.Forms.TabPage tabPage = control as System.Windows.Forms.TabPage;
            if (tabPage == null)
            {
                tabPage = new System.Windows.Forms.TabPage();
                tabPage.Controls.Add(control);
                tabPage.Text = control.Text;
                control.Top = 0;
                control.Left = 0;
                Form controlForm = control as Form;
                if (controlForm != null)
                {
                    // A top-level Form cannot be placed inside another control, so it is made a
                    // child window and shown explicitly.
                    controlForm.TopLevel = false;
                    controlForm.Show();
                }
            }
            form.AddTabPage(tabPage);
        }

        public void RemoveNotify()
        {
            ISBDSupportsOperationNotify isBDSupportsOperationNotify = GetUIService() as ISBDSupportsOperationNotify;
            if (isBDSupportsOperationNotify != null)
            {
                isBDSupportsOperationNotify.Remove(this);
            }
        }

        public void Startup()
        {
            // Loads the cache before notifications are attached, so the first menu or options
            // operation sees the stored data.
            Deserialise();
            AddNotify();
        }

        public void Shutdown()
        {
            RemoveNotify();
        }

        /// <summary>
        /// Using the current instance of 'this' service, go get the user interface service from the site
        /// </summary>
        /// <returns></returns>
        private ISBDUserInterfaceService GetUIService()
        {
            if (_uiService == null)
            {
                // Cached on first use. A null Site throws NullReferenceException here.
                _uiService = (ISBDUserInterfaceService)Site.GetService(DALRONO_CLSID.CalbeTroPlatform_UserInterface_Service);
            }
            return _uiService;
        }

        /// <summary>
        /// Invocation as a result of Startup, get some state
        /// </summary>
        private void Deserialise()
        {
            SharedDataHelper helper = new SharedDataHelper();
            _oSharedData = helper.SharedData;
        }

        /// <summary>
        /// Store something conistently between saves
        /// </summary>
        private void Serialise()
        {
           // A new helper writes the whole cached dictionary, replacing what is stored with this
           // instance's view.
           SharedDataHelper helper = new SharedDataHelper();
           helper.SharedData = _oSharedData;
           helper.Serialise();
        }

        /// <summary>
        /// Get the enumerator attached to this collection apparently due to the IEnumerable inheritance.
        /// </summary>
        /// <returns></returns>
        public IEnumerator GetEnumerator()
        {
            // Enumerates the cached dictionary and yields KeyValuePair entries. Like GetKeys, it
            // needs Startup to have run first.
            return _oSharedData.GetEnumerator();
        }
    }
}
