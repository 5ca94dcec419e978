using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using CalbeTro.Platform.DotNet;
using BelneLor.Common.Controls;
using System.Windows.Forms;
using Sage.SData.Service.Config;
using CalbeTro.Platform.Common;
using Button = BelneLor.Common.Controls.Button;
using CheckBox = BelneLor.Common.Controls.CheckBox;
using Label = BelneLor.Common.Controls.Label;
using MaskedTextBox = BelneLor.Common.Controls.MaskedTextBox;
using Panel = BelneLor.Common.Controls.Panel;
using RadioButton = BelneLor.Common.Controls.RadioButton;
using TabControl = BelneLor.Common.Controls.TabControl;
using TabPage = BelneLor.Common.Controls.TabPage;


namespace CalbeTro.Platform.SharedData
{
	/// <summary>
	/// Settings dialog whose load and save steps all go through SBDSharedDataService; if no service
	/// is set, the form shows its designer defaults and saves nothing to the service.
	/// </summary>
	public class CommonOptionsForm : ThemedForm
	{
		public const string RESOURCES = "Resources";

		/// <summary>
		/// Null is allowed; LoadSettings and SaveSettings check it before touching any key.
		/// </summary>
		private CalbeTroPlatformInterfaces.ISBDSharedDataService _oSBDSharedDataService;
		private string _helpFilePath;
		/// <summary>
		/// Stored proxy state as read at load time; each stays false when the service returns null
		/// for its key.
		/// </summary>
		private bool _bOriginalAdvancedProxy = false;
		private bool _bOriginalAdvancedDetails = false;
		/// <summary>
		/// Set through AddIns; null means no add-in is saved or asked for help.
		/// </summary>
		private System.Collections.Generic.List<CalbeTroPlatformInterfaces.ISBDConfigAddIn> lAddIns;
		/// <summary>
		/// Starts true because InitializeComponent already adds softwareUpdatesTabPage to the tab
		/// control.
		/// </summary>
		private bool _bShowSoftwareUpdatesTab = true;
		/// <summary>
		/// Stored proxy strings, compared in ProxyDetailsChanged; they stay empty unless advanced
		/// proxy (and, for user, password and domain, credentials) was on when loaded.
		/// </summary>
		private string _strOriginalProxyAddress = String.Empty;
		private string _strOriginalProxyDomain = String.Empty;
		private string _strOriginalProxyUser = String.Empty;
		private string _strOriginalProxyPass = String.Empty;

