/*
 * Shows the local SData service's endpoints as a list of on/off rows, plus whether the service is
 * running. The constructor copies the themed LinkLabel colours onto the help link and shows the
 * initial status. Each time the tab is entered, RefreshFeedStatus may swap the list for a loading
 * panel and start a BackgroundWorker: DoWork fetches the endpoint feed, and the completed handler,
 * on the UI thread, builds one SAdaptorEntryPane per entry or shows a message. The worker and the
 * completed handler share _feed and _feedHttpStatusCode, while _feedsNeedRefresh decides whether
 * entering the tab starts a load. Each row's check box calls EnableAdapter and puts the check back
 * if that call throws.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using CalbeTro.Platform.SharedData.Properties;
using Sage.Common.Syndication;
using BelneLor.Common.Controls;
using Sage.SData.Service.Config;

namespace CalbeTro.Platform.SharedData
{
    /// <summary>
    /// Settings tab that lists the endpoints of the local SData service, one row each, and shows
    /// whether the service is running. The list is loaded on a background thread the first time the
    /// tab is entered.
    /// </summary>
    public class SDataControlConfigDlg : BelneLor.Common.Controls.TabPage
    {
        /// <summary>
        /// Set once by the constructor, and passed on to every row and to the Advanced and Details
        /// dialogs.
        /// </summary>
        private ServiceConfiguration _serviceConfig;
        
        /// <summary>
        /// Null until the first DoWork fills it through its out parameter; only the completed
        /// handler reads it.
        /// </summary>
        private EndPointFeed _feed;

        private System.ComponentModel.IContainer components;
        private BelneLor.Common.Controls.Label lbSDataDescription;
        private BelneLor.Common.Controls.LinkLabel lbSDescription2;
        private BelneLor.Common.Controls.Button _btnAdvanced;
        private BelneLor.Common.Controls.ThemedTextBox tbStatus;
        private BelneLor.Common.Controls.Label lbStatus;
        private BelneLor.Common.Controls.LinkLabel lbStartStop;
        private BelneLor.Common.Controls.Panel pnAdaptors;
        private BelneLor.Common.Controls.Panel pnAdaptorsLoading;
        private BelneLor.Common.Controls.Label lbPnAdaptorsLoading;
        private BelneLor.Common.Controls.Label lbDesc2;
        private BelneLor.Common.Controls.PictureBox pictureBox1;
        /// <summary>
        /// Lives inside pnAdaptors rather than directly on the tab, so it shows or hides along with
        /// the list panel.
        /// </summary>
        private BelneLor.Common.Controls.Label lblNoAdaptors;
        private System.Drawing.Image imageLoading;

        /// <summary>
        /// Part, state and property ids passed to ThemeSupport.GetThemeColor to read the LinkLabel
        /// text colours from the current theme.
        /// </summary>
        private readonly int LL_TEXT = 1;
        private readonly int LLT_LINK = 1;
        private readonly int LLT_ACTIVE = 2;
        private readonly int LLT_DISABLED = 3;
        private readonly int LLT_VISITED = 4;
        private readonly int TMT_TEXTCOLOR = 3803;

        /// <summary>
        /// Holds the status returned by GetFeed. Only ProxyAuthenticationRequired changes the
        /// message shown for an empty list.
        /// </summary>
        private HttpStatusCode _feedHttpStatusCode = HttpStatusCode.OK;

        /// <summary>
        /// Starts true so that the first time the tab is entered, the list is loaded.
        /// </summary>
        private bool _feedsNeedRefresh = true;

        public SDataControlConfigDlg(ServiceConfiguration config)
        {
            // Must run first, because the lines below set properties on controls that it creates.
            InitializeComponent();

            // Fallback colours, used only if the themed lookup below does not overwrite them.
            Color tLink = Color.FromArgb(0xff, 0x60, 0x7F, 0xE3);
            Color tActive = Color.FromArgb(0xff, 0x60, 0x7F, 0xE3);
            Color tDisabled = Color.FromArgb(0xff, 0x60, 0x7F, 0xE3);
            Color tVisited = Color.FromArgb(0xff, 0x60, 0x7F, 0xE3);

            //This code is to mirror the theme colors of the LinkLabel in the SaveConfigurationForm
            using (ThemeSupport themeSupport = new ThemeSupport(null, "LinkLabel"))
            {
                tLink     = themeSupport.GetThemeColor(LL_TEXT, LLT_LINK, TMT_TEXTCOLOR);
                tActive   = themeSupport.GetThemeColor(LL_TEXT, LLT_ACTIVE, TMT_TEXTCOLOR);
                tDisabled = themeSupport.GetThemeColor(LL_TEXT, LLT_DISABLED, TMT_TEXTCOLOR);
                tVisited  = themeSupport.GetThemeColor(LL_TEXT, LLT_VISITED, TMT_TEXTCOLOR);
            }
            // The four colours apply only to the security help link.
            this.lbSDescription2.LinkColor = tLink;
            this.lbSDescription2.ActiveLinkColor = tActive;
            this.lbSDescription2.VisitedLinkColor = tVisited;
            this.lbSDescription2.DisabledLinkColor = tDisabled;

            _serviceConfig = config;
            
            // These override the designer's UseThemes=true for the list panel. The panel stays
            // hidden until a load completes.
            pnAdaptors.UseThemes = false;
            pnAdaptors.BackColor = Color.Transparent;
            pnAdaptors.Visible = false;
            // Stays disabled until the completed handler runs, so the Advanced dialog cannot open
            // while a load is in progress.
            _btnAdvanced.Enabled = false;
            tbStatus.Text = _serviceConfig.IsServiceRunning ? Resources.tbStatus_On : Resources.tbStatus_Off;
            if (_serviceConfig.IsServiceRunning == false)
            {
                // Both branches of the completed handler set or hide this label, so this text
                // shows only until the first load finishes.
                lblNoAdaptors.Text = "SData service is stopped";               
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // Runs on every entry to the tab; the flag checked inside decides whether a load
            // actually starts.
            RefreshFeedStatus();
        }

        private void RefreshFeedStatus()
        {
            // Entering the tab again does not reload the list. Only a service restart from the
            // Advanced dialog sets the flag back to true.
            if (_feedsNeedRefresh == false) return;
            // update the status of the local SDATA status.
            tbStatus.Text = _serviceConfig.IsServiceRunning ? Resources.tbStatus_On : Resources.tbStatus_Off;

            // get the entries asynchronously
            _btnAdvanced.Enabled = false;
            // The loading panel sits at the same point (15,90) as pnAdaptors, so switching their
            // visibility puts one in place of the other.
            pnAdaptorsLoading.Visible = true;
            pnAdaptors.Visible = false;
            // Reset so that a proxy failure from an earlier load does not change the message shown
            // after this one.
            _feedHttpStatusCode = HttpStatusCode.OK;
            // A new worker is created for each load. Both handlers are attached before
            // RunWorkerAsync, so the completion event cannot be missed.
            BackgroundWorker bgWorker = new BackgroundWorker();
            bgWorker.DoWork += new DoWorkEventHandler(bgWorker_DoWork);
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);
            bgWorker.RunWorkerAsync();
            // Cleared as soon as the worker starts, so leaving and re-entering the tab while it
            // runs does not start a second load.
            _feedsNeedRefresh = false;
        }

        /// <summary>
        /// Has the same signature as bgWorker_RunWorkerCompleted so the handler can pass itself to
        /// Invoke.
        /// </summary>
        private delegate void SDataRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e);

        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Marshal to the UI thread if the completion arrives on another thread. The call
            // re-enters this method on the UI thread, so the early return keeps the work from
            // running twice.
            if (InvokeRequired)
            {
                // Invoke waits until the UI thread has run the call, and only then does this call
                // return.
                this.Invoke(new SDataRunWorkerCompleted(bgWorker_RunWorkerCompleted), new object[] { sender, e });
                return;
            }
            
            // Reverses the swap made in RefreshFeedStatus and re-enables Advanced, whether or not
            // any entries came back.
            pnAdaptorsLoading.Visible = false;
            pnAdaptors.Visible = true;
            _btnAdvanced.Enabled = true;
            // _feed and _feedHttpStatusCode were written by bgWorker_DoWork, which has finished by
            // the time this runs.
            if (_feed.Entries.Count > 0)
            {
                lblNoAdaptors.Visible = false;
                // Clearing the panel also removes lblNoAdaptors, which InitializeComponent added
                // to it.
                pnAdaptors.Controls.Clear();
                int y = 0;
                foreach (EndPointEntry entry in _feed.Entries)
                {
                    // Each row shares the one configuration object and is given its own feed
                    // entry.
                    SAdaptorEntryPane aep = new SAdaptorEntryPane(_serviceConfig, entry);
                    aep.Location = new Point(0, y);
                    pnAdaptors.Controls.Add(aep);
                    // Rows are stacked top to bottom. Once they pass the panel height of 120,
                    // AutoScroll adds a scroll bar.
                    y += aep.Height;
                }
            }
            else
            {
                // Any other status, including OK with an empty feed, falls through to the generic
                // message.
                if (_feedHttpStatusCode == HttpStatusCode.ProxyAuthenticationRequired)
                    lblNoAdaptors.Text = "An issue with proxy settings has prevented SData from loading, please check your settings including the \"bypass for local\" flag";
                else
                    lblNoAdaptors.Text = "No software supporting SData was found.";                
                
                lblNoAdaptors.Visible = true;
            }
        }

        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and writes fields that only the completed handler reads.
            _feedHttpStatusCode = SDataControlConfigHelper.GetFeed(EndPointType.service, out _feed);
        }

        /// <summary>
        /// Hides the button rather than disabling it. Later loads change only Enabled, so the
        /// button stays hidden.
        /// </summary>
        public void DisableAdvancedButton()
        {
            _btnAdvanced.Visible = false;
        }

        /// <summary>
        /// The positions come from the current control layout, so the separators follow any moved
        /// control when the tab repaints.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);

            Color greyLine = Color.FromArgb(122, 123, 126);
            int top = lbDesc2.Location.Y + lbDesc2.Height;
            // The separator goes halfway between the two controls. For example, the bottom of
            // lbDesc2 is 40+36=76 and pnAdaptors starts at 90, so y=83.
            int y = top + (pnAdaptors.Location.Y - top)/2;
            // The line is inset 10 pixels on each side; on the 562-wide tab it runs from x=10 to
            // x=552.
            e.Graphics.DrawLine(new Pen(greyLine), new Point(10, y), new Point(this.Size.Width - 10, y));

            top = lbSDescription2.Location.Y + lbSDescription2.Height;
            // The bottom of lbSDescription2 is 215+24=239 and tbStatus starts at 258, so integer
            // division puts the line at y=248.
            y = top + (tbStatus.Location.Y - top)/2;
            e.Graphics.DrawLine(new Pen(greyLine), new Point(10, y), new Point(this.Size.Width - 10, y));
        }

        private void btnAdvanced_Click(object sender, EventArgs e) {
            // The modal dialog is given the same configuration object that the rows use.
            SDataTabConfigDlg dlg = new SDataTabConfigDlg(_serviceConfig);
            dlg.ShowDialog();
            // The list is reloaded only if the modal dialog reports that the service was
            // restarted.
            if (dlg.ServiceRestarted) {
                _feedsNeedRefresh = true;
                RefreshFeedStatus();
            }
        }

        /// <summary>
        /// Because this handles Click, clicking anywhere on the label opens help, not only the
        /// "security information" span set by LinkArea(26, 20).
        /// </summary>
        private void lbSDescription2_Click(object sender, EventArgs e)
        {
            ShowSDataHelp();
        }

        void lbSDescription2_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Lets Space or Enter open help the same way a click does, since the label responds to
            // Click rather than LinkClicked.
            if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Return)
            {
                ShowSDataHelp();
            }
        }

        private void ShowSDataHelp()
        {
            // Opens the SData_security.htm topic of the SData_Help.chm help file, with this tab as
            // the parent.
            Help.ShowHelp(this, "SData_Help.chm", HelpNavigator.Topic, "SData_security.htm");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the tab's controls. lblNoAdaptors is added to pnAdaptors, and the
        /// loading panel is placed over the list area. Positions are computed from sizes at this
        /// point: the loading label has width 0 here, so its left edge lands at (535-0)/2=267, and
        /// the 32-pixel picture lands at (535-32)/2=251.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SDataControlConfigDlg));
            this.lbSDataDescription = new BelneLor.Common.Controls.Label();
            this.lbSDescription2 = new BelneLor.Common.Controls.LinkLabel();
            this._btnAdvanced = new BelneLor.Common.Controls.Button();
            this.tbStatus = new BelneLor.Common.Controls.ThemedTextBox();
            this.lbStatus = new BelneLor.Common.Controls.Label();
            this.lbStartStop = new BelneLor.Common.Controls.LinkLabel();
            this.pnAdaptors = new BelneLor.Common.Controls.Panel();
            this.pnAdaptorsLoading = new BelneLor.Common.Controls.Panel();
            this.lbPnAdaptorsLoading = new BelneLor.Common.Controls.Label();
            this.pictureBox1 = new BelneLor.Common.Controls.PictureBox();
            this.lbDesc2 = new BelneLor.Common.Controls.Label();
            ((System.ComponentModel.ISupportInitialize)(this.lbStartStop)).BeginInit();
            this.SuspendLayout();
            // 
            // lbSDataDescription
            // 
            this.lbSDataDescription.AutoSize = false;
            this.lbSDataDescription.BackColor = System.Drawing.Color.Transparent;
            this.lbSDataDescription.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSDataDescription.Location = new System.Drawing.Point(10, 9);
            this.lbSDataDescription.Name = "lbSDataDescription";
            this.lbSDataDescription.Size = new System.Drawing.Size(540, 30);
            this.lbSDataDescription.TabIndex = 2;
            this.lbSDataDescription.Text = resources.GetString("lbSDataDescription.Text");
            this.lbSDataDescription.ToolTip = "";
            // 
            // lbSDescription2
            // 
            this.lbSDescription2.AutoSize = false;
            this.lbSDescription2.BackColor = System.Drawing.Color.Transparent;
            this.lbSDescription2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSDescription2.Location = new System.Drawing.Point(12, 215);
            this.lbSDescription2.Name = "lbSDescription2";
            this.lbSDescription2.Size = new System.Drawing.Size(540, 24);
            this.lbSDescription2.TabIndex = 3;
            this.lbSDescription2.Text = "Take a moment to read the security information before making changes.";
            this.lbSDescription2.LinkArea = new System.Windows.Forms.LinkArea(26, 20);
            this.lbSDescription2.LinkColor = System.Drawing.Color.FromArgb(96, 127, 227);
            this.lbSDescription2.Click += new System.EventHandler(this.lbSDescription2_Click);
            this.lbSDescription2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.lbSDescription2_PreviewKeyDown);
            // 
            // _btnAdvanced
            // 
            this._btnAdvanced.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btnAdvanced.Location = new System.Drawing.Point(440, 258);
            this._btnAdvanced.Name = "_btnAdvanced";
            this._btnAdvanced.Size = new System.Drawing.Size(75, 23);
            this._btnAdvanced.TabIndex = 9;
            this._btnAdvanced.AutoSize = true;
            this._btnAdvanced.Text = "&Advanced";
            this._btnAdvanced.UseMnemonic = true;
            this._btnAdvanced.UseHotKey = true;
            this._btnAdvanced.UseVisualStyleBackColor = true;
            this._btnAdvanced.Click += new System.EventHandler(this.btnAdvanced_Click);
            // 
            // tbStatus
            // 
            this.tbStatus.Enabled = false;
            this.tbStatus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbStatus.Location = new System.Drawing.Point(197, 258);
            this.tbStatus.Name = "tbStatus";
            this.tbStatus.Size = new System.Drawing.Size(177, 22);
            this.tbStatus.TabIndex = 11;
            // 
            // lbStatus
            // 
            this.lbStatus.BackColor = System.Drawing.Color.Transparent;
            this.lbStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStatus.Location = new System.Drawing.Point(63, 263);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(108, 13);
            this.lbStatus.TabIndex = 10;
            this.lbStatus.Text = "SData Service Status";
            this.lbStatus.ToolTip = "";
            // 
            // lbStartStop
            // 
            this.lbStartStop.AutoSize = true;
            this.lbStartStop.BackColor = System.Drawing.Color.Transparent;
            this.lbStartStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStartStop.Location = new System.Drawing.Point(193, 251);
            this.lbStartStop.Name = "lbStartStop";
            this.lbStartStop.Size = new System.Drawing.Size(200, 24);
            this.lbStartStop.TabIndex = 8;
            this.lbStartStop.Visible = false;
            // 
            // pnAdaptors
            // 
            this.pnAdaptors.AutoScroll = true;
            this.pnAdaptors.Location = new System.Drawing.Point(15, 90);
            this.pnAdaptors.Name = "pnAdaptors";
            this.pnAdaptors.Size = new System.Drawing.Size(535, 120);
            this.pnAdaptors.TabIndex = 1;
            this.pnAdaptors.UseThemes = true;
            this.pnAdaptors.BackColor = System.Drawing.Color.Transparent;
            // 
            // lblNoAdaptors
            // 
            this.lblNoAdaptors = new BelneLor.Common.Controls.Label();
            this.lblNoAdaptors.Location = new System.Drawing.Point(0, 50);
            this.lblNoAdaptors.MaximumSize = new System.Drawing.Size(this.pnAdaptors.Width - 20, 50);
            this.lblNoAdaptors.MinimumSize = this.lblNoAdaptors.MaximumSize;
            this.lblNoAdaptors.Size = this.lblNoAdaptors.MinimumSize;
            this.lblNoAdaptors.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNoAdaptors.BackColor = System.Drawing.Color.Transparent;
            this.lblNoAdaptors.UseThemes = true;
            this.lblNoAdaptors.Text = "No software supporting SData was found.";
            this.lblNoAdaptors.Visible = false;
            this.pnAdaptors.Controls.Add(this.lblNoAdaptors);
            // 
            // lbPnAdaptorsLoading
            // 
            this.lbPnAdaptorsLoading.AutoSize = true;
            this.lbPnAdaptorsLoading.BackColor = System.Drawing.Color.Transparent;
            this.lbPnAdaptorsLoading.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPnAdaptorsLoading.Name = "lbPnAdaptorsLoading";
            this.lbPnAdaptorsLoading.Visible = true;
            this.lbPnAdaptorsLoading.Text = "Sage SData Adapters Loading...";
            this.lbPnAdaptorsLoading.Size = new System.Drawing.Size(0, 24);
            // 
            // pictureBox1
            // 
            this.imageLoading = Resources.loading;
            this.pictureBox1.Image = this.imageLoading;
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.UseThemes = true;
            // 
            // pnAdaptorsLoading
            // 
            this.pnAdaptorsLoading.AutoScroll = true;
            this.pnAdaptorsLoading.Location = new System.Drawing.Point(15, 90);
            this.pnAdaptorsLoading.Name = "pAdaptorsLoading";
            this.pnAdaptorsLoading.Size = new System.Drawing.Size(535, 96);
            this.pnAdaptorsLoading.TabIndex = 12;
            this.pnAdaptorsLoading.Controls.Add(this.lbPnAdaptorsLoading);
            this.pnAdaptorsLoading.Controls.Add(this.pictureBox1);
            this.pnAdaptorsLoading.TabStop = false;
            this.lbPnAdaptorsLoading.Location = new System.Drawing.Point((this.pnAdaptorsLoading.Size.Width - this.lbPnAdaptorsLoading.Size.Width) / 2, 20);
            this.pictureBox1.Location = new System.Drawing.Point((this.pnAdaptorsLoading.Size.Width - this.pictureBox1.Size.Width) / 2, 45);
            // 
            // lbDesc2
            // 
            this.lbDesc2.AutoSize = false;
            this.lbDesc2.BackColor = System.Drawing.Color.Transparent;
            this.lbDesc2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDesc2.Location = new System.Drawing.Point(10, 40);
            this.lbDesc2.Name = "lbDesc2";
            this.lbDesc2.Size = new System.Drawing.Size(540, 36);
            this.lbDesc2.TabIndex = 13;
            this.lbDesc2.Text = "The Sage software applications that can use SData are listed below. To provide remote access to a Sage software application, select the adjacent check box.";
            this.lbDesc2.ToolTip = "";
            // 
            // SDataControlConfigDlg
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.lbDesc2);
            this.Controls.Add(this.pnAdaptors);
            this.Controls.Add(this.pnAdaptorsLoading);
            this.Controls.Add(this._btnAdvanced);
            this.Controls.Add(this.tbStatus);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.lbStartStop);
            this.Controls.Add(this.lbSDescription2);
            this.Controls.Add(this.lbSDataDescription);
            this.Size = new System.Drawing.Size(562, 292);
            this.Text = "SData Settings";
            ((System.ComponentModel.ISupportInitialize)(this.lbStartStop)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Subclasses

        /// <summary>
        /// One row for an endpoint: its name, a check box that turns remote access on or off, and a
        /// Details button.
        /// </summary>
        public class SAdaptorEntryPane : BelneLor.Common.Controls.Panel {
            /// <summary>
            /// The only visible toggle in the row; its CheckedChanged handler turns the adapter on
            /// or off.
            /// </summary>
            private BelneLor.Common.Controls.CheckBox cbActive;
            /// <summary>
            /// rbOn and rbOff are built and wired, but hidden at the end of InitializeComponent.
            /// </summary>
            private BelneLor.Common.Controls.RadioButton rbOn;
            private BelneLor.Common.Controls.RadioButton rbOff;
            private BelneLor.Common.Controls.Button bnDetails;
            private BelneLor.Common.Controls.Button bnTest;
            private BelneLor.Common.Controls.Label lbName;

            /// <summary>
            /// The endpoint this row controls. Its IsBrowsable sets the starting check states, and
            /// it is passed to EnableAdapter and to the Details dialog.
            /// </summary>
            private EndPointEntry entry;
            private ServiceConfiguration oConfig;

            public SAdaptorEntryPane()
            {
                InitializeComponent();
            }

            /// <summary>
            /// entry must be set before InitializeComponent, because it reads entry.IsBrowsable to
            /// set the initial check states.
            /// </summary>
            public SAdaptorEntryPane(ServiceConfiguration config, EndPointEntry entry) {
                this.entry = entry;
                oConfig = config;
                // Also sets the row size. Details starts at x=405+40+1=446, the row is 446 plus
                // the button's auto width plus 10 wide, and the row is as tall as the button.
                InitializeComponent();

                // Switches themes back on for the row after InitializeComponent turned them off;
                // the child controls keep their own settings.
                UseThemes = true;  

                // The label cuts off long names with an ellipsis at 400 pixels, so the tooltip
                // gives the full description.
                lbName.Text = entry.Description;
                lbName.ToolTip = entry.Description;
                // The buttons start enabled only when the entry is already browsable.
                bnTest.Enabled = rbOn.Checked;
                bnDetails.Enabled = rbOn.Checked;
                bnTest.Visible = false;
                
            }
            //The use themes flags on the controls are needed to avoid messing up the text colors due to themes, yet keeping the backcolors.
             public void InitializeComponent() {
                UseThemes = false;//We do not want full themes support here, we want the colors to work.
                BackColor = Color.Transparent;
                
                lbName = new BelneLor.Common.Controls.Label();
                lbName.Text = "";
                lbName.Location = new Point(0, 0);
                lbName.Size = new Size(400, 20);
                lbName.AutoSize = false;
                lbName.AutoEllipsis = true;
                lbName.TextAlign = ContentAlignment.MiddleLeft;

                rbOn = new BelneLor.Common.Controls.RadioButton();
                rbOn.Location = new Point(290, 0);
                rbOn.Text = "On";
                rbOn.Size = new Size(40, 20);
                rbOn.Checked = entry.IsBrowsable;
                rbOn.CheckedChanged += new EventHandler(rb_CheckedChange);

                rbOff = new BelneLor.Common.Controls.RadioButton();
                rbOff.Location = new Point(rbOn.Location.X + rbOn.Width + 1, 0);
                rbOff.Text = "Off";
                rbOff.Size = new Size(40, 20);
                rbOff.Checked = !entry.IsBrowsable;
                rbOff.CheckedChanged += new EventHandler(rb_CheckedChange);

                cbActive = new BelneLor.Common.Controls.CheckBox();
                cbActive.Location = new Point(405, 0);
                cbActive.Text = "On";
                cbActive.Size = new Size(40, 20);
                cbActive.UseThemes = true;
                cbActive.BackColor = Color.Transparent;
                cbActive.Checked = entry.IsBrowsable;
                cbActive.CheckedChanged += new EventHandler(cb_CheckedChange);

                bnDetails = new BelneLor.Common.Controls.Button();
                bnDetails.Text = "&Details";
                bnDetails.UseMnemonic = true;
                bnDetails.UseHotKey = true;
                bnDetails.Location = new Point(cbActive.Location.X + cbActive.Width + 1, 0);
                bnDetails.AutoSize = true;
                bnDetails.Click += new EventHandler(bnDetails_Click);

                bnTest = new BelneLor.Common.Controls.Button();
                bnTest.Text = "Test";
                bnTest.Location = new Point(bnDetails.Location.X + bnDetails.Width + 1, 0);
                bnTest.AutoSize = true;

                this.Controls.Add(rbOn);
                this.Controls.Add(rbOff);
                this.Controls.Add(cbActive);
                this.Controls.Add(bnDetails);

                this.Controls.Add(lbName);
                this.Size = new Size(bnDetails.Location.X + bnDetails.Width + 10, bnDetails.Height);

                rbOn.Visible = false;
                rbOff.Visible = false;
            }

            /// <summary>
            /// EnableAdapter runs first, so the buttons follow the check box only when that call
            /// succeeds.
            /// </summary>
            private void cb_CheckedChange(object sender, EventArgs e) {               
                try {
                    SDataControlConfigHelper.EnableAdapter(entry, cbActive.Checked);
                    bnDetails.Enabled = cbActive.Checked;
                    bnTest.Enabled = cbActive.Checked;
                } catch (Exception ex) {
                    // The handler is detached while the check is put back, so undoing the change
                    // does not call EnableAdapter again.
                    cbActive.CheckedChanged -= new EventHandler(cb_CheckedChange);
                    cbActive.Checked = !cbActive.Checked;
                    cbActive.CheckedChanged += new EventHandler(cb_CheckedChange);
                    // The buttons keep the state they had before the click, because the lines that
                    // update them were skipped.
                    MessageBox.Show(ex.Message);
                }
            }

            private void rb_CheckedChange(object sender, EventArgs e) {
                try {
                    // Switching from one radio button to the other fires CheckedChanged on both.
                    // Only the one that became checked calls EnableAdapter, so each switch makes
                    // exactly one call.
                    if (((System.Windows.Forms.RadioButton)sender).Checked) {
                        SDataControlConfigHelper.EnableAdapter(entry, rbOn.Checked);
                    }
                    // Runs for both radio buttons in a switch, and sets the buttons from rbOn
                    // whichever one raised the event.
                    bnDetails.Enabled = rbOn.Checked;
                    bnTest.Enabled = rbOn.Checked;
                } catch (Exception) {
                }
            }

            /// <summary>
            /// Opens a modal details dialog for this row's entry; the row does not change after it
            /// closes.
            /// </summary>
            private void bnDetails_Click(object sender, EventArgs e) {
                SDataControlConfigDetailsDlg dlg = new SDataControlConfigDetailsDlg(oConfig, entry);
                dlg.ShowDialog();
            }
        }
        #endregion

    }
}
