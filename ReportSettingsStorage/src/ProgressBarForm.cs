using System.Drawing;
using System.Windows.Forms;

namespace ReportSettingsStorage
{
    /// <summary>
    /// A small window with a running progress bar and a line of text, shown while the report
    /// settings are stored or restored; the caller closes it when the work is done.
    /// </summary>
    public class ProgressBarForm : Form
    {
        private readonly Label _label;
        private readonly ProgressBar _progressBar;

        public ProgressBarForm()
        {
            _label = new Label();
            _progressBar = new ProgressBar();

            SuspendLayout();

            _label.AutoSize = false;
            _label.SetBounds(12, 12, 336, 20);

            _progressBar.Style = ProgressBarStyle.Marquee;
            _progressBar.MarqueeAnimationSpeed = 30;
            _progressBar.SetBounds(12, 40, 336, 20);

            ClientSize = new Size(360, 72);
            Controls.Add(_label);
            Controls.Add(_progressBar);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;

            ResumeLayout(false);
        }

        /// <summary>
        /// The text shown above the progress bar, and the window's title.
        /// </summary>
        public string ProgressBarText
        {
            get { return _label.Text; }
            set
            {
                _label.Text = value;
                Text = value;
            }
        }
    }
}
