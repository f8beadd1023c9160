/*
 * A fixed-size dialog with no close button that shows only a progress bar. The caller shows it and
 * advances the bar with Increase as the work proceeds.
 */
using System.Windows.Forms;

namespace SytaTor
{
    /// <summary>
    /// 同步进度窗口（非模态）。同步在界面线程里运行，所以每次前进都要自己重画。
    /// </summary>
    public class SyncProgress : Form
    {
        private ProgressBar progressBar1;

        public SyncProgress()
        {
            this.progressBar1 = new ProgressBar();
            this.progressBar1.SetBounds(12, 12, 336, 24);
            this.Controls.Add(this.progressBar1);
            this.ClientSize = new System.Drawing.Size(360, 48);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "同步";
        }

        /// <summary>
        /// 前进 step 格，到最大值为止。
        /// </summary>
        public void Increase(int step)
        {
            int value = this.progressBar1.Value + step;
            // Clamped because setting Value above Maximum throws. With the default range of 0 to
            // 100, a step of 10 at 95 stops at 100.
            this.progressBar1.Value = value > this.progressBar1.Maximum ? this.progressBar1.Maximum : value;
            this.Refresh();
            // Lets queued paint and input messages run while the synchronisation holds the UI
            // thread.
            Application.DoEvents();
        }
    }
}