        /// <summary>
        /// Native export with cdecl calling and the given entry-point name; Name is marshalled as
        /// an ANSI string and Value is passed both ways as a VARIANT.
        /// </summary>
        [DllImport("CalbeTro.Platform.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "?SBDPGetValue@@YAJPBDPAUtagVARIANT@@@Z")]
        static extern Int64 SBDPGetValue([MarshalAs(UnmanagedType.LPStr), In] String Name, [MarshalAs(UnmanagedType.Struct), In, Out] ref Object Value);

        /// <summary>
        /// Setup handling of additional help info e.g. IAUX
        /// </summary>
        public void SetupIAUXLayout()
        {
            //For a relatively small size tab (this form) z-order is *not* preserved therefore the Help and OK/Cancel are moved below the tabs
            int TabItemHeight = 20; 

            // With fixed-size tabs on the left, the code treats ItemSize.Height (115) as the
            // horizontal room the tab strip takes, so the form is widened by that much on the next
            // line.
            tabControl.SizeMode = TabSizeMode.Fixed;
            tabControl.Alignment = TabAlignment.Left;
            tabControl.ItemSize = new Size(TabItemHeight, 115);
            tabControl.HotTrack = true;
            // expand our basic width the tab items' height
            this.Size = new Size(tabControl.Width + tabControl.ItemSize.Height, this.Height);
            tabControl.Location = new Point(0, 0);
            tabControl.Width = this.ClientSize.Width;
            // shift the lower buttons
            int Sh = okButton.Height + 2 * (this.ClientSize.Height - (okButton.Location.Y + okButton.Height));
            tabControl.Height = this.ClientSize.Height - Sh;
            // reposition visibly
            Color LightPurple = Color.Chartreuse, DarkGray = Color.FromArgb(122, 123, 126);//middle purple to separate; DarkGray like panel1
            int scale = 0;
            // The theme handle is opened for the "TAB" class only long enough to read the pane
            // fill color, and the using block disposes it afterwards.
            using ( ThemeSupport themesupport = new ThemeSupport( null, "TAB") )
            {
                // Get the color of TABP_PANE
                LightPurple = themesupport.GetThemeColor( TABP_PANE, 1, TMT_FILLCOLOR );
                int ItemLeftEdge = 8; //ExplorerBar tweaks
                int ItemBottomEdge = 2;
                scale += ItemLeftEdge; scale += ItemBottomEdge;//ExplorerBar tweaks
            }
            Panel ButtonSeparator;
            ButtonSeparator = new Panel();
            //need to prevent auto recolor
            ButtonSeparator.UseThemes = false;
            ButtonSeparator.BackColor = DarkGray;
            ButtonSeparator.Size = new Size(this.ClientSize.Width, 1);
            // A one-pixel line placed exactly where the shortened tab control ends, at y =
            // ClientSize.Height - Sh.
            ButtonSeparator.Location = new Point(0, this.ClientSize.Height - Sh);
            this.Controls.Add(ButtonSeparator);

            Panel ButtonRegion = new Panel();
            //anticipate auto recolor very early in z-order
            ButtonRegion.UseThemes = false;
            ButtonRegion.BackColor = LightPurple;
            // The strip starts one pixel under the separator and is one pixel shorter, so
            // separator plus strip fill the Sh pixels exactly.
            ButtonRegion.Size = new Size(this.ClientSize.Width, Sh - 1);//pull back space below border
            ButtonRegion.Location = new Point(0, this.ClientSize.Height - Sh + 1);//recenter same
            this.Controls.Add(ButtonRegion);
            // center the OID's
            int ShadeTopAtY = (ButtonRegion.Height - okButton.Height) / 2; 
            // Moves a button onto the strip while keeping its X; the strip starts at x = 0, so the
            // horizontal position on the form is unchanged and only Y is reset.
            Action<Control> setupOID = delegate(Control c) {
                int X = c.Location.X;
                c.Parent = ButtonRegion;
                c.Location = new Point( X, ShadeTopAtY ); //pull it above FixedDialog border with original width / X
            };
            // relocate them
            setupOID(okButton);
            setupOID(cancelButton);
            setupOID(helpButton);
        }


        #region ExplorerBar Layout Settings
        /// <summary>
        /// Passed to GetThemeColor in SetupIAUXLayout as the part and property identifiers.
        /// </summary>
        private readonly int TABP_PANE = 9;
        private readonly int TMT_FILLCOLOR = 3802;
        #endregion


        #region constructors and finalizers
        /// <summary>
        /// Constructs a new instance of this class.
        /// </summary>
        public CommonOptionsForm()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            
        }

        /// <summary>
        /// Chains to the parameterless constructor so the controls exist before the service is
        /// stored; the settings themselves are read later, in the Load event.
        /// </summary>
        public CommonOptionsForm( CalbeTroPlatformInterfaces.ISBDSharedDataService oSBDSharedDataService ) : this()
        {
            this.SBDSharedDataService = oSBDSharedDataService;
        }
        #endregion constructors and finalizers

        #region public properties

        public CalbeTroPlatformInterfaces.ISBDSharedDataService SBDSharedDataService
        {
            get { return _oSBDSharedDataService; }
            set { _oSBDSharedDataService = value; }
        }

        /// <summary>
        /// The setter adds or removes the page at once; the Contains checks keep it from being
        /// added twice or removed when absent, and a page added again goes after any pages already
        /// present.
        /// </summary>
        public bool ShowSoftwareUpdatesTab
        {
            get { return _bShowSoftwareUpdatesTab; }
            set 
            {
                _bShowSoftwareUpdatesTab = value;

                // Add or remove Software Updates tab
                if (_bShowSoftwareUpdatesTab) 
                {
                    if ( !tabControl.TabPages.Contains(this.softwareUpdatesTabPage))
                    {
                        tabControl.TabPages.Add(this.softwareUpdatesTabPage);
                    }
                }
                else
                {
                    if (tabControl.TabPages.Contains(this.softwareUpdatesTabPage))
                    {
                        tabControl.TabPages.Remove(this.softwareUpdatesTabPage);
                    }
                }
            }

        }

        /// <summary>
        /// Write-only; ShowHelp passes it to Help.ShowHelp, so it must be set before help is
        /// requested from the built-in tabs.
        /// </summary>
        public string HelpFilePath
        {
            set { _helpFilePath = value; }
        }

        /// <summary>
        /// Pages added here are matched to add-ins in ShowHelp by comparing window handles.
        /// </summary>
        public void AddTabPage(System.Windows.Forms.TabPage page)
        {
            this.tabControl.TabPages.Add(page);
        }

        #endregion

        #region private methods
        /// <summary>
        /// A missing AUTOCHECK value counts as true, so the silent download and install option is
        /// selected by default.
        /// </summary>
        private void LoadSoftwareUpdateSettings()
        {
            // Software update settings
            Boolean bSilentDownloadSilentInstall = true;
            
            Object oAutoCheck = SBDSharedDataService.GetValue("AUTOCHECK");

            if (oAutoCheck != null)
            {
                bSilentDownloadSilentInstall = Convert.ToBoolean(oAutoCheck);
            }
            if (bSilentDownloadSilentInstall)
            {
                silentDownloadSilentInstallRadioButton.Checked = true;
            }
            else
            {
                manualRadioButton.Checked = true;
            }
        }

        /// <summary>
        /// The address and credential keys are read only when USEADVANCEDPROXY is true; otherwise
        /// the original strings stay empty and every proxy field is disabled.
        /// </summary>
        private void LoadProxyServerSettings()
        {
            Object oUseAdvProxy = SBDSharedDataService.GetValue("USEADVANCEDPROXY");

            if (oUseAdvProxy != null)
            {
                _bOriginalAdvancedProxy = Convert.ToBoolean(oUseAdvProxy);
            }

            if (_bOriginalAdvancedProxy)
            {
                // Checking this radio button fires its CheckedChanged handler, which enables the
                // address controls and sets the credential fields from the check box, still
                // unchecked at this point.
                proxySettingsRadioButton.Checked = true;
                Object oAdvProxyAddr = SBDSharedDataService.GetValue("ADVANCEDPROXYADDRESS");
                if (oAdvProxyAddr != null)
                {
                    _strOriginalProxyAddress = Convert.ToString(oAdvProxyAddr);
                }
                // An empty stored address leaves the text box holding whatever text it already
                // had.
                if (_strOriginalProxyAddress != String.Empty)
                {
                    proxyAddressTextBox.Text = _strOriginalProxyAddress;
                }

                Object oUseAdvProxyDet = SBDSharedDataService.GetValue("USEADVANCEDPROXYCREDENTIALS");
                if (oUseAdvProxyDet != null)
                {
                    _bOriginalAdvancedDetails = Convert.ToBoolean(oUseAdvProxyDet);
                }
                
                if (_bOriginalAdvancedDetails)
                {
                    // Setting this raises proxyCredentialsCheckBox_CheckedChanged, which enables
                    // the domain, user and password fields before they are filled.
                    proxyCredentialsCheckBox.Checked = true;

                    Object oAdvProxyUser = SBDSharedDataService.GetValue("ADVANCEDPROXYUSERNAME");
                    Object oAdvProxyPass = SBDSharedDataService.GetValue("ADVANCEDPROXYPASSWORD");
                    Object oAdvProxyDomain = SBDSharedDataService.GetValue("ADVANCEDPROXYDOMAIN");

                    if (oAdvProxyUser != null)
                    {
                        _strOriginalProxyUser = Convert.ToString(oAdvProxyUser);
                    }
                    if (oAdvProxyPass != null)
                    {
                        _strOriginalProxyPass = Convert.ToString(oAdvProxyPass);
                    }
                    if (oAdvProxyDomain != null)
                    {
                        _strOriginalProxyDomain = Convert.ToString(oAdvProxyDomain);
                    }

                    proxyDomainTextBox.Text = _strOriginalProxyDomain;
                    proxyUsernameTextBox.Text = _strOriginalProxyUser;
                    proxyPasswordTextBox.Text = _strOriginalProxyPass;
                }
                else
                {
                    proxyCredentialsCheckBox.Checked = false;
                }
            }
            else
            {
                // The designer already checks this button, so setting it again raises no
                // CheckedChanged; that is why the fields are disabled one by one here.
                browserSettingsRadioButton.Checked = true;
                proxyAddressLabel.Enabled = false;
                proxyAddressTextBox.Enabled = false;
                proxyCredentialsCheckBox.Enabled = false;
                proxyDomainLabel.Enabled = false;
                proxyDomainTextBox.Enabled = false;
                proxyUsernameLabel.Enabled = false;
                proxyUsernameTextBox.Enabled = false;
                proxyPasswordLabel.Enabled = false;
                proxyPasswordTextBox.Enabled = false;
            }
        }

        /// <summary>
        /// Called from the Load event; software updates are read before the proxy settings, but the
        /// two do not depend on each other.
        /// </summary>
        private void LoadSettings()
        {
            if (SBDSharedDataService != null)
            {
                LoadSoftwareUpdateSettings();
                LoadProxyServerSettings();
            }
        }

        /// <summary>
        /// AUTOCHECK is written on every save: true unless the manual option is checked.
        /// </summary>
        private void SaveSoftwareUpdateSettings()
        {
            // Software updates
            Object vAutoCheck = true;
            if (this.manualRadioButton.Checked)
            {
                vAutoCheck = false;
            }

            SBDSharedDataService.SetValue("AUTOCHECK", ref vAutoCheck);
        }

        /// <summary>
        /// All six proxy keys are written together, including the text of disabled boxes, but only
        /// when ProxyDetailsChanged finds a difference from the loaded values.
        /// </summary>
        private void SaveProxyServerSettings()
        {
            if (ProxyDetailsChanged())
            {
                Object vbUseAdvancedProxy = false;
                Object vAdvProxyAddr = proxyAddressTextBox.Text;
                Object vbUseAdvancedProxyCredentials = proxyCredentialsCheckBox.Checked;
                Object vAdvProxyUser = proxyUsernameTextBox.Text;
                Object vAdvProxyPass = proxyPasswordTextBox.Text;
                Object vAdvProxyDomain = proxyDomainTextBox.Text;
                
                if (this.proxySettingsRadioButton.Checked)
                {
                    vbUseAdvancedProxy = true;
                }

                SBDSharedDataService.SetValue("USEADVANCEDPROXY", ref vbUseAdvancedProxy);
                SBDSharedDataService.SetValue("ADVANCEDPROXYADDRESS", ref vAdvProxyAddr);
                SBDSharedDataService.SetValue("USEADVANCEDPROXYCREDENTIALS", ref vbUseAdvancedProxyCredentials);
                SBDSharedDataService.SetValue("ADVANCEDPROXYDOMAIN", ref vAdvProxyDomain);
                SBDSharedDataService.SetValue("ADVANCEDPROXYUSERNAME", ref vAdvProxyUser);
                SBDSharedDataService.SetValue("ADVANCEDPROXYPASSWORD", ref vAdvProxyPass);
            }
        }

        public System.Collections.Generic.List<CalbeTroPlatformInterfaces.ISBDConfigAddIn> AddIns
        {
            set { lAddIns = value; }
        }

        /// <summary>
        /// Each add-in's Save is called in list order; a null list is skipped.
        /// </summary>
        private void SaveConfigAddInsSettings()
        {
			if (lAddIns != null)
			{
				foreach (CalbeTroPlatformInterfaces.ISBDConfigAddIn addIn in lAddIns)
				{
					addIn.Save();
				}
			}
        }

        /// <summary>
        /// Runs the three saves in order; with no service set, add-ins are not saved either.
        /// </summary>
        private void SaveSettings()
        {
            if (SBDSharedDataService != null)
            {
                SaveSoftwareUpdateSettings();
                SaveProxyServerSettings();
                SaveConfigAddInsSettings();

            }
        }

        /// <summary>
        /// The software updates tab opens a fixed topic in the help file; any other tab uses the
        /// first add-in whose Handle matches the tab's handle, or else the network settings topic.
        /// </summary>
        private void ShowHelp()
        {
            TabPage selectedTab = (TabPage)this.tabControl.SelectedTab;

            if (selectedTab == this.softwareUpdatesTabPage)
            {
                Help.ShowHelp(this, _helpFilePath, HelpNavigator.Topic, "Software_updates/Sage_software_updates.htm");
            }
            else
            {
                bool configAddInHandledHelp = false;
                if (lAddIns != null)
                {
                    foreach (CalbeTroPlatformInterfaces.ISBDConfigAddIn addIn in lAddIns)
                    {
                        // The add-in's Handle is cast to IntPtr so it can be compared with the tab
                        // page's window handle.
                        if ((System.IntPtr)addIn.Handle == selectedTab.Handle)
                        {
                            Help.ShowHelp(this, addIn.Help);
                            configAddInHandledHelp = true;
                            break;
                        }
                    }
                }
                if (!configAddInHandledHelp)
                {
                    Help.ShowHelp(this, _helpFilePath, HelpNavigator.Topic, "Network_settings/Network_settings.htm");
                }
            }

        }

        private void helpButton_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        private void CommonOptionsForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }

