using System;
using System.Drawing;
using System.Windows.Forms;

namespace AgileManager.Wizard
{
    /// <summary>
    /// The wizard window: shows the steps in order, calls Submitting() when a step is shown and Submit() on Next,
    /// moving on only when it returns true; after the last step it closes.
    /// </summary>
    public class FrmWizard : Form
    {
        private readonly IStep[] steps = { new CtrStep5(), new CtrStep6() };
        private int cur;
        private Panel panel1 = new Panel();
        private Button btn_next = new Button();

        public FrmWizard()
        {
            panel1.SetBounds(0, 0, 480, 390);
            btn_next.Name = "btn_next";
            btn_next.SetBounds(370, 395, 90, 28);
            btn_next.Click += new EventHandler(btn_next_Click);
            Controls.Add(panel1);
            Controls.Add(btn_next);
            Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            ClientSize = new Size(480, 430);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "AgileManager";
            ShowStep(0);
        }

        private void ShowStep(int i)
        {
            cur = i;
            panel1.Controls.Clear();
            panel1.Controls.Add((Control)steps[i]);
            btn_next.Text = i == steps.Length - 1 ? "完成" : "下一步";
            steps[i].Submitting();
        }

        private void btn_next_Click(object sender, EventArgs e)
        {
            if (!steps[cur].Submit())
                return;
            if (cur == steps.Length - 1)
                Close();
            else
                ShowStep(cur + 1);
        }
    }
}
