/*
 * Hosts a support summary page in a WebBrowser and routes toolbar clicks, page script callbacks
 * and window messages to a presenter. The constructor blocks toolbar input and picks toolbar
 * images from the theme version. It then calls DoWork, which shows a progress page, runs the
 * presenter's Run on a BackgroundWorker, and on completion has the presenter load the support page
 * through SetHTMLPage. When the main document finishes loading, the script calls listed in the
 * current HtmlPage are invoked in order. Sending email runs on its own STA thread, which passes
 * its result back to the UI thread to restore the page and show the result.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using CalbeTro.Platform.Support.Model;
using CalbeTro.Platform.Support.Model.Interfaces;
using CalbeTro.Platform.Support.UI.Presenter;
using CalbeTro.Platform.Support.UI.View;
using System.Runtime.InteropServices;

namespace CalbeTro.Platform.Support.UI {
    public class MainForm : BelneLor.Common.Controls.ThemedForm, IMainFormView {
        // declare reference to the presenter to used a Model/View/Presenter pattern
        private MainFormPresenter _mainFormPresenter;

        // declare reference to html page to be displayed
        private HtmlPage _currentPage;

        /// <summary>
        /// SendEmailComplete uses this delegate type to re-invoke itself on the UI thread through
        /// Control.Invoke.
        /// </summary>
        private delegate void SendEmailCompleteDel(IEmailResult result);
        /// <summary>
        /// Holds the thread started by SendEmail; each call to SendEmail replaces it with a new
        /// thread.
        /// </summary>
        private System.Threading.Thread _emailThread;

        // declare field to hold the abstraction of the SupportInformationGatherer Library
        private ISupportModel _supportModel;

        // Support WM_USER possibilities
        const int WM_USER = 0x400;                  // start of value for "custom" messages
        /// <summary>
        /// Equals 0x400 + 3 = 0x403; WndProc handles it the same way as WM_HELP.
        /// </summary>
        const int WM_CUSTOM_HELP = WM_USER + 3;     // we will let SetTimer PostThread this value...
        /// <summary>
        /// Equals 0x400 + 7 = 0x407; WndProc answers it with RefreshPage, which starts a fresh
        /// background gather.
        /// </summary>
        const int WM_REFRESH = WM_USER + 7;
        private const int WM_HELP = 0x0053;
        

        //
        // set theme part and state constants
        //
        private enum WebPagePart {
            /// <summary>
            /// Numeric part ids of the "WEBPAGE" theme class; the constructor queries the panel
            /// header part with the normal state.
            /// </summary>
            _wpp_body = 1,
            _wpp_panel = 2,
            _wpp_panelHeader = 3
        }

        private enum WebPageState {
            _wps_normal = 1
        }
        
        // P/Invoke the function
        [DllImport("SGSchemeManager.dll", EntryPoint = "_SGSGetThemeInt@20", CharSet=CharSet.Ansi)]
        public static extern int SGSGetThemeInt(IntPtr hTheme, int iPartId,
            int iStateId, int iPropId, out int pVal);
        
        // Theme Part and State constants
        const int TMT_VERSION = 607;

        // extension of the ThemeSupport class to enable access to the 
        // private member, _hTheme.  (This is a workaround for using new 
        // API functions that are not exposed in the .NET version of the
        // ThemeSupport class.  Return value is the theme version number.
        public int GetThemeInt(BelneLor.Common.Controls.ThemeSupport ts, int partId,
            int stateId, int propId) {
            // Stays 0 when the handle field cannot be read, is not an IntPtr, or any exception is
            // thrown; the constructor treats 0 as the fallback theme.
            int thisVersion = 0;
            try {
                // The handle is private in ThemeSupport, so it is read by reflection. If no field
                // has this exact name, GetField returns null, GetValue then throws, and the catch
                // returns 0.
                string fieldName = "_hTheme";
                System.Reflection.FieldInfo fieldInfo =
                    typeof(BelneLor.Common.Controls.ThemeSupport).GetField(fieldName,
                    System.Reflection.BindingFlags.NonPublic |
                    System.Reflection.BindingFlags.Instance);
                object value = fieldInfo.GetValue(ts);
                if (value != null && value is IntPtr) {
                    // Only the out value is used; the native call's int return value is not
                    // checked.
                    SGSGetThemeInt((IntPtr)value, partId, stateId, propId,
                        out thisVersion);
                }
            }
            catch {
                // Any failure, including a missing SGSchemeManager.dll or entry point, gives 0.
                thisVersion = 0;
            }
            return thisVersion;
        }

        /// <summary>
        /// Returns the theme version read in the constructor, or 0 if that query failed.
        /// </summary>
        public int GetHelpContext() {
            return _iVersion;
        }

        /// <summary>
        /// Every toolbar click handler goes through this gate. The constructor keeps it disabled,
        /// so clicks are dropped until EnableControls(true) is called.
        /// </summary>
        private readonly EventValve _valve = new EventValve();
        /// <summary>
        /// Theme version from GetThemeInt. A value of 0 selects the 24-pixel fallback images and
        /// shows the Help button, which the designer hides.
        /// </summary>
        int _iVersion;
        public MainForm(ISupportModel supportModel) {
            // 
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // suspend user imput until model has been initialised
            EnableControls(false);

            _supportModel = supportModel;

            // Set dynamic menu item text
            remoteSupportBtn.Text = "Remote\r\nSupport";
            // The \r\n puts the label on two lines under the image and replaces the single-line
            // designer text.
            sendToSageBtn.Text = "Send to\r\nSupport";

            // The presenter gets this form as its view, so its SetProgressPage and LoadSupportPage
            // calls come back to the Set…Page methods here. It must exist before DoWork is called.
            _mainFormPresenter = new MainFormPresenter(this, supportModel);

            // Dynamic Handling of the NEW Web Page Themes
            using (BelneLor.Common.Controls.ThemeSupport ts = new
                BelneLor.Common.Controls.ThemeSupport(null, "WEBPAGE")) {
                // Asks for property TMT_VERSION (607) of the panel header part in the normal
                // state. If no theme handle is available, the result is 0.
                _iVersion = GetThemeInt(ts, (int)WebPagePart._wpp_panelHeader,
                    (int)WebPageState._wps_normal, TMT_VERSION);
                // For version 0 the images are swapped and Help becomes visible; for any other
                // version the designer images are kept and Help stays hidden.
                if (_iVersion == 0) {
                    remoteSupportBtn.Image = Properties.Resources.remote_support_24;
                    sendToSageBtn.Image = Properties.Resources.letters_24;

                    saveBtn.Image = Properties.Resources.save_24;
                    printBtn.Image = Properties.Resources.print_24;
                    refreshBtn.Image = Properties.Resources.Refresh_24;
                    helpBtn.Visible = true;
                }
            }

            // Starts the first gather. It has to follow the presenter's creation, because DoWork
            // calls into the presenter at once.
            DoWork();

        }

        /// <summary>
        /// Called by both the constructor and RefreshPage, so each refresh repeats the progress
        /// page, the gather and the page load.
        /// </summary>
        void DoWork() {
            // set progress page
            _mainFormPresenter.SetProgressPage();

            // Each call creates a new worker, and its handlers are attached before RunWorkerAsync
            // starts it.
            System.ComponentModel.BackgroundWorker bgWorker = new System.ComponentModel.BackgroundWorker();
            bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork);
            bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker_RunWorkerCompleted);

            // set the progress page and start the background worker thread
            bgWorker.RunWorkerAsync();

            //this will execute a function based on the html after its been generated
            webBrowser.DocumentCompleted -= new WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
            // The handler is removed before it is added so that it stays attached only once across
            // repeated DoWork calls. Without that, each refresh would invoke the page's script
            // calls one more time.
            webBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
        }

        private void bgWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
            // Runs on a thread-pool thread, so Run must not touch controls directly.
            _mainFormPresenter.Run();
        }

        private void bgWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
            // RunWorkerCompleted is raised through the synchronization context captured when
            // RunWorkerAsync was called on the UI thread, so the presenter can safely update the
            // browser here.
            _mainFormPresenter.LoadSupportPage();
        }

        void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) {
            // DocumentCompleted is also raised for frames. Comparing the event's Url with the
            // browser's Url runs the calls only when the top-level document is done.
            if (e.Url == webBrowser.Url) { //Otherwise undefined functions will error and not execute
                // When there is no current page, an empty list makes the loop do nothing.
                foreach (HtmlPage.FunctionCall call in _currentPage != null ? _currentPage.FunctionCalls : new LinkedList<HtmlPage.FunctionCall>()) {
                    webBrowser.Document.InvokeScript(call.FunctionName, call.Parameters);
                }
            }
        }

        public void SetErrorPage(string errorPage) {
            // Status pages are shown without scroll bars; SetHTMLPage turns them back on.
            webBrowser.ScrollBarsEnabled = false;
            webBrowser.DocumentText = errorPage;
        }

        public void SetProgressPage(string progressPage) {
            webBrowser.ScrollBarsEnabled = false;
            webBrowser.DocumentText = progressPage;
        }

        public void SetSendingEmailProgressPage(string sendingEmailProgressPage) {
            webBrowser.ScrollBarsEnabled = false;
            webBrowser.DocumentText = sendingEmailProgressPage;
        }

        public void SetHTMLPage(HtmlPage page) {
            if (page == null) {
                throw new ArgumentNullException("page");
            }

            // The page is stored before it is loaded so that DocumentCompleted, raised after
            // DocumentText is set, finds its function calls. It is stored even when the browser
            // has been disposed.
            _currentPage = page;

            //only load page if not pending closure
            if (!webBrowser.IsDisposed) {
                webBrowser.ScrollBarsEnabled = true;
                webBrowser.DocumentText = page.Html;
                // Exposes a ScriptManager as window.external, so script in the page can call
                // saveFile, openUrl, showDirectory and composeEmail on this view.
                webBrowser.ObjectForScripting = new ScriptManager((IMainFormView)this);
            }
        }

        public void CreateProcess(string fileName) {
            // A message is shown only when the presenter returns false, for example when the
            // remote support target cannot be started.
            if (!_mainFormPresenter.CreateProcess(fileName)) {
                MessageBox.Show(String.Format("{0} could not be found.", fileName));
            }
        }

        public void SaveFile() {
            try {
                // ShowDialog forms block dialog calls from the web page
                // we try to get around this by switching off themes
                // (hopefully ShowDialog only blocks if theme enabled?)
                BelneLor.Common.Controls.ThemeSupport.SGSSetEnabled(false);

                // The time stamp in the default name uses dashes instead of colons, because colons
                // are not allowed in Windows file names.
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.DefaultExt = ".html";
                saveFileDialog.Filter = "Web Page (*.html)|*.html|XML File (*.xml)|*.xml";
                saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                saveFileDialog.FileName = "Support Page " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss");

                if (saveFileDialog.ShowDialog() == DialogResult.OK) {
                    // attempt to save image and HTML
                    string errorMessage = String.Empty;
                    // When the presenter returns false, it fills errorMessage with the text shown
                    // to the user.
                    bool success = _mainFormPresenter.SaveFile(saveFileDialog.FileName,
                        ref errorMessage);
                    if (!success) {
                        // switch themes back on to get message box to show
                        BelneLor.Common.Controls.ThemeSupport.SGSSetEnabled(true);
                        string errText = errorMessage;
                        MessageBox.Show(errText, "Error saving Support Summary");
                    }
                }
            }
            finally {
                // switch themes back on 
                BelneLor.Common.Controls.ThemeSupport.SGSSetEnabled(true);
            }
        }

        /// <summary>
        /// Returns at once. The sending progress page stays visible until SendEmailComplete reloads
        /// _currentPage.
        /// </summary>
        public void SendEmail() {

            // set the sending email progress page
            _mainFormPresenter.SetSendingEmailProgressPage();

            _emailThread = new System.Threading.Thread(SendEmailThreadWork);
            // SetApartmentState must be called before Start, or it throws.
            _emailThread.SetApartmentState(System.Threading.ApartmentState.STA);
            _emailThread.Start();

        }
        
        public void ComposeEmail(string emailAddress) {
            try {
                // Opens a mail window addressed to the given address with an empty subject and
                // body. Any exception is shown together with instructions for addressing the email
                // by hand.
                MapiWrapper mapi = new MapiWrapper();
                mapi.AddRecipientTo(emailAddress);                
                mapi.SendMailPopup(string.Empty, string.Empty);
            }
            catch (Exception ex) {                
                StringBuilder message = new StringBuilder(ex.Message);
                message.AppendLine();
                message.AppendLine();
                message.Append("Please create a new email in your email application and type the support email address directly into the To field of the email.");

                MessageBox.Show(message.ToString(), "Email Support", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }
        
        void SendEmailThreadWork() { 
            IEmailResult emailResult  = _mainFormPresenter.SendEmail();
            // Runs on the email thread; SendEmailComplete passes the result over to the UI thread.
            this.SendEmailComplete(emailResult);
        }
        
        void SendEmailComplete(IEmailResult result) {
            
            if(InvokeRequired) {
                // Invoke blocks the email thread until the UI-thread call has finished; this copy
                // then returns without doing anything more.
                this.Invoke(new SendEmailCompleteDel(this.SendEmailComplete), new object[]{result});
                return;
            }
            
            // Restores the page that was shown before the progress page. If no page was ever set,
            // SetHTMLPage throws ArgumentNullException.
            SetHTMLPage(_currentPage);

            //display support request information
            if (result != null) {
                // A null result skips the dialog, and only the page is restored.
                EmailResultDialog.ShowResult(result);
            }        
        }

        public void Print() {
            webBrowser.ShowPrintDialog();
        }

        public void RefreshPage() {
            DoWork();
        }

        // close my form
        public void CloseForm() {
            Close();
        }

        /// <summary>
        /// The help file path and topic id both come from the presenter.
        /// </summary>
        private void ShowHelp() {
            // show the location the help file for the form is in.
            Help.ShowHelp(this, _mainFormPresenter.HelpFilePath, HelpNavigator.TopicId, _mainFormPresenter.HelpFileId);
        }

        private void MainForm_FormClosed(Object sender, FormClosedEventArgs e) {
            _mainFormPresenter.CleanUp();
        }
        
        private void remoteSupportBtn_Click(Object sender, EventArgs e) {
            // The valve runs the delegate only when it is enabled, so clicks made before
            // EnableControls(true) are dropped without notice.
            _valve.Invoke(delegate {
                CreateProcess("www.support.example/remotesupport");
            });
        }

        private void sendToSageBtn_Click(Object sender, EventArgs e) {
            _valve.Invoke(delegate {
                SendEmail();
            });
        }

        private void printBtn_Click(Object sender, EventArgs e) {
            _valve.Invoke(delegate {
                Print();
            });
        }

        private void refreshBtn_Click(Object sender, EventArgs e) {
            _valve.Invoke(delegate {
                RefreshPage();
            });
        }

        private void helpBtn_Click(Object sender, EventArgs e) {
            _valve.Invoke(delegate {
                ShowHelp();
            });
        }

        private void saveBtn_Click(object sender, EventArgs e) {
            _valve.Invoke(delegate {
                SaveFile();
            });
        }

        protected override void WndProc(ref Message m) {
            switch (m.Msg) {
                // Both help messages open help and are not passed to the base class, so the
                // default handling is skipped.
                case WM_CUSTOM_HELP:
                case WM_HELP:
                    ShowHelp();
                    break;
                case WM_REFRESH:
                    RefreshPage();
                    break;
                default:
                    // All other messages go to ThemedForm's normal processing.
                    base.WndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// Gates only the toolbar click handlers; WndProc messages and page script callbacks reach
        /// the form's methods directly.
        /// </summary>
        public void EnableControls(bool enable) {
            _valve.Enabled = enable;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Disposing components also disposes the toolbar and buttons that were created with
            // it.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>	
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent(){
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.toolBar = new BelneLor.Common.Controls.ToolBar(this.components);
            this.remoteSupportBtn = new BelneLor.Common.Controls.ToolBarButton(this.components);
            this.sendToSageBtn = new BelneLor.Common.Controls.ToolBarButton(this.components);
            this.saveBtn = new BelneLor.Common.Controls.ToolBarButton(this.components);
            this.printBtn = new BelneLor.Common.Controls.ToolBarButton(this.components);
            this.refreshBtn = new BelneLor.Common.Controls.ToolBarButton(this.components);
            this.helpBtn = new BelneLor.Common.Controls.ToolBarButton(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.toolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolBar
            // 
            this.toolBar.CanOverflow = false;
            this.toolBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.remoteSupportBtn,
            this.sendToSageBtn,
            this.saveBtn,
            this.printBtn,
            this.refreshBtn,
            this.helpBtn});
            this.toolBar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.Padding = new System.Windows.Forms.Padding(3, 2, 0, 0);
            this.toolBar.Size = new System.Drawing.Size(846, 67);
            this.toolBar.Stretch = true;
            this.toolBar.TabIndex = 1;
            this.toolBar.Text = "toolBar";
            // 
            // remoteSupportBtn
            // 
            this.remoteSupportBtn.AutoSize = false;
            this.remoteSupportBtn.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.remoteSupportBtn.Image = ((System.Drawing.Image)(resources.GetObject("remoteSupportBtn.Image")));
            this.remoteSupportBtn.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.remoteSupportBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.remoteSupportBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.remoteSupportBtn.Name = "remoteSupportBtn";
            this.remoteSupportBtn.Size = new System.Drawing.Size(52, 62);
            this.remoteSupportBtn.Text = "Remote Support";
            this.remoteSupportBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.remoteSupportBtn.Click += new System.EventHandler(this.remoteSupportBtn_Click);
            // 
            // sendToSageBtn
            // 
            this.sendToSageBtn.AutoSize = false;
            this.sendToSageBtn.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sendToSageBtn.Image = global::CalbeTro.Platform.Support.UI.Properties.Resources._24px_email;
            this.sendToSageBtn.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.sendToSageBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sendToSageBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sendToSageBtn.Name = "sendToSageBtn";
            this.sendToSageBtn.Size = new System.Drawing.Size(52, 62);
            this.sendToSageBtn.Text = "Send to Sage";
            this.sendToSageBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sendToSageBtn.Click += new System.EventHandler(this.sendToSageBtn_Click);
            // 
            // saveBtn
            // 
            this.saveBtn.AutoSize = false;
            this.saveBtn.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveBtn.Image = global::CalbeTro.Platform.Support.UI.Properties.Resources._24px_save;
            this.saveBtn.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.saveBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.saveBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.Size = new System.Drawing.Size(54, 62);
            this.saveBtn.Text = "Save File";
            this.saveBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.saveBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
            // 
            // printBtn
            // 
            this.printBtn.AutoSize = false;
            this.printBtn.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.printBtn.Image = global::CalbeTro.Platform.Support.UI.Properties.Resources._24px_print;
            this.printBtn.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.printBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.printBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printBtn.Name = "printBtn";
            this.printBtn.Size = new System.Drawing.Size(36, 62);
            this.printBtn.Text = "Print";
            this.printBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.printBtn.Click += new System.EventHandler(this.printBtn_Click);
            // 
            // refreshBtn
            // 
            this.refreshBtn.AutoSize = false;
            this.refreshBtn.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.refreshBtn.Image = global::CalbeTro.Platform.Support.UI.Properties.Resources._24px_refresh;
            this.refreshBtn.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.refreshBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.refreshBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.refreshBtn.Name = "refreshBtn";
            this.refreshBtn.Size = new System.Drawing.Size(50, 62);
            this.refreshBtn.Text = "Refresh";
            this.refreshBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.refreshBtn.Click += new System.EventHandler(this.refreshBtn_Click);
            // 
            // helpBtn
            // 
            this.helpBtn.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.helpBtn.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpBtn.Image = global::CalbeTro.Platform.Support.UI.Properties.Resources.help_24;
            this.helpBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.helpBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.helpBtn.Name = "helpBtn";
            this.helpBtn.Size = new System.Drawing.Size(35, 62);
            this.helpBtn.Text = "Help";
            this.helpBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.helpBtn.Visible = false;
            this.helpBtn.Click += new System.EventHandler(this.helpBtn_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.toolBar);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.webBrowser);
            this.splitContainer1.Size = new System.Drawing.Size(846, 500);
            this.splitContainer1.SplitterDistance = 67;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 2;
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.IsWebBrowserContextMenuEnabled = true;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(846, 432);
            this.webBrowser.TabIndex = 0;
            this.webBrowser.WebBrowserShortcutsEnabled = true;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(846, 500);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MainForm";
            this.Text = "Support";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private WebBrowser webBrowser;
        private BelneLor.Common.Controls.ToolBar toolBar;
        private BelneLor.Common.Controls.ToolBarButton remoteSupportBtn;
        private BelneLor.Common.Controls.ToolBarButton sendToSageBtn;
        private BelneLor.Common.Controls.ToolBarButton printBtn;
        private BelneLor.Common.Controls.ToolBarButton refreshBtn;
        private BelneLor.Common.Controls.ToolBarButton helpBtn;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private BelneLor.Common.Controls.ToolBarButton saveBtn;
    }
}
