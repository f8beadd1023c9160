/*
 * Final wizard step that launches the companion POSClient or POSManager executable, or opens a
 * Weibo share page through OpenIE.Open. Each launch first checks for a running process with that
 * name and shows a notice instead of starting a second copy. Launch failures are caught and
 * reported with a message box. The IStep members do nothing here: Submitting is empty and Submit
 * always returns true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using SytaTor;

namespace AgileManager.Wizard
{
    public class CtrStep6:UserControl, IStep
    {
        private System.ComponentModel.IContainer components;
        private Button btn_shouyin;
        private Button btn_mgn;
        private Label label1;
        private Button button_fenxiang;

        public CtrStep6()
        {
            InitializeComponent();
            label1.Text = Properties.Resources.step6_note;
            btn_shouyin.Text = Properties.Resources.step6_btn_qiantai;
            btn_mgn.Text = Properties.Resources.step6_btn_houtai;
            ActiveControl = label1;
        }

        private void btn_shouyin_Click(object sender, EventArgs e)
        {
            // Moving focus back to the label after the click leaves no button looking focused.
            ActiveControl = label1;
            StartExe("POSClient");
        }

        private void btn_mgn_Click(object sender, EventArgs e)
        {
            ActiveControl = label1;
            StartExe("POSManager");
        }

        private void StartExe(string exeName)
        {
            // GetProcessesByName takes the name without ".exe", so "POSClient" matches a running
            // POSClient.exe, and any match stops the launch.
            Process[] ps = Process.GetProcessesByName(exeName);
            if(ps!=null&&ps.Length>0)
            {
                MessageBox.Show(Properties.Resources.step6_isrun);
                return;
            }
            try
            {
                // A missing executable makes Start throw, and every exception ends in the same
                // not-found message below.
                Process.Start(exeName + ".exe");
            }
            catch(Exception)
            {
                MessageBox.Show(Properties.Resources.step6_notfind);
            }
        }

        #region IStep 成员

        public void Submitting()
        {
        }

        /// <summary>
        /// This step has nothing to save, so the wizard can always finish from it.
        /// </summary>
        public bool Submit()
        {
            return true;
        }

        #endregion

        private void button_fenxiang_Click(object sender, EventArgs e)
        {
            // The title is URL-encoded so that spaces and non-ASCII text survive in the query
            // string; url and appkey are left empty.
            string title = System.Web.HttpUtility.UrlEncode(Properties.Resources.step6_str_weibo);

            string url = @"http://service.weibo.com/share/share.php?url=&appkey=&title=" + title;
            // The picture address is itself a URL, so it is encoded to keep its ":" and "/"
            // characters from breaking the outer query string.
            url = url + @"&pic=" + System.Web.HttpUtility.UrlEncode(@"http://www.pos-vendor.example/images/prtSc4.jpg");
            OpenIE.Open(url);
            ActiveControl = label1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrStep6));
            this.btn_shouyin = new Button();
            this.btn_mgn = new Button();
            this.label1 = new Label();
            this.button_fenxiang = new Button();
            this.SuspendLayout();
            // 
            // btn_shouyin
            // 
            this.btn_shouyin.BackgroundImage = ((Image)(resources.GetObject("btn_shouyin.BackgroundImage")));
            this.btn_shouyin.FlatAppearance.BorderSize = 0;
            this.btn_shouyin.FlatStyle = FlatStyle.Flat;
            this.btn_shouyin.Location = new Point(64, 105);
            this.btn_shouyin.Name = "btn_shouyin";
            this.btn_shouyin.Size = new Size(102, 30);
            this.btn_shouyin.TabIndex = 0;
            this.btn_shouyin.Text = "点餐收银";
            this.btn_shouyin.UseVisualStyleBackColor = true;
            this.btn_shouyin.Click += new EventHandler(this.btn_shouyin_Click);
            // 
            // btn_mgn
            // 
            this.btn_mgn.BackgroundImage = ((Image)(resources.GetObject("btn_mgn.BackgroundImage")));
            this.btn_mgn.FlatAppearance.BorderSize = 0;
            this.btn_mgn.FlatStyle = FlatStyle.Flat;
            this.btn_mgn.Location = new Point(208, 105);
            this.btn_mgn.Name = "btn_mgn";
            this.btn_mgn.Size = new Size(97, 30);
            this.btn_mgn.TabIndex = 1;
            this.btn_mgn.Text = "后台管理";
            this.btn_mgn.UseVisualStyleBackColor = true;
            this.btn_mgn.Click += new EventHandler(this.btn_mgn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new Point(60, 39);
            this.label1.Name = "label1";
            this.label1.Size = new Size(89, 22);
            this.label1.TabIndex = 2;
            this.label1.Text = "5.向导完成";
            // 
            // button_fenxiang
            // 
            this.button_fenxiang.BackColor = Color.Transparent;
            this.button_fenxiang.BackgroundImage = Properties.Resources.fenxiang_weibo;
            this.button_fenxiang.FlatAppearance.BorderSize = 0;
            this.button_fenxiang.FlatStyle = FlatStyle.Flat;
            this.button_fenxiang.Location = new Point(163, 179);
            this.button_fenxiang.Name = "button_fenxiang";
            this.button_fenxiang.Size = new Size(142, 32);
            this.button_fenxiang.TabIndex = 3;
            this.button_fenxiang.UseVisualStyleBackColor = false;
            this.button_fenxiang.Click += new EventHandler(this.button_fenxiang_Click);
            // 
            // CtrStep6
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.button_fenxiang);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_mgn);
            this.Controls.Add(this.btn_shouyin);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Name = "CtrStep6";
            this.Size = new Size(480, 390);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
