/*
 * Shows a modal dialog that reports the outcome of an IEmailResult. The static ShowResult checks
 * its arguments and builds the dialog through the private constructor. That constructor chains to
 * the public one, which creates the designer controls, sets the link panel text and copies themed
 * link colours, and then calls SetUpUI, which picks the image, the message and whether the file
 * link panel is shown based on Result.Success. On failure, the two links open the result file or
 * reveal it in Explorer, each first checking that the file still exists.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BelneLor.Common.Controls;
using CalbeTro.Platform.Support.Model.Interfaces;
using CalbeTro.Platform.Support.UI.Utils;

#pragma warning disable 618
namespace CalbeTro.Platform.Support.UI
{
	public class EmailResultDialog : ThemedForm
    {
        /// <summary>
        /// Set only by the private constructor; an instance made with the public constructor keeps
        /// it null, and SetUpUI refuses to run in that case.
        /// </summary>
        private readonly IEmailResult _result;

        private IContainer components;
        private BelneLor.Common.Controls.Panel _messagePanel;
        private BelneLor.Common.Controls.LinkLabel _openFileLink;
        private BelneLor.Common.Controls.LinkLabel _showFileLocationLink;
        private BelneLor.Common.Controls.Button _okButton;
        private BelneLor.Common.Controls.PictureBox _successIndicator;
        private BelneLor.Common.Controls.Label _messageLabel;
        private ImageList _successImages;
        private BelneLor.Common.Controls.Panel _linkPanel;
        private BelneLor.Common.Controls.Label _linkPanelLabel;
        private BelneLor.Common.Controls.Label _filenameLabel;

        // the enumerable values for the themed link properties
        private readonly int LL_TEXT = 1;
        /// <summary>
        /// State ids combined with the LL_TEXT part when reading colours from ThemeSupport; one is
        /// read for each LinkLabel colour property set in the constructor.
        /// </summary>
        private readonly int LLT_LINK = 1;
        private readonly int LLT_ACTIVE = 2;
        private readonly int LLT_DISABLED = 3;
        private readonly int LLT_VISITED = 4;
        // the enumerable values for the text colour property
        private readonly int TMT_TEXTCOLOR = 3803;

		public EmailResultDialog()
		{
			InitializeComponent();

			// set the text for the panel label now that it can use Environment.NewLine (VS2010 doesn't handle it well in designer mode)
			_linkPanelLabel.Text = string.Format(Properties.Resources.StandardLinkPanelLabel, Environment.NewLine,
                                                 Environment.NewLine);

            // now explicitly theme our LinkLabels - the Designer does not allow us to set the theme names
            // definitely annoying, so do it here
            using (ThemeSupport ts = new ThemeSupport((Control)null, "LinkLabel"))
            {
                // Each colour is read once and assigned to both links, so the two links always
                // look the same.
                Color icLink = ts.GetThemeColor(LL_TEXT, LLT_LINK, TMT_TEXTCOLOR);
                Color icActive = ts.GetThemeColor(LL_TEXT, LLT_ACTIVE, TMT_TEXTCOLOR);
                Color icDisabled = ts.GetThemeColor(LL_TEXT, LLT_DISABLED, TMT_TEXTCOLOR);
                Color icVisited = ts.GetThemeColor(LL_TEXT, LLT_VISITED, TMT_TEXTCOLOR);
                _openFileLink.LinkColor = icLink;
                _openFileLink.ActiveLinkColor = icActive;
                _openFileLink.VisitedLinkColor = icVisited;
                _openFileLink.DisabledLinkColor = icDisabled;
                _showFileLocationLink.LinkColor = icLink;
                _showFileLocationLink.ActiveLinkColor = icActive;
                _showFileLocationLink.VisitedLinkColor = icVisited;
                _showFileLocationLink.DisabledLinkColor = icDisabled;
            }
		}

		/// <summary>
		/// Chaining to this() makes sure every control exists before SetUpUI changes them.
		/// </summary>
		private EmailResultDialog(IEmailResult result) : this()
		{
            if (result == null)
            {
                throw new ArgumentNullException("result");
            }

            _result = result;
            SetUpUI();
        }

		/// <summary>
		/// Both arguments must be non-null. The return value is whatever ShowDialog yields, which
		/// is OK after the OK button handler runs.
		/// </summary>
		public static DialogResult ShowResult(IEmailResult result, IWin32Window owner)
		{
            if (result == null)
            {
                throw new ArgumentNullException("result");
            }

            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            var emailResultDialog = new EmailResultDialog(result);
            return emailResultDialog.ShowDialog(owner);
        }

        public static DialogResult ShowResult(IEmailResult result)
        {
            // Uses the current process main window as the owner, so the dialog centres over it
            // (StartPosition is CenterParent).
            return ShowResult(result, WindowHandleWrapper.ForCurrentProcessMainWindow());
        }

		/// <summary>
		/// Adjusts the UI according to the result of the attempt to save the zip file
		/// </summary>
		private void SetUpUI()
		{
            // Guards against a call made before _result has been assigned.
            if (Result == null)
            {
                throw new InvalidOperationException("Result has not been initialised, SetUpUI cannot be called");
            }

            if (Result.Success)
			{
                // we don't need the links panel, make form shorted
                _linkPanel.Visible = false;
                // Height is reduced by the panel's height. At the designer sizes that is 121,
                // which takes the client area from 252 to 131. Because the OK button is anchored
                // bottom-right, it moves up with the bottom edge (from y 220 to 99) instead of
                // being cut off.
                Height -= _linkPanel.Height;

                // change graphic & label text
                _successIndicator.Image = _successImages.Images["success"];
                _messageLabel.Text = Properties.Resources.EmailSuccessMessage;
			}
            else
            {
                // the file links
                _linkPanel.Visible = true;
                // Only the short name is displayed; the link handlers use File.FullName.
                _filenameLabel.Text = Result.File.Name;

                // change graphic & label text
                _successIndicator.Image = _successImages.Images["failure"];
                _messageLabel.Text = Properties.Resources.EmailFailureMessage;
            }
		}

        /// <summary>
        /// Check that the zip file is still where we put it, putting up a message box if it's not
        /// </summary>
        /// <returns></returns>
        private bool CheckFileExistsAndNotify()
        {
            // Checked at click time because the file may have been moved or deleted while the
            // dialog was open.
            bool exists = File.Exists(Result.File.FullName);
            if (!exists)
            {
                MessageBox.Show(Properties.Resources.FileRemovedMessage, Properties.Resources.SupportFileMessageCaption,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return exists;
        }

		#region Properties
		public IEmailResult Result
		{
			get { return _result; }
		}
		#endregion

        /// <summary>
        /// Start the OS default associated program for this type of file
        /// </summary>
        /// <param name="sender">Unused</param>
        /// <param name="e">Unused</param>
		private void _openFileLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
            if (CheckFileExistsAndNotify())
            {
                try
                {
                    // Starting a file path goes through the shell's file association. Any failure,
                    // such as no associated program, is caught and shown as a plain message box.
                    Process.Start(Result.File.FullName);
                }
                catch
                {
                    MessageBox.Show(Properties.Resources.OpenFileFailureMessage);
                }
            }
        }

		/// <summary>
		/// Show the file in a file explorer window
		/// </summary>
		/// <param name="sender">Unused</param>
		/// <param name="e">Unused</param>
		private void _showFileLocationLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
            if (CheckFileExistsAndNotify())
            {
                try
                {
                    // explorer is given /select,"path", so it opens the containing folder with the
                    // file highlighted. The quotes keep a path that contains spaces as one
                    // argument.
                    string fullname = Environment.ExpandEnvironmentVariables("%SYSTEMROOT%\\explorer");
                    string arguments = string.Format("/select,\"{0}\"", Result.File.FullName);
                    Process.Start(fullname, arguments);
                }
                catch
                {
                    MessageBox.Show(Properties.Resources.ShowFileLocationFailureMessage,
                                    Properties.Resources.SupportFileMessageCaption, MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
            }
        }

		private void _okButton_Click(object sender, EventArgs e)
		{
            // The button's own DialogResult is Cancel. Setting the form's value here replaces it,
            // so both Enter (AcceptButton) and Escape (CancelButton) end with OK.
            DialogResult = DialogResult.OK;
            Close();
		}

        protected override void Dispose(bool disposing)
        {
            // components owns the ImageList. The other controls are children in Controls and are
            // released by base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The image list keys set by index 0 and 1 here are the names SetUpUI looks up. The link
        /// handlers are wired up here too.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EmailResultDialog));
            _messagePanel = new BelneLor.Common.Controls.Panel();
            _messageLabel = new BelneLor.Common.Controls.Label();
            _successIndicator = new BelneLor.Common.Controls.PictureBox();
            _openFileLink = new BelneLor.Common.Controls.LinkLabel();
            _showFileLocationLink = new BelneLor.Common.Controls.LinkLabel();
            _okButton = new BelneLor.Common.Controls.Button();
            _successImages = new ImageList(components);
            _linkPanel = new BelneLor.Common.Controls.Panel();
            _linkPanelLabel = new BelneLor.Common.Controls.Label();
            _filenameLabel = new BelneLor.Common.Controls.Label();
            _messagePanel.SuspendLayout();
            ((ISupportInitialize)_successIndicator).BeginInit();
            ((ISupportInitialize)_openFileLink).BeginInit();
            ((ISupportInitialize)_showFileLocationLink).BeginInit();
            _linkPanel.SuspendLayout();
            SuspendLayout();
            //
            // _messagePanel
            //
            _messagePanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _messagePanel.BackColor = Color.Transparent;
            _messagePanel.Controls.Add(_messageLabel);
            _messagePanel.Controls.Add(_successIndicator);
            _messagePanel.Location = new Point(13, 13);
            _messagePanel.Name = "_messagePanel";
            _messagePanel.Size = new Size(314, 52);
            _messagePanel.TabIndex = 0;
            //
            // _messageLabel
            //
            _messageLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _messageLabel.BackColor = Color.Transparent;
            _messageLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _messageLabel.Location = new Point(44, 12);
            _messageLabel.Name = "_messageLabel";
            _messageLabel.Size = new Size(116, 13);
            _messageLabel.TabIndex = 1;
            _messageLabel.Text = "<message goes here>";
            _messageLabel.ToolTip = "";
            //
            // _successIndicator
            //
            _successIndicator.BackColor = Color.Transparent;
            _successIndicator.Location = new Point(9, 12);
            _successIndicator.Name = "_successIndicator";
            _successIndicator.Size = new Size(24, 24);
            _successIndicator.SizeMode = PictureBoxSizeMode.StretchImage;
            _successIndicator.TabIndex = 0;
            _successIndicator.TabStop = false;
            //
            // _openFileLink
            //
            _openFileLink.AutoSize = true;
            _openFileLink.Location = new Point(6, 69);
            _openFileLink.Name = "_openFileLink";
            _openFileLink.Size = new Size(49, 13);
            _openFileLink.TabIndex = 0;
            _openFileLink.TabStop = true;
            _openFileLink.Text = "Open file";
            _openFileLink.LinkClicked += new LinkLabelLinkClickedEventHandler(_openFileLink_LinkClicked);
            //
            // _showFileLocationLink
            //
            _showFileLocationLink.AutoSize = true;
            _showFileLocationLink.Location = new Point(6, 99);
            _showFileLocationLink.Name = "_showFileLocationLink";
            _showFileLocationLink.Size = new Size(90, 13);
            _showFileLocationLink.TabIndex = 1;
            _showFileLocationLink.TabStop = true;
            _showFileLocationLink.Text = "Show file location";
            _showFileLocationLink.LinkClicked += new LinkLabelLinkClickedEventHandler(_showFileLocationLink_LinkClicked);
            //
            // _okButton
            //
            _okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _okButton.DialogResult = DialogResult.Cancel;
            _okButton.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _okButton.Location = new Point(133, 220);
            _okButton.Name = "_okButton";
            _okButton.Size = new Size(75, 23);
            _okButton.TabIndex = 0;
            _okButton.Text = "OK";
            _okButton.UseVisualStyleBackColor = true;
            _okButton.Click += new EventHandler(_okButton_Click);
            //
            // _successImages
            //
            _successImages.ImageStream = (ImageListStreamer)resources.GetObject("_successImages.ImageStream");
            _successImages.TransparentColor = Color.Transparent;
            _successImages.Images.SetKeyName(0, "success");
            _successImages.Images.SetKeyName(1, "failure");
            //
            // _linkPanel
            //
            _linkPanel.BackColor = Color.Transparent;
            _linkPanel.Controls.Add(_linkPanelLabel);
            _linkPanel.Controls.Add(_filenameLabel);
            _linkPanel.Controls.Add(_openFileLink);
            _linkPanel.Controls.Add(_showFileLocationLink);
            _linkPanel.Location = new Point(13, 71);
            _linkPanel.Name = "_linkPanel";
            _linkPanel.Size = new Size(316, 121);
            _linkPanel.TabIndex = 4;
            //
            // _linkPanelLabel
            //
            _linkPanelLabel.BackColor = Color.Transparent;
            _linkPanelLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _linkPanelLabel.Location = new Point(6, 9);
            _linkPanelLabel.Name = "_linkPanelLabel";
            _linkPanelLabel.Size = new Size(103, 13);
            _linkPanelLabel.TabIndex = 3;
            _linkPanelLabel.Text = "label text goes here";
            _linkPanelLabel.ToolTip = "";
            //
            // _filenameLabel
            //
            _filenameLabel.BackColor = Color.Transparent;
            _filenameLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _filenameLabel.Location = new Point(61, 69);
            _filenameLabel.Name = "_filenameLabel";
            _filenameLabel.Size = new Size(98, 13);
            _filenameLabel.TabIndex = 2;
            _filenameLabel.Text = "filename goes here";
            _filenameLabel.ToolTip = "";
            //
            // EmailResultDialog
            //
            AcceptButton = _okButton;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = _okButton;
            ClientSize = new Size(339, 252);
            ControlBox = false;
            Controls.Add(_linkPanel);
            Controls.Add(_okButton);
            Controls.Add(_messagePanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "EmailResultDialog";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Send to Support";
            _messagePanel.ResumeLayout(false);
            _messagePanel.PerformLayout();
            ((ISupportInitialize)_successIndicator).EndInit();
            ((ISupportInitialize)_openFileLink).EndInit();
            ((ISupportInitialize)_showFileLocationLink).EndInit();
            _linkPanel.ResumeLayout(false);
            _linkPanel.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
	}
}