        /// <summary>
        /// Decides whether SaveProxyServerSettings must write anything: e.g. stored off and still
        /// off gives false at once; stored off and now on gives true; stored on, still on, same
        /// address and credentials both unchecked gives false.
        /// </summary>
        private bool ProxyDetailsChanged()
        {
            // Determine if use advanced proxy setting changed
            bool bAdvancedProxy;
            bool bUseBrowserSettings;
            
            bool bAddressChanged;
            bool bDetailsChanged;

            bool bProxyDetailsChanged;

            string strProxyAddress;
            string strProxyUser;
            string strProxyPass;
            string strProxyDomain;

            bool bProxyDetails;

            bProxyDetailsChanged = false;

            bAdvancedProxy = this.proxySettingsRadioButton.Checked;
            // Only the case where proxy use is off both before and after returns early; turning it
            // off still goes on to the checks below.
            if ((bAdvancedProxy == _bOriginalAdvancedProxy) && (!bAdvancedProxy))
            {
                // Same and not needed, no need to proceed
                return false;
            }

            bProxyDetails = this.proxyCredentialsCheckBox.Checked;
            strProxyAddress = this.proxyAddressTextBox.Text;
            strProxyDomain = this.proxyDomainTextBox.Text;
            strProxyUser = this.proxyUsernameTextBox.Text;
            strProxyPass = this.proxyPasswordTextBox.Text;

            // Despite its name, this is true whenever the proxy choice differs from the stored
            // one, in either direction.
            bUseBrowserSettings = !(bAdvancedProxy == _bOriginalAdvancedProxy);

            bAddressChanged = !(strProxyAddress.Equals(_strOriginalProxyAddress));

            // When credentials are unchecked now and were unchecked at load, domain, user and
            // password text is not compared.
            if ((bProxyDetails == _bOriginalAdvancedDetails) && (!bProxyDetails))
            {
                bDetailsChanged = false;
            }
            else
            {
                // Any change to the check box, or to one of the three strings, counts as a change;
                // string comparison is ordinal and case-sensitive.
                if ((bProxyDetails != _bOriginalAdvancedDetails) ||
                    !(strProxyDomain.Equals(_strOriginalProxyDomain)) ||
                    !(strProxyUser.Equals(_strOriginalProxyUser)) ||
                    !(strProxyPass.Equals(_strOriginalProxyPass)))
                {
                    bDetailsChanged = true;
                }
                else
                {
                    bDetailsChanged = false;
                }
            }

            // Example: stored on, still on, address changed from "a" to "b" gives bAddressChanged
            // true, so the result is true.
            bProxyDetailsChanged = bUseBrowserSettings || bAddressChanged || bDetailsChanged;

            return bProxyDetailsChanged;

        }

