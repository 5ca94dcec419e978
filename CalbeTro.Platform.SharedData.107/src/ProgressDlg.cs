using System.Drawing;
using System.Windows.Forms;

namespace CalbeTro.Platform.SharedData
{
    /// <summary>
    /// The small modal window shown while the SData settings tool restarts the service; the code
    /// that shows it closes it when the work is done.
    /// </summary>
    public class ProgressDlg : BelneLor.Common.Controls.ThemedForm
    {
        private BelneLor.Common.Controls.Label lbMessage;
        private ProgressBar progressBar;

        public ProgressDlg()
        {
            lbMessage = new BelneLor.Common.Controls.Label();
            progressBar = new ProgressBar();
            SuspendLayout();

            lbMessage.Location = new Point(12, 12);
            lbMessage.Size = new Size(276, 20);
            lbMessage.Text = Properties.Resources.WindowCaption;

            progressBar.Location = new Point(12, 40);
            progressBar.Size = new Size(276, 18);
            progressBar.Style = ProgressBarStyle.Marquee;

            ClientSize = new Size(300, 72);
            Controls.Add(lbMessage);
            Controls.Add(progressBar);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Properties.Resources.WindowCaption;
            ResumeLayout(false);
        }
    }
}
