/*
 * Asks the user in a modal dialog whether to restart the computer after updates and returns the
 * answer. GetUserResponse creates the form and blocks in ShowDialog. A Yes or No click stores the
 * choice in _response and closes the form, and the caller then reads it through Response.
 */
using System;
using System.Windows.Forms;

using CalbeTro.Platform.Installation.SoftwareUpdates.Model.Interfaces;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.UI
{
    public class SystemRestartForm : BelneLor.Common.Controls.ThemedForm
    {
        private System.ComponentModel.IContainer components;
        private BelneLor.Common.Controls.Label _infoText;
        private BelneLor.Common.Controls.Button _yesButton;
        private BelneLor.Common.Controls.Button _noButton;

        /// <summary>
        /// Keeps its default value unless Yes or No was clicked.
        /// </summary>
        private UserResponse _response;

        /// <summary>
        /// Private so callers must go through GetUserResponse.
        /// </summary>
        private SystemRestartForm()
        {
            InitializeComponent();
        }

        public static UserResponse GetUserResponse(IWin32Window owner)
        {
            SystemRestartForm form = new SystemRestartForm();

            // ShowDialog blocks until a button calls Close; a modal form is hidden, not disposed,
            // so Response can still be read afterwards.
            form.ShowDialog(owner);

            return form.Response;
        }

        public UserResponse Response => _response;

        private void _yesButton_Click(object sender, EventArgs e)
        {
            // Stored before Close so the choice is already set when ShowDialog returns in
            // GetUserResponse.
            _response = UserResponse.Yes;

            Close();
        }

        private void _noButton_Click(object sender, EventArgs e)
        {
            _response = UserResponse.No;

            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so it is null here.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The buttons are anchored to the bottom-right and the text to all four edges; ControlBox
        /// is off, so the title bar shows no close button.
        /// </summary>
        private void InitializeComponent()
        {
            _infoText   = new BelneLor.Common.Controls.Label();
            _yesButton  = new BelneLor.Common.Controls.Button();
            _noButton   = new BelneLor.Common.Controls.Button();

            SuspendLayout();

            _infoText.Anchor    = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
            _infoText.BackColor = System.Drawing.Color.Transparent;
            _infoText.Font      = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            _infoText.Location  = new System.Drawing.Point(27, 20);
            _infoText.Name      = "_infoText";
            _infoText.Size      = new System.Drawing.Size(284, 39);
            _infoText.TabIndex  = 0;
            _infoText.Text      = "You must restart your computer to fully apply all updates.\r\n\r\nDo you want to restart now?";
            _infoText.ToolTip   = "";

            _yesButton.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom;
            _yesButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            _yesButton.Location = new System.Drawing.Point(126, 113);
            _yesButton.Name = "_yesButton";
            _yesButton.Size = new System.Drawing.Size(90, 25);
            _yesButton.TabIndex = 1;
            _yesButton.Text = "Yes";
            _yesButton.UseVisualStyleBackColor = true;
            _yesButton.Click += new System.EventHandler(_yesButton_Click);

            _noButton.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom;
            _noButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            _noButton.Location = new System.Drawing.Point(222, 113);
            _noButton.Name = "_noButton";
            _noButton.Size = new System.Drawing.Size(90, 25);
            _noButton.TabIndex = 2;
            _noButton.Text = "No";
            _noButton.UseVisualStyleBackColor = true;
            _noButton.Click += new System.EventHandler(_noButton_Click);

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(324, 148);
            ControlBox = false;
            Controls.Add(_noButton);
            Controls.Add(_yesButton);
            Controls.Add(_infoText);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Name = "SystemRestartForm";
            Text = "System Restart Required";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
