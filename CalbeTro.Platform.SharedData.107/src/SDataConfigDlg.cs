/*
 * A settings tab page that shows whether a service is running and lets the user change its host
 * port, restart it and request firewall access for it. The constructor loads the stored port and
 * HTTPS flag from the ServiceConfiguration and fills the controls. Each edit in the port box is
 * compared with the stored port; the result drives the Apply button, the unsavedChanges flag and
 * the DataChanged event. Apply, Save and OK hand the port and HTTPS choice to
 * SDataControlConfigHelper, which restarts the service. The owner can read ServiceRestarted
 * afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sage.SData.Service.Config;
using BelneLor.Common.Controls;
using CalbeTro.Platform.SharedData.Properties;
using NetControls = BelneLor.Common;
using System.Security.Principal;

namespace CalbeTro.Platform.SharedData
{
    public class SDataConfigDlg : BelneLor.Common.Controls.TabPage
    {
        /// <summary>
        /// Receives true when the port box differs from the stored port, false when it matches.
        /// </summary>
        public delegate void PortChangeHandler(bool changed);

        /// <summary>
        /// Part, state and property ids passed to ThemeSupport.GetThemeColor to read the themed
        /// link colours used in the constructor.
        /// </summary>
        private readonly int LL_TEXT = 1;
        private readonly int LLT_LINK = 1;
        private readonly int LLT_ACTIVE = 2;
        private readonly int LLT_DISABLED = 3;
        private readonly int LLT_VISITED = 4;
        private readonly int TMT_TEXTCOLOR = 3803;

        /// <summary>
        /// Source of the stored port, the HTTPS flag and the running state. Edits are compared
        /// against it, and invalid input is restored from it.
        /// </summary>
        private ServiceConfiguration oConfig;
        /// <summary>
        /// Read once in the constructor and used only to show or hide the firewall button.
        /// </summary>
        private bool isWFEnabled;
        /// <summary>
        /// Set when the port box text differs from the stored port, and cleared by Save, Apply and
        /// OK. OK saves only while it is true.
        /// </summary>
        private bool unsavedChanges;
        /// <summary>
        /// Set after a restart through the Restart button or Save, and never cleared here.
        /// </summary>
        private bool serviceRestarted;

        /// <summary>
        /// Raised on every port box text change with the current unsavedChanges value.
        /// </summary>
        public event PortChangeHandler DataChanged;

        private System.ComponentModel.IContainer components;
        private BelneLor.Common.Controls.LinkLabel lbStartStop;
        private BelneLor.Common.Controls.Label lbSDataDescription;
        private BelneLor.Common.Controls.RadioButton rbHttp;
        private BelneLor.Common.Controls.RadioButton rbHttps;
        private BelneLor.Common.Controls.MaskedTextBox tbPortNumber;
        private BelneLor.Common.Controls.Label lbPortNumber;
        private BelneLor.Common.Controls.LinkLabel lbSDataDescription2;
        private BelneLor.Common.Controls.Label lbRecommended;
        private BelneLor.Common.Controls.Label lbStatus;
        private BelneLor.Common.Controls.ThemedTextBox tbStatus;
        private BelneLor.Common.Controls.Button btnRestart;
        private BelneLor.Common.Controls.Button btnApply;
        private System.Windows.Forms.LinkLabel llSSLInfo;
        private BelneLor.Common.Controls.Label lbSDataDisclaimer;
        private NetControls.Controls.Button btnCheckPort;
        private BelneLor.Common.Controls.Label lbSDataDisclaimer2;
        private BelneLor.Common.Controls.Label lbSDataDisclaimer3;
        private System.Windows.Forms.LinkLabel llStillHavingProblems;

        /// <summary>
        /// Draws two separator lines that run from x = 10 to 10 pixels short of the page width. At
        /// the designer size of 562, that is 10 to 552.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color borderColor = Color.FromArgb(122, 123, 126);
            int borderY = lbSDataDescription2.Location.Y + lbSDataDescription2.Height;
            // The first line sits halfway between the bottom of lbSDataDescription2 and the top of
            // rbHttp. For example, 41 + 32 = 73 and 73 + (117 - 73) / 2 = 95.
            int yPos = borderY + (rbHttp.Location.Y - borderY) / 2;
            e.Graphics.DrawLine(
                new Pen(borderColor),
                new Point(10, yPos),
                new Point(Size.Width - 10, yPos)
            );
            borderY = lbSDataDisclaimer.Location.Y;
            // The second line sits 10 pixels above the disclaimer label. At its designer Y of 254,
            // that is 244.
            yPos = borderY - 10;
            e.Graphics.DrawLine(
                new Pen(borderColor),
                new Point(10, yPos),
                new Point(Size.Width - 10, yPos)
            );
        }

        public bool Dirty
        {
            // Apply is enabled exactly while there is something to apply, so its state doubles as
            // the dirty flag.
            get { return btnApply.Enabled; }
            set { btnApply.Enabled = false; }
        }

        protected override void WndProc(ref Message m)
        {
            // Passes the message to the base class with no extra handling.
            base.WndProc (ref m);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter (e);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
        }

        public SDataConfigDlg(ServiceConfiguration config)
            : base()
        {
            // Must run first, because every line below dereferences controls that it creates.
            InitializeComponent();

            // These defaults are overwritten inside the using block by the colours the current
            // theme reports for each link state.
            Color LinkColor = Color.FromArgb(255, 96, 127, 227);
            Color ActiveLinkColor = Color.FromArgb(255, 96, 127, 227);
            Color DisabledLinkColor = Color.FromArgb(255, 96, 127, 227);
            Color VisitedLinkColor = Color.FromArgb(255, 96, 127, 227);
            using (ThemeSupport sup = new ThemeSupport(null, "LinkLabel"))
            {
                LinkColor = sup.GetThemeColor(LL_TEXT, LLT_LINK, TMT_TEXTCOLOR);
                ActiveLinkColor = sup.GetThemeColor(LL_TEXT, LLT_ACTIVE, TMT_TEXTCOLOR);
                DisabledLinkColor = sup.GetThemeColor(LL_TEXT, LLT_DISABLED, TMT_TEXTCOLOR);
                VisitedLinkColor = sup.GetThemeColor(LL_TEXT, LLT_VISITED, TMT_TEXTCOLOR);
            }

            oConfig = config;

            Text = Resources.WindowCaption;
            lbSDataDescription.Text = Resources.InfoText;

            rbHttp.Text = Resources.httpLabel;
            rbHttps.Text = Resources.httpsLabel;
            lbPortNumber.Text = Resources.PortNumber;
            lbRecommended.Text = Resources.RecommendedLabel;

            lbSDataDescription2.Text = Resources.Info2Text;
            lbSDataDescription2.LinkColor = LinkColor;
            lbSDataDescription2.ActiveLinkColor = ActiveLinkColor;
            lbSDataDescription2.VisitedLinkColor = VisitedLinkColor;
            lbSDataDescription2.DisabledLinkColor = DisabledLinkColor;

            btnApply.Text = Resources.btnApply;
            lbSDataDisclaimer.Text = Resources.DisclaimerLabel;
            lbSDataDisclaimer2.Text = Resources.DisclaimerLabel2;
            lbSDataDisclaimer3.Text = Resources.DisclaimerLabel3;

            btnCheckPort.Text = Resources.CheckPort;
            btnCheckPort.UseHotKey = true;
            btnCheckPort.UseMnemonic = true;
            btnRestart.UseHotKey = true;
            btnRestart.UseMnemonic = true;

            llStillHavingProblems.LinkColor = LinkColor;
            llStillHavingProblems.ActiveLinkColor = ActiveLinkColor;
            llStillHavingProblems.VisitedLinkColor = VisitedLinkColor;
            llStillHavingProblems.DisabledLinkColor = DisabledLinkColor;

            // Offered only when the firewall access is not yet in place. btnCheckPort_Click
            // disables it again once access is granted.
            btnCheckPort.Enabled = !SDataControlConfigHelper.HasSDataWFAccess();

            lbStatus.Text = Resources.lbStatus;
            llSSLInfo.Text = Resources.lbSSLInfo;
            llSSLInfo.LinkArea = new LinkArea(35 , 4);
            btnRestart.Text = Resources.btnRestart;

            // Service start/stop display.
            lbStartStop.Text = (oConfig.IsServiceRunning ? Resources.StopSDataText : Resources.StartSDataText);
            tbStatus.Text = (oConfig.IsServiceRunning ? Resources.tbStatus_On : Resources.tbStatus_Off);

            // Validating fires when focus tries to leave the box, so a bad port can be rejected
            // before focus moves.
            tbPortNumber.Validating += new System.ComponentModel.CancelEventHandler(tbPortNumber_Leave);
            // The stored port equals itself, so the resulting TextChanged leaves unsavedChanges
            // false.
            tbPortNumber.Text = oConfig.GetValue(Setting.HostPort);
            
            // Compares against "True" because Save writes the flag with bool.ToString().
            if(oConfig.GetValue(Setting.UseHTTPS).Equals("True"))
                rbHttps.Checked = true;
            else
                rbHttp.Checked = true;

            // Checking a radio button above fires its CheckedChanged handler, which enables Apply.
            // This line undoes that, so the page opens clean.
            btnApply.Enabled = false;
            rbHttps.Enabled = false;
            llSSLInfo.Enabled = false;

            // Runs after the port text is loaded, so the label reflects the stored port.
            UpdateRecommendedLabel();
            isWFEnabled = SDataControlConfigHelper.IsWFEnabled();

            btnCheckPort.Visible = isWFEnabled;
            unsavedChanges = false;

            // Hide the https options (switches and info link)
            rbHttp.Visible = false;
            rbHttps.Visible = false;
            llSSLInfo.Visible = false;
        }

        public void DisableApplyButton()
        {
            btnApply.Visible = false;
        }

        /// <summary>
        /// Checking the options of the Port. 
        /// The new opened port cannot be higher than 65535 because this is the highest port that exists,
        /// and the port cannot be below 128.
        /// </summary>
        void tbPortNumber_Leave(object sender, System.ComponentModel.CancelEventArgs e)
        {
     
            // Accepts ports from 128 to 65535 inclusive.
            int PORT_MAX = 65535, PORT_MIN = 128;
            int temp;

            // Non-numeric or empty text fails TryParse. For example, "70000" is above the maximum
            // and "80" is below the minimum, and both are rejected.
            if(!int.TryParse(tbPortNumber.Text, out temp) || temp > (PORT_MAX) || temp < (PORT_MIN))
            {
                MessageBox.Show(Resources.HighestPortReached, Resources.WindowCaption, MessageBoxButtons.OK);
                // Restoring the stored port also fires TextChanged, which clears unsavedChanges
                // and disables Apply.
                tbPortNumber.Text = oConfig.GetValue(Setting.HostPort);
                // Cancelling keeps focus in the port box.
                e.Cancel = true;
            }
        }

        private void UpdateRecommendedLabel() 
        {
            // Shown only for that exact text, so "05495" would not show it.
            lbRecommended.Visible = (tbPortNumber.Text == "5495");
        }

        private void lbStartStop_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            UpdateState(true);
        }

        /// <summary>
        /// The label text is chosen from IsServiceRunning as read before any StopService or
        /// StartService call. Passing false updates the label only.
        /// </summary>
        private void UpdateState(bool restartService)
        {
            if (oConfig.IsServiceRunning)
            {
                if (restartService)
                {
                    oConfig.StopService(false);
                }
                lbStartStop.Text = Resources.StartSDataText;
            }
            else
            {
                if (restartService)
                {
                    oConfig.StartService(false);
                }
                lbStartStop.Text = Resources.StopSDataText;
            }
        }

        private void btnRestart_Click(object sender, EventArgs e)
        {
            // The status text is read again after the restart, so it reflects the service state at
            // that point.
            SDataControlConfigHelper.RestartService();
            serviceRestarted = true;
            tbStatus.Text = (oConfig.IsServiceRunning ? Resources.tbStatus_On : Resources.tbStatus_Off);
            UpdateState(false);  // to update the gui Start/Stop state
        }

        private void btnCheckPort_Click(object sender, EventArgs e)
        {
            // If access already exists, the user is told so and no confirmation or grant is
            // attempted.
            if (SDataControlConfigHelper.HasSDataWFAccess())
            {
                MessageBox.Show(Resources.FirewallInfo_SDataAllowed, Resources.WindowCaption, MessageBoxButtons.OK);
                return;
            }

            if (MessageBox.Show(Resources.FirewallInfo, Resources.WindowCaption,
                MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                if (SDataControlConfigHelper.Grant_WF_AccessToSData())
                {
                    MessageBox.Show(Resources.SData_WF_Open_Ok, Resources.WindowCaption);
                    // Disabled on success so the grant is not repeated, matching the check made in
                    // the constructor.
                    btnCheckPort.Enabled = false;
                }
                else
                {
                    MessageBox.Show(Resources.SData_WF_Open_Error, Resources.WindowCaption);
                }
            }


        }

        private void llSSLInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example");
        }

        /// <summary>
        /// Any change of protocol choice enables Apply, even though the HTTPS option is disabled
        /// and hidden.
        /// </summary>
        private void rbHttps_CheckedChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
        }

        private void rbHttp_CheckedChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
        }

        private void tbPortNumber_TextChanged(object sender, EventArgs e)
        {
            string sDataPort = oConfig.GetValue(Setting.HostPort);

            // Sets Apply and the flag together. For example, a stored "5495" with typed "8080"
            // gives true, and typing back "5495" gives false.
            btnApply.Enabled = unsavedChanges = !sDataPort.Equals(tbPortNumber.Text); 
            UpdateRecommendedLabel();

            if (DataChanged != null)
            {
                DataChanged(unsavedChanges);
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Save already clears Apply and the flag. The lines below repeat that and refresh the
            // start/stop label.
            Save();

            // Disable the 'Apply' button so that the user can't hit it again.
            btnApply.Enabled = false;

            // Change the Start/Stop state.
            UpdateState(false);

            unsavedChanges = false;
        }

        /// <summary>
        /// Discards an edited port. The TextChanged this causes clears unsavedChanges and raises
        /// DataChanged(false).
        /// </summary>
        public void ResetPort()
        {
            tbPortNumber.Text = oConfig.GetValue(Setting.HostPort);
        }

        public void Save()
        {
            try
            {
                // Cleared before the restart call, so they stay cleared even if the call throws
                // and only the error box is shown.
                btnApply.Enabled = unsavedChanges = false;
                // Passes the raw port text and "True" or "False" for HTTPS. serviceRestarted is
                // set only if this call returns normally.
                SDataControlConfigHelper.RestartService(tbPortNumber.Text, rbHttps.Checked.ToString());
                serviceRestarted = true;
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.SettingsError);
            }
        }

        /// <summary>
        /// Lets a caller confirm the page. Nothing is saved or restarted when the port is
        /// unchanged.
        /// </summary>
        public void OK()
        {
            // Allow setting changes to be made before selecting Ok
            if (unsavedChanges)
            {
                Save();
                unsavedChanges = false;
            }
        }

        /// <summary>
        /// Lets the owner learn, after the page closes, that the service was restarted during this
        /// session.
        /// </summary>
        public bool ServiceRestarted
        {
            get
            {
                return serviceRestarted;
            }
        }

        private void lbSDataDescription2_Click(object sender, EventArgs e)
        {
            // Both help links open the same topic in the same help file.
            Help.ShowHelp(this, "SData_Help.chm", HelpNavigator.Topic, "SData_security.htm");
        }

        private void llStillHavingProblems_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, "SData_Help.chm", HelpNavigator.Topic, "SData_security.htm");
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so only the base disposal does work
            // unless it is set elsewhere.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control. The constructor then replaces the placeholder "Text"
        /// captions with resource strings.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCheckPort = new BelneLor.Common.Controls.Button();
            this.lbStartStop = new BelneLor.Common.Controls.LinkLabel();
            this.lbSDataDescription = new BelneLor.Common.Controls.Label();
            this.rbHttp = new BelneLor.Common.Controls.RadioButton();
            this.rbHttps = new BelneLor.Common.Controls.RadioButton();
            this.tbPortNumber = new BelneLor.Common.Controls.MaskedTextBox();
            this.lbPortNumber = new BelneLor.Common.Controls.Label();
            this.lbSDataDescription2 = new BelneLor.Common.Controls.LinkLabel();
            this.lbRecommended = new BelneLor.Common.Controls.Label();
            this.lbStatus = new BelneLor.Common.Controls.Label();
            this.tbStatus = new BelneLor.Common.Controls.ThemedTextBox();
            this.btnRestart = new BelneLor.Common.Controls.Button();
            this.btnApply = new BelneLor.Common.Controls.Button();
            this.llSSLInfo = new System.Windows.Forms.LinkLabel();
            this.lbSDataDisclaimer = new BelneLor.Common.Controls.Label();
            this.lbSDataDisclaimer2 = new BelneLor.Common.Controls.Label();
            this.lbSDataDisclaimer3 = new BelneLor.Common.Controls.Label();
            this.llStillHavingProblems = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lbStartStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbSDataDescription2)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCheckPort
            // 
            this.btnCheckPort.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCheckPort.Location = new System.Drawing.Point(15, 207);
            this.btnCheckPort.Name = "btnCheckPort";
            this.btnCheckPort.Size = new System.Drawing.Size(99, 23);
            this.btnCheckPort.TabIndex = 4;
            this.btnCheckPort.Text = "&Windows Firewall";
            this.btnCheckPort.UseVisualStyleBackColor = true;
            this.btnCheckPort.Click += new System.EventHandler(this.btnCheckPort_Click);
            // 
            // lbStartStop
            // 
            this.lbStartStop.AutoSize = true;
            this.lbStartStop.BackColor = System.Drawing.Color.Transparent;
            this.lbStartStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStartStop.Location = new System.Drawing.Point(193, 244);
            this.lbStartStop.Name = "lbStartStop";
            this.lbStartStop.Size = new System.Drawing.Size(0, 24);
            this.lbStartStop.TabIndex = 0;
            this.lbStartStop.Visible = false;
            this.lbStartStop.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbStartStop_LinkClicked);
            // 
            // lbSDataDescription
            // 
            this.lbSDataDescription.AutoSize = false;
            this.lbSDataDescription.BackColor = System.Drawing.Color.Transparent;
            this.lbSDataDescription.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSDataDescription.Location = new System.Drawing.Point(9, 9);
            this.lbSDataDescription.Name = "lbSDataDescription";
            this.lbSDataDescription.Size = new System.Drawing.Size(540, 32);
            this.lbSDataDescription.TabIndex = 1;
            this.lbSDataDescription.Text = "Text";
            this.lbSDataDescription.ToolTip = "";
            // 
            // rbHttp
            // 
            this.rbHttp.AutoSize = true;
            this.rbHttp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbHttp.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbHttp.Location = new System.Drawing.Point(12, 117);
            this.rbHttp.Name = "rbHttp";
            this.rbHttp.Size = new System.Drawing.Size(53, 18);
            this.rbHttp.TabIndex = 0;
            this.rbHttp.TabStop = true;
            this.rbHttp.Text = "Text";
            this.rbHttp.UseVisualStyleBackColor = true;
            this.rbHttp.Value = null;
            this.rbHttp.Visible = false;
            this.rbHttp.CheckedChanged += new System.EventHandler(this.rbHttp_CheckedChanged);
            // 
            // rbHttps
            // 
            this.rbHttps.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbHttps.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbHttps.Location = new System.Drawing.Point(15, 212);
            this.rbHttps.Name = "rbHttps";
            this.rbHttps.Size = new System.Drawing.Size(536, 29);
            this.rbHttps.TabIndex = 1;
            this.rbHttps.TabStop = true;
            this.rbHttps.Text = "Text";
            this.rbHttps.UseVisualStyleBackColor = true;
            this.rbHttps.Value = null;
            this.rbHttps.Visible = false;
            this.rbHttps.CheckedChanged += new System.EventHandler(this.rbHttps_CheckedChanged);
            // 
            // tbPortNumber
            // 
            this.tbPortNumber.BackColor = System.Drawing.SystemColors.Window;
            this.tbPortNumber.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPortNumber.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbPortNumber.Format = "99999";
            this.tbPortNumber.Location = new System.Drawing.Point(91, 161);
            this.tbPortNumber.MaxLength = 5;
            this.tbPortNumber.Name = "tbPortNumber";
            this.tbPortNumber.Size = new System.Drawing.Size(60, 21);
            this.tbPortNumber.TabIndex = 3;
            this.tbPortNumber.TextChanged += new System.EventHandler(this.tbPortNumber_TextChanged);
            // 
            // lbPortNumber
            // 
            this.lbPortNumber.BackColor = System.Drawing.Color.Transparent;
            this.lbPortNumber.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPortNumber.Location = new System.Drawing.Point(12, 164);
            this.lbPortNumber.Name = "lbPortNumber";
            this.lbPortNumber.Size = new System.Drawing.Size(29, 13);
            this.lbPortNumber.TabIndex = 3;
            this.lbPortNumber.Text = "Text";
            this.lbPortNumber.ToolTip = "";
            // 
            // lbSDataDescription2
            // 
            this.lbSDataDescription2.BackColor = System.Drawing.Color.Transparent;
            this.lbSDataDescription2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSDataDescription2.LinkArea = new System.Windows.Forms.LinkArea(95, 20);
            this.lbSDataDescription2.Location = new System.Drawing.Point(9, 41);
            this.lbSDataDescription2.Name = "lbSDataDescription2";
            this.lbSDataDescription2.Size = new System.Drawing.Size(540, 32);
            this.lbSDataDescription2.TabIndex = 1;
            this.lbSDataDescription2.Text = "Text";
            this.lbSDataDescription2.UseCompatibleTextRendering = true;
            this.lbSDataDescription2.Click += new System.EventHandler(this.lbSDataDescription2_Click);
            // 
            // lbRecommended
            // 
            this.lbRecommended.BackColor = System.Drawing.Color.Transparent;
            this.lbRecommended.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRecommended.Location = new System.Drawing.Point(164, 164);
            this.lbRecommended.Name = "lbRecommended";
            this.lbRecommended.Size = new System.Drawing.Size(29, 13);
            this.lbRecommended.TabIndex = 5;
            this.lbRecommended.Text = "Text";
            this.lbRecommended.ToolTip = "";
            // 
            // lbStatus
            // 
            this.lbStatus.BackColor = System.Drawing.Color.Transparent;
            this.lbStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStatus.Location = new System.Drawing.Point(12, 117);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(29, 13);
            this.lbStatus.TabIndex = 6;
            this.lbStatus.Text = "Text";
            this.lbStatus.ToolTip = "";
            // 
            // tbStatus
            // 
            this.tbStatus.Enabled = false;
            this.tbStatus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbStatus.Location = new System.Drawing.Point(91, 112);
            this.tbStatus.Name = "tbStatus";
            this.tbStatus.Size = new System.Drawing.Size(177, 22);
            this.tbStatus.TabIndex = 7;
            // 
            // btnRestart
            // 
            this.btnRestart.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRestart.Location = new System.Drawing.Point(299, 112);
            this.btnRestart.Name = "btnRestart";
            this.btnRestart.Size = new System.Drawing.Size(75, 23);
            this.btnRestart.TabIndex = 5;
            this.btnRestart.Text = "&Restart";
            this.btnRestart.UseVisualStyleBackColor = true;
            this.btnRestart.Click += new System.EventHandler(this.btnRestart_Click);
            // 
            // btnApply
            // 
            this.btnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApply.Location = new System.Drawing.Point(474, 207);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 5;
            this.btnApply.Text = "Text";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // llSSLInfo
            // 
            this.llSSLInfo.AutoSize = true;
            this.llSSLInfo.Location = new System.Drawing.Point(31, 141);
            this.llSSLInfo.Name = "llSSLInfo";
            this.llSSLInfo.Size = new System.Drawing.Size(49, 13);
            this.llSSLInfo.TabIndex = 2;
            this.llSSLInfo.TabStop = true;
            this.llSSLInfo.Text = "llSSLInfo";
            this.llSSLInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llSSLInfo_LinkClicked);
            // 
            // lbSDataDisclaimer
            // 
            this.lbSDataDisclaimer.AutoSize = false;
            this.lbSDataDisclaimer.BackColor = System.Drawing.Color.Transparent;
            this.lbSDataDisclaimer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSDataDisclaimer.Location = new System.Drawing.Point(82, 254);
            this.lbSDataDisclaimer.Name = "lbSDataDisclaimer";
            this.lbSDataDisclaimer.Size = new System.Drawing.Size(469, 18);
            this.lbSDataDisclaimer.TabIndex = 8;
            this.lbSDataDisclaimer.Text = "Text";
            this.lbSDataDisclaimer.ToolTip = "";
            // 
            // lbSDataDisclaimer2
            // 
            this.lbSDataDisclaimer2.AutoSize = false;
            this.lbSDataDisclaimer2.BackColor = System.Drawing.Color.Transparent;
            this.lbSDataDisclaimer2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSDataDisclaimer2.Location = new System.Drawing.Point(4, 254);
            this.lbSDataDisclaimer2.Name = "lbSDataDisclaimer2";
            this.lbSDataDisclaimer2.Size = new System.Drawing.Size(76, 18);
            this.lbSDataDisclaimer2.TabIndex = 9;
            this.lbSDataDisclaimer2.Text = "Text";
            this.lbSDataDisclaimer2.ToolTip = "";
            // 
            // lbSDataDisclaimer3
            // 
            this.lbSDataDisclaimer3.AutoSize = false;
            this.lbSDataDisclaimer3.BackColor = System.Drawing.Color.Transparent;
            this.lbSDataDisclaimer3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSDataDisclaimer3.Location = new System.Drawing.Point(4, 270);
            this.lbSDataDisclaimer3.Name = "lbSDataDisclaimer3";
            this.lbSDataDisclaimer3.Size = new System.Drawing.Size(544, 18);
            this.lbSDataDisclaimer3.TabIndex = 10;
            this.lbSDataDisclaimer3.Text = "Text";
            this.lbSDataDisclaimer3.ToolTip = "";
            // 
            // llStillHavingProblems
            // 
            this.llStillHavingProblems.BackColor = System.Drawing.Color.Transparent;
            this.llStillHavingProblems.AutoSize = true;
            this.llStillHavingProblems.Location = new System.Drawing.Point(154, 207);
            this.llStillHavingProblems.Name = "llStillHavingProblems";
            this.llStillHavingProblems.Size = new System.Drawing.Size(109, 13);
            this.llStillHavingProblems.TabIndex = 11;
            this.llStillHavingProblems.TabStop = true;
            this.llStillHavingProblems.Text = "Still having problems?";
            this.llStillHavingProblems.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.llStillHavingProblems.Click += new System.EventHandler(this.llStillHavingProblems_Click);
            // 
            // SDataConfigDlg
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.llStillHavingProblems);
            this.Controls.Add(this.lbSDataDisclaimer3);
            this.Controls.Add(this.lbSDataDisclaimer2);
            this.Controls.Add(this.lbSDataDisclaimer);
            this.Controls.Add(this.llSSLInfo);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnRestart);
            this.Controls.Add(this.tbStatus);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.lbRecommended);
            this.Controls.Add(this.lbSDataDescription2);
            this.Controls.Add(this.lbPortNumber);
            this.Controls.Add(this.tbPortNumber);
            this.Controls.Add(this.rbHttps);
            this.Controls.Add(this.lbSDataDescription);
            this.Controls.Add(this.rbHttp);
            this.Controls.Add(this.lbStartStop);
            this.Controls.Add(this.btnCheckPort);
            this.Size = new System.Drawing.Size(562, 292);
            this.Text = "SDataConfigDlg";
            ((System.ComponentModel.ISupportInitialize)(this.lbStartStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbSDataDescription2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
