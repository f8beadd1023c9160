/*
 * Lets the user set the password for an existing account as a step in the wizard. Submitting reads
 * the stored id and password through DbHelper.GetUser, shows the id in a label and puts the
 * password in the first box. Submit checks that both boxes match after trimming, warns if they
 * differ, and otherwise writes the pair back through DbHelper.SetUser.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AgileManager.Wizard.Properties;
using SytaTor;

namespace AgileManager.Wizard
{
    public class CtrStep5:UserControl, IStep
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label lb_id;
        private Label label_id;
        private Label label_pwd;
        private TextBox tb_pwd;
        private Label label_pwd_re;
        private TextBox tb_pwd_re;

        public CtrStep5()
        {
            InitializeComponent();
            label1.Text = Resources.step5_note;
            label_id.Text = Resources.step5_id;
            label_pwd.Text = Resources.step5_pwd;
            label_pwd_re.Text = Resources.step5_pwd_re;
            // Both password boxes use the same DbHelper key filter, so the entry and its repeat
            // accept the same keys.
            tb_pwd.KeyPress += DbHelper.textBox_int_KeyPress;
            tb_pwd_re.KeyPress += DbHelper.textBox_int_KeyPress;
            // Focusing the heading label means neither password box has focus when the step opens.
            ActiveControl = label1;
        }
        #region IStep 成员

        public void Submitting()
        {
            string str_id, pwd;
            // Only the first box is filled here, so the user must type the same value into the
            // repeat box before Submit will pass.
            DbHelper.GetUser(out str_id, out pwd);
            lb_id.Text = str_id;
            tb_pwd.Text = pwd;
        }

        public bool Submit()
        {
            string str_id = lb_id.Text.Trim();
            string str_pwd = tb_pwd.Text.Trim();
            string str_pwd_re = tb_pwd_re.Text.Trim();
            // The comparison runs after trimming, so " 12" matches "12", and two empty boxes also
            // pass.
            if (str_pwd != str_pwd_re)
            {
                MessageBox.Show(Resources.step5_wrong_pwd,Resources.login_note,MessageBoxButtons.OK,MessageBoxIcon.Warning);
                return false;
            }
            // The step succeeds only when SetUser returns 0; any other code gives false with no
            // message from this method.
            return DbHelper.SetUser(str_id, str_pwd) == 0;
        }
        #endregion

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
            this.label1 = new Label();
            this.lb_id = new Label();
            this.label_id = new Label();
            this.label_pwd = new Label();
            this.tb_pwd = new TextBox();
            this.label_pwd_re = new Label();
            this.tb_pwd_re = new TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new Point(77, 38);
            this.label1.Name = "label1";
            this.label1.Size = new Size(89, 22);
            this.label1.TabIndex = 3;
            this.label1.Text = "5.设置密码";
            // 
            // lb_id
            // 
            this.lb_id.AutoSize = true;
            this.lb_id.Location = new Point(153, 94);
            this.lb_id.Name = "lb_id";
            this.lb_id.Size = new Size(43, 17);
            this.lb_id.TabIndex = 4;
            this.lb_id.Text = "label2";
            // 
            // label_id
            // 
            this.label_id.AutoSize = true;
            this.label_id.Location = new Point(78, 94);
            this.label_id.Name = "label_id";
            this.label_id.Size = new Size(44, 17);
            this.label_id.TabIndex = 5;
            this.label_id.Text = "账号：";
            // 
            // label_pwd
            // 
            this.label_pwd.AutoSize = true;
            this.label_pwd.Location = new Point(78, 140);
            this.label_pwd.Name = "label_pwd";
            this.label_pwd.Size = new Size(44, 17);
            this.label_pwd.TabIndex = 6;
            this.label_pwd.Text = "密码：";
            // 
            // tb_pwd
            // 
            this.tb_pwd.Location = new Point(156, 137);
            this.tb_pwd.MaxLength = 10;
            this.tb_pwd.Name = "tb_pwd";
            this.tb_pwd.PasswordChar = '*';
            this.tb_pwd.Size = new Size(140, 23);
            this.tb_pwd.TabIndex = 7;
            // 
            // label_pwd_re
            // 
            this.label_pwd_re.AutoSize = true;
            this.label_pwd_re.Location = new Point(78, 169);
            this.label_pwd_re.Name = "label_pwd_re";
            this.label_pwd_re.Size = new Size(68, 17);
            this.label_pwd_re.TabIndex = 6;
            this.label_pwd_re.Text = "重复密码：";
            // 
            // tb_pwd_re
            // 
            this.tb_pwd_re.Location = new Point(156, 166);
            this.tb_pwd_re.MaxLength = 10;
            this.tb_pwd_re.Name = "tb_pwd_re";
            this.tb_pwd_re.PasswordChar = '*';
            this.tb_pwd_re.Size = new Size(140, 23);
            this.tb_pwd_re.TabIndex = 7;
            // 
            // CtrStep5
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.tb_pwd_re);
            this.Controls.Add(this.label_pwd_re);
            this.Controls.Add(this.tb_pwd);
            this.Controls.Add(this.label_pwd);
            this.Controls.Add(this.label_id);
            this.Controls.Add(this.lb_id);
            this.Controls.Add(this.label1);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Name = "CtrStep5";
            this.Size = new Size(480, 390);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