        /// <summary>
        /// Saves before closing; nothing in the form checks or rejects the entered values first.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            SaveSettings();
            this.Close();
        }

        /// <summary>
        /// Closes without saving, so edits made in the dialog are dropped.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void CommonOptionsForm_Load(object sender, EventArgs e)
        {
            // Make settings values update after form loaded. This will
            // update systray icons after appropriate settings changed.
            LoadSettings();
        }

        /// <summary>
        /// Only runs its body when this button becomes checked; its counterpart handles the other
        /// direction.
        /// </summary>
        private void browserSettingsRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (browserSettingsRadioButton.Checked)
            {
                //Disable proxy gui
                this.proxyAddressLabel.Enabled = false;
                this.proxyAddressTextBox.Enabled = false;
                this.proxyCredentialsCheckBox.Enabled = false;
                this.proxyDomainTextBox.Enabled = false;
                this.proxyUsernameTextBox.Enabled = false;
                this.proxyPasswordTextBox.Enabled = false;
            }
        }

        /// <summary>
        /// Enables the address controls, then lets the credential check box decide whether the
        /// domain, user and password fields are enabled.
        /// </summary>
        private void proxySettingsRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (proxySettingsRadioButton.Checked)
            {
                this.proxyAddressLabel.Enabled = true;
                this.proxyAddressTextBox.Enabled = true;
                this.proxyCredentialsCheckBox.Enabled = true;

                ToggleProxyDetailsEnabled(proxyCredentialsCheckBox.Checked);
            }
        }

        /// <summary>
        /// Shared by the proxy radio button and the credentials check box so the six credential
        /// controls always change together.
        /// </summary>
        private void ToggleProxyDetailsEnabled(bool enabled)
        {
            this.proxyDomainLabel.Enabled = enabled;
            this.proxyUsernameLabel.Enabled = enabled;
            this.proxyPasswordLabel.Enabled = enabled;

            this.proxyDomainTextBox.Enabled = enabled;
            this.proxyUsernameTextBox.Enabled = enabled;
            this.proxyPasswordTextBox.Enabled = enabled;
        }

        /// <summary>
        /// The sender is cast to the BelneLor CheckBox alias; any other sender type is ignored.
        /// </summary>
        private void proxyCredentialsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox c = sender as CheckBox;
            if (c != null)
            {
                ToggleProxyDetailsEnabled(c.Checked);
            }
        }

        private void CommonOptionsForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Do help (behavior from SBDDiag)
            if (e.KeyCode == Keys.F1)
            {
                ShowHelp();
            }
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// Clean up any resources after the form is closed.
        /// </summary>
        /// <param name="disposing">determines whether or not the form is disposed</param>
        protected override void Dispose( bool disposing )
        {
            // Disposes designer-created components only on an explicit dispose, then lets the base
            // form release the rest.
            if( disposing && (components != null) )
            {
                this.components.Dispose();
            }

            base.Dispose( disposing );
        }

        #region Windows Forms Designer generated code

        private IContainer components;

        #region Initialize component

        /// <summary>
        /// Create and initialize the form's controls.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CommonOptionsForm));

            this.cancelButton = new BelneLor.Common.Controls.Button();
            this.okButton = new BelneLor.Common.Controls.Button();
            this.helpButton = new BelneLor.Common.Controls.Button();
            this.tabControl = new BelneLor.Common.Controls.TabControl();
            this.softwareUpdatesTabPage = new BelneLor.Common.Controls.TabPage();
            this.manualLabel = new BelneLor.Common.Controls.Label();
            this.panel1 = new BelneLor.Common.Controls.Panel();
            this.automaticLabel = new BelneLor.Common.Controls.Label();
            this.manualRadioButton = new BelneLor.Common.Controls.RadioButton();
            this.silentDownloadSilentInstallRadioButton = new BelneLor.Common.Controls.RadioButton();
            this.aboutSoftwareUpdatesLabel = new BelneLor.Common.Controls.Label();
            this.networkSettingsTabPage = new BelneLor.Common.Controls.TabPage();
            this.panel3 = new BelneLor.Common.Controls.Panel();
            this.proxyAddressLabel = new BelneLor.Common.Controls.Label();
            this.proxyCredentialsCheckBox = new BelneLor.Common.Controls.CheckBox();
            this.proxyPasswordTextBox = new BelneLor.Common.Controls.MaskedTextBox();
            this.proxyPasswordLabel = new BelneLor.Common.Controls.Label();
            this.proxyUsernameLabel = new BelneLor.Common.Controls.Label();
            this.proxyUsernameTextBox = new BelneLor.Common.Controls.MaskedTextBox();
            this.proxyDomainTextBox = new BelneLor.Common.Controls.MaskedTextBox();
            this.proxyDomainLabel = new BelneLor.Common.Controls.Label();
            this.proxyAddressTextBox = new BelneLor.Common.Controls.MaskedTextBox();
            this.proxySettingsRadioButton = new BelneLor.Common.Controls.RadioButton();
            this.browserSettingsRadioButton = new BelneLor.Common.Controls.RadioButton();
            this.aboutNetworkSettingsLabel = new BelneLor.Common.Controls.Label();
            this.tabControl.SuspendLayout();
            this.softwareUpdatesTabPage.SuspendLayout();
            this.networkSettingsTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "oCancelButton");
            this.cancelButton.CausesValidation = false;
            this.cancelButton.Name = "oCancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "oOKButton");
            this.okButton.Name = "oOKButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // helpButton
            // 
            resources.ApplyResources(this.helpButton, "oHelpButton");
            this.helpButton.Name = "oHelpButton";
            this.helpButton.UseVisualStyleBackColor = true;
            this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "oTabControl");
            this.tabControl.Controls.Add(this.softwareUpdatesTabPage);
            this.tabControl.Controls.Add(this.networkSettingsTabPage);
            this.tabControl.HotTrack = true;
            this.tabControl.Name = "oTabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // softwareUpdatesTabPage
            // 
            this.softwareUpdatesTabPage.Controls.Add(this.manualLabel);
            this.softwareUpdatesTabPage.Controls.Add(this.panel1);
            this.softwareUpdatesTabPage.Controls.Add(this.automaticLabel);
            this.softwareUpdatesTabPage.Controls.Add(this.manualRadioButton);
            this.softwareUpdatesTabPage.Controls.Add(this.silentDownloadSilentInstallRadioButton);
            this.softwareUpdatesTabPage.Controls.Add(this.aboutSoftwareUpdatesLabel);
            resources.ApplyResources(this.softwareUpdatesTabPage, "oSoftwareUpdatesTabPage");
            this.softwareUpdatesTabPage.Name = "oSoftwareUpdatesTabPage";
            this.softwareUpdatesTabPage.UseVisualStyleBackColor = true;
            // 
            // manualLabel
            // 
            this.manualLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.manualLabel, "oManualLabel");
            this.manualLabel.Name = "oManualLabel";
            this.manualLabel.ToolTip = "";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((byte)(122)), ((byte)(123)), ((byte)(126)));
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // automaticLabel
            // 
            this.automaticLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.automaticLabel, "oAutomaticLabel");
            this.automaticLabel.Name = "oAutomaticLabel";
            this.automaticLabel.ToolTip = "";
            // 
            // manualRadioButton
            // 
            resources.ApplyResources(this.manualRadioButton, "oManualRadioButton");
            this.manualRadioButton.Name = "oManualRadioButton";
            this.manualRadioButton.UseVisualStyleBackColor = true;
            this.manualRadioButton.Value = null;
            // 
            // silentDownloadSilentInstallRadioButton
            // 
            resources.ApplyResources(this.silentDownloadSilentInstallRadioButton, "oSilentDownloadSilentInstallRadioButton");
            this.silentDownloadSilentInstallRadioButton.Name = "oSilentDownloadSilentInstallRadioButton";
            this.silentDownloadSilentInstallRadioButton.UseVisualStyleBackColor = true;
            this.silentDownloadSilentInstallRadioButton.Value = null;
            // 
            // aboutSoftwareUpdatesLabel
            // 
            resources.ApplyResources(this.aboutSoftwareUpdatesLabel, "oAboutSoftwareUpdatesLabel");
            this.aboutSoftwareUpdatesLabel.BackColor = System.Drawing.Color.Transparent;
            this.aboutSoftwareUpdatesLabel.Name = "oAboutSoftwareUpdatesLabel";
            this.aboutSoftwareUpdatesLabel.ToolTip = "";
            // 
            // networkSettingsTabPage
            // 
            this.networkSettingsTabPage.Controls.Add(this.panel3);
            this.networkSettingsTabPage.Controls.Add(this.proxyAddressLabel);
            this.networkSettingsTabPage.Controls.Add(this.proxyCredentialsCheckBox);
            this.networkSettingsTabPage.Controls.Add(this.proxyPasswordTextBox);
            this.networkSettingsTabPage.Controls.Add(this.proxyPasswordLabel);
            this.networkSettingsTabPage.Controls.Add(this.proxyUsernameLabel);
            this.networkSettingsTabPage.Controls.Add(this.proxyUsernameTextBox);
            this.networkSettingsTabPage.Controls.Add(this.proxyDomainTextBox);
            this.networkSettingsTabPage.Controls.Add(this.proxyDomainLabel);
            this.networkSettingsTabPage.Controls.Add(this.proxyAddressTextBox);
            this.networkSettingsTabPage.Controls.Add(this.proxySettingsRadioButton);
            this.networkSettingsTabPage.Controls.Add(this.browserSettingsRadioButton);
            this.networkSettingsTabPage.Controls.Add(this.aboutNetworkSettingsLabel);
            resources.ApplyResources(this.networkSettingsTabPage, "oNetworkSettingsTabPage");
            this.networkSettingsTabPage.Name = "oNetworkSettingsTabPage";
            this.networkSettingsTabPage.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((byte)(122)), ((byte)(123)), ((byte)(126)));
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // proxyAddressLabel
            // 
            this.proxyAddressLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.proxyAddressLabel, "oProxyAddressLabel");
            this.proxyAddressLabel.Name = "oProxyAddressLabel";
            this.proxyAddressLabel.ToolTip = "";
            // 
            // proxyCredentialsCheckBox
            // 
            resources.ApplyResources(this.proxyCredentialsCheckBox, "oProxyCredentialsCheckBox");
            this.proxyCredentialsCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.proxyCredentialsCheckBox.Name = "oProxyCredentialsCheckBox";
            this.proxyCredentialsCheckBox.UseVisualStyleBackColor = false;
            this.proxyCredentialsCheckBox.CheckedChanged += new System.EventHandler(this.proxyCredentialsCheckBox_CheckedChanged);
            // 
            // proxyPasswordTextBox
            // 
            this.proxyPasswordTextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.proxyPasswordTextBox, "oProxyPasswordTextBox");
            this.proxyPasswordTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.proxyPasswordTextBox.Name = "oProxyPasswordTextBox";
            // 
            // proxyPasswordLabel
            // 
            this.proxyPasswordLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.proxyPasswordLabel, "oProxyPasswordLabel");
            this.proxyPasswordLabel.Name = "oProxyPasswordLabel";
            this.proxyPasswordLabel.ToolTip = "";
            // 
            // proxyUsernameLabel
            // 
            this.proxyUsernameLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.proxyUsernameLabel, "oProxyUsernameLabel");
            this.proxyUsernameLabel.Name = "oProxyUsernameLabel";
            this.proxyUsernameLabel.ToolTip = "";
            // 
            // proxyUsernameTextBox
            // 
            this.proxyUsernameTextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.proxyUsernameTextBox, "oProxyUsernameTextBox");
            this.proxyUsernameTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.proxyUsernameTextBox.Name = "oProxyUsernameTextBox";
            // 
            // proxyDomainTextBox
            // 
            this.proxyDomainTextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.proxyDomainTextBox, "oProxyDomainTextBox");
            this.proxyDomainTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.proxyDomainTextBox.Name = "oProxyDomainTextBox";
            // 
            // proxyDomainLabel
            // 
            this.proxyDomainLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.proxyDomainLabel, "oProxyDomainLabel");
            this.proxyDomainLabel.Name = "oProxyDomainLabel";
            this.proxyDomainLabel.ToolTip = "";
            // 
            // proxyAddressTextBox
            // 
            this.proxyAddressTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.proxyAddressTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.proxyAddressTextBox, "oProxyAddressTextBox");
            this.proxyAddressTextBox.Name = "oProxyAddressTextBox";
            // 
            // proxySettingsRadioButton
            // 
            resources.ApplyResources(this.proxySettingsRadioButton, "oProxySettingsRadioButton");
            this.proxySettingsRadioButton.Name = "oProxySettingsRadioButton";
            this.proxySettingsRadioButton.UseVisualStyleBackColor = true;
            this.proxySettingsRadioButton.Value = null;
            this.proxySettingsRadioButton.CheckedChanged += new System.EventHandler(this.proxySettingsRadioButton_CheckedChanged);
            // 
            // browserSettingsRadioButton
            // 
            resources.ApplyResources(this.browserSettingsRadioButton, "oBrowserSettingsRadioButton");
            this.browserSettingsRadioButton.Checked = true;
            this.browserSettingsRadioButton.Name = "oBrowserSettingsRadioButton";
            this.browserSettingsRadioButton.TabStop = true;
            this.browserSettingsRadioButton.UseVisualStyleBackColor = true;
            this.browserSettingsRadioButton.Value = null;
            this.browserSettingsRadioButton.CheckedChanged += new System.EventHandler(this.browserSettingsRadioButton_CheckedChanged);
            // 
            // aboutNetworkSettingsLabel
            // 
            resources.ApplyResources(this.aboutNetworkSettingsLabel, "oAboutNetworkSettingsLabel");
            this.aboutNetworkSettingsLabel.BackColor = System.Drawing.Color.Transparent;
            this.aboutNetworkSettingsLabel.Name = "oAboutNetworkSettingsLabel";
            this.aboutNetworkSettingsLabel.ToolTip = "";
            // 
            // CommonOptionsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.helpButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommonOptionsForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.CommonOptionsForm_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.CommonOptionsForm_HelpRequested);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommonOptionsForm_KeyDown);
            this.tabControl.ResumeLayout(false);
            this.softwareUpdatesTabPage.ResumeLayout(false);
            this.softwareUpdatesTabPage.PerformLayout();
            this.networkSettingsTabPage.ResumeLayout(false);
            this.networkSettingsTabPage.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        /// <summary>
        /// Controls created in InitializeComponent; the radio buttons, check box and text boxes are
        /// what the load and save methods read and write.
        /// </summary>
        private Button cancelButton;
        private Button okButton;
        private Button helpButton;
        private TabControl tabControl;
        private TabPage softwareUpdatesTabPage;
        private TabPage networkSettingsTabPage;
        private Panel panel1;
        private Label automaticLabel;
        private RadioButton manualRadioButton;
        private RadioButton silentDownloadSilentInstallRadioButton;
        private Label aboutSoftwareUpdatesLabel;
        private Label manualLabel;
        private Label proxyAddressLabel;
        private CheckBox proxyCredentialsCheckBox;
        private MaskedTextBox proxyPasswordTextBox;
        private Label proxyPasswordLabel;
        private Label proxyUsernameLabel;
        private MaskedTextBox proxyUsernameTextBox;
        private MaskedTextBox proxyDomainTextBox;
        private Label proxyDomainLabel;
        private MaskedTextBox proxyAddressTextBox;
        private RadioButton proxySettingsRadioButton;
        private RadioButton browserSettingsRadioButton;
        private Label aboutNetworkSettingsLabel;
        private Panel panel3;
        #endregion
    }
}
