namespace SytaTor
{
    partial class ChooseCondimentItem
    {
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.TextBox textBox_query;
        private System.Windows.Forms.Button button_query;
        private System.Windows.Forms.Button button_cancel;

        private System.ComponentModel.IContainer components = null;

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
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.button_ok = new System.Windows.Forms.Button();
            this.textBox_query = new System.Windows.Forms.TextBox();
            this.button_query = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.CheckBoxes = true;
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new System.Drawing.Point(30, 69);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(497, 287);
            this.treeView1.TabIndex = 2;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            // 
            // button_ok
            // 
            this.button_ok.BackColor = System.Drawing.Color.Transparent;
            this.button_ok.BackgroundImage = global::SytaTor.Properties.Resources.cs_ok;
            this.button_ok.FlatAppearance.BorderSize = 0;
            this.button_ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_ok.Location = new System.Drawing.Point(266, 373);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(102, 36);
            this.button_ok.TabIndex = 3;
            this.button_ok.Text = "确定";
            this.button_ok.UseVisualStyleBackColor = false;
            this.button_ok.MouseLeave += new System.EventHandler(this.button_ok_MouseLeave);
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            this.button_ok.MouseEnter += new System.EventHandler(this.button_ok_MouseEnter);
            // 
            // textBox_query
            // 
            this.textBox_query.Location = new System.Drawing.Point(126, 26);
            this.textBox_query.Name = "textBox_query";
            this.textBox_query.Size = new System.Drawing.Size(160, 21);
            this.textBox_query.TabIndex = 0;
            this.textBox_query.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_query_KeyPress);
            // 
            // button_query
            // 
            this.button_query.BackgroundImage = global::SytaTor.Properties.Resources.cs_query;
            this.button_query.FlatAppearance.BorderSize = 0;
            this.button_query.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_query.ForeColor = System.Drawing.Color.White;
            this.button_query.Location = new System.Drawing.Point(324, 24);
            this.button_query.Name = "button_query";
            this.button_query.Size = new System.Drawing.Size(75, 23);
            this.button_query.TabIndex = 1;
            this.button_query.Text = "button1";
            this.button_query.UseVisualStyleBackColor = true;
            this.button_query.MouseLeave += new System.EventHandler(this.button_query_MouseLeave);
            this.button_query.Click += new System.EventHandler(this.button_query_Click);
            this.button_query.MouseEnter += new System.EventHandler(this.button_query_MouseEnter);
            // 
            // button_cancel
            // 
            this.button_cancel.BackColor = System.Drawing.Color.Transparent;
            this.button_cancel.BackgroundImage = global::SytaTor.Properties.Resources.cs_cancel;
            this.button_cancel.FlatAppearance.BorderSize = 0;
            this.button_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_cancel.Location = new System.Drawing.Point(404, 373);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(102, 36);
            this.button_cancel.TabIndex = 4;
            this.button_cancel.Text = "button1";
            this.button_cancel.UseVisualStyleBackColor = false;
            this.button_cancel.MouseLeave += new System.EventHandler(this.button_cancel_MouseLeave);
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            this.button_cancel.MouseEnter += new System.EventHandler(this.button_cancel_MouseEnter);
            // 
            // ChooseCondimentItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(563, 421);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_query);
            this.Controls.Add(this.textBox_query);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.treeView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChooseCondimentItem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ChooseItem";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
