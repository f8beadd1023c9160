using System.Windows.Forms;
using System.Drawing;
namespace PadManager
{
    partial class PagePic
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.button_clear = new System.Windows.Forms.Button();
            this.button_bg = new System.Windows.Forms.Button();
            this.checkBox_show_restname = new System.Windows.Forms.CheckBox();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.pictureBox_switch1 = new System.Windows.Forms.PictureBox();
            this.pictureBox_switch2 = new System.Windows.Forms.PictureBox();
            this.pictureBox_switch3 = new System.Windows.Forms.PictureBox();
            this.pictureBox_switch4 = new System.Windows.Forms.PictureBox();
            this.button_switch1_select = new System.Windows.Forms.Button();
            this.button_switch1_clear = new System.Windows.Forms.Button();
            this.button_switch2_clear = new System.Windows.Forms.Button();
            this.button_switch2_select = new System.Windows.Forms.Button();
            this.button_switch3_clear = new System.Windows.Forms.Button();
            this.button_switch3_select = new System.Windows.Forms.Button();
            this.button_switch4_clear = new System.Windows.Forms.Button();
            this.button_switch4_select = new System.Windows.Forms.Button();
            this.panel_pic2 = new System.Windows.Forms.Panel();
            this.button_main = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel_pic1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_switch1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_switch2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_switch3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_switch4)).BeginInit();
            this.panel_pic2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel_pic1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_clear
            // 
            this.button_clear.Location = new System.Drawing.Point(496, 548);
            this.button_clear.Name = "button_clear";
            this.button_clear.Size = new System.Drawing.Size(75, 23);
            this.button_clear.TabIndex = 27;
            this.button_clear.Text = "清除";
            this.button_clear.UseVisualStyleBackColor = true;
            this.button_clear.Visible = false;
            this.button_clear.Click += new System.EventHandler(this.button_clear_Click);
            // 
            // button_bg
            // 
            this.button_bg.Location = new System.Drawing.Point(216, 314);
            this.button_bg.Name = "button_bg";
            this.button_bg.Size = new System.Drawing.Size(75, 23);
            this.button_bg.TabIndex = 28;
            this.button_bg.Text = "选择背景";
            this.button_bg.UseVisualStyleBackColor = true;
            this.button_bg.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // checkBox_show_restname
            // 
            this.checkBox_show_restname.AutoSize = true;
            this.checkBox_show_restname.Location = new System.Drawing.Point(72, 0);
            this.checkBox_show_restname.Name = "checkBox_show_restname";
            this.checkBox_show_restname.Size = new System.Drawing.Size(99, 21);
            this.checkBox_show_restname.TabIndex = 29;
            this.checkBox_show_restname.Text = "显示餐厅名称";
            this.checkBox_show_restname.UseVisualStyleBackColor = true;
            this.checkBox_show_restname.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(69, 465);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 17);
            this.label1.TabIndex = 30;
            this.label1.Text = "顶栏字体颜色";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(69, 502);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 17);
            this.label2.TabIndex = 31;
            this.label2.Text = "顶栏背景颜色";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(221, 462);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(110, 23);
            this.textBox1.TabIndex = 32;
            this.textBox1.Click += new System.EventHandler(this.textBox1_Click);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(221, 499);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(110, 23);
            this.textBox2.TabIndex = 33;
            this.textBox2.Click += new System.EventHandler(this.textBox2_Click);
            // 
            // pictureBox_switch1
            // 
            this.pictureBox_switch1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox_switch1.Location = new System.Drawing.Point(13, 22);
            this.pictureBox_switch1.Name = "pictureBox_switch1";
            this.pictureBox_switch1.Size = new System.Drawing.Size(160, 160);
            this.pictureBox_switch1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_switch1.TabIndex = 34;
            this.pictureBox_switch1.TabStop = false;
            this.pictureBox_switch1.Click += new System.EventHandler(this.button_switch1_select_Click);
            // 
            // pictureBox_switch2
            // 
            this.pictureBox_switch2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox_switch2.Location = new System.Drawing.Point(244, 22);
            this.pictureBox_switch2.Name = "pictureBox_switch2";
            this.pictureBox_switch2.Size = new System.Drawing.Size(160, 160);
            this.pictureBox_switch2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_switch2.TabIndex = 35;
            this.pictureBox_switch2.TabStop = false;
            this.pictureBox_switch2.Click += new System.EventHandler(this.button_switch2_select_Click);
            // 
            // pictureBox_switch3
            // 
            this.pictureBox_switch3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox_switch3.Location = new System.Drawing.Point(13, 223);
            this.pictureBox_switch3.Name = "pictureBox_switch3";
            this.pictureBox_switch3.Size = new System.Drawing.Size(160, 160);
            this.pictureBox_switch3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_switch3.TabIndex = 36;
            this.pictureBox_switch3.TabStop = false;
            this.pictureBox_switch3.Click += new System.EventHandler(this.button_switch3_select_Click);
            // 
            // pictureBox_switch4
            // 
            this.pictureBox_switch4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox_switch4.Location = new System.Drawing.Point(244, 223);
            this.pictureBox_switch4.Name = "pictureBox_switch4";
            this.pictureBox_switch4.Size = new System.Drawing.Size(160, 160);
            this.pictureBox_switch4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_switch4.TabIndex = 37;
            this.pictureBox_switch4.TabStop = false;
            this.pictureBox_switch4.Click += new System.EventHandler(this.button_switch4_select_Click);
            // 
            // button_switch1_select
            // 
            this.button_switch1_select.Location = new System.Drawing.Point(43, 188);
            this.button_switch1_select.Name = "button_switch1_select";
            this.button_switch1_select.Size = new System.Drawing.Size(47, 23);
            this.button_switch1_select.TabIndex = 38;
            this.button_switch1_select.Text = "选择";
            this.button_switch1_select.UseVisualStyleBackColor = true;
            this.button_switch1_select.Click += new System.EventHandler(this.button_switch1_select_Click);
            // 
            // button_switch1_clear
            // 
            this.button_switch1_clear.Location = new System.Drawing.Point(99, 188);
            this.button_switch1_clear.Name = "button_switch1_clear";
            this.button_switch1_clear.Size = new System.Drawing.Size(47, 23);
            this.button_switch1_clear.TabIndex = 39;
            this.button_switch1_clear.Text = "清除";
            this.button_switch1_clear.UseVisualStyleBackColor = true;
            this.button_switch1_clear.Click += new System.EventHandler(this.button_switch1_clear_Click);
            // 
            // button_switch2_clear
            // 
            this.button_switch2_clear.Location = new System.Drawing.Point(328, 188);
            this.button_switch2_clear.Name = "button_switch2_clear";
            this.button_switch2_clear.Size = new System.Drawing.Size(47, 23);
            this.button_switch2_clear.TabIndex = 41;
            this.button_switch2_clear.Text = "清除";
            this.button_switch2_clear.UseVisualStyleBackColor = true;
            this.button_switch2_clear.Click += new System.EventHandler(this.button_switch2_clear_Click);
            // 
            // button_switch2_select
            // 
            this.button_switch2_select.Location = new System.Drawing.Point(272, 188);
            this.button_switch2_select.Name = "button_switch2_select";
            this.button_switch2_select.Size = new System.Drawing.Size(47, 23);
            this.button_switch2_select.TabIndex = 40;
            this.button_switch2_select.Text = "选择";
            this.button_switch2_select.UseVisualStyleBackColor = true;
            this.button_switch2_select.Click += new System.EventHandler(this.button_switch2_select_Click);
            // 
            // button_switch3_clear
            // 
            this.button_switch3_clear.Location = new System.Drawing.Point(99, 389);
            this.button_switch3_clear.Name = "button_switch3_clear";
            this.button_switch3_clear.Size = new System.Drawing.Size(47, 23);
            this.button_switch3_clear.TabIndex = 43;
            this.button_switch3_clear.Text = "清除";
            this.button_switch3_clear.UseVisualStyleBackColor = true;
            this.button_switch3_clear.Click += new System.EventHandler(this.button_switch3_clear_Click);
            // 
            // button_switch3_select
            // 
            this.button_switch3_select.Location = new System.Drawing.Point(43, 389);
            this.button_switch3_select.Name = "button_switch3_select";
            this.button_switch3_select.Size = new System.Drawing.Size(47, 23);
            this.button_switch3_select.TabIndex = 42;
            this.button_switch3_select.Text = "选择";
            this.button_switch3_select.UseVisualStyleBackColor = true;
            this.button_switch3_select.Click += new System.EventHandler(this.button_switch3_select_Click);
            // 
            // button_switch4_clear
            // 
            this.button_switch4_clear.Location = new System.Drawing.Point(328, 389);
            this.button_switch4_clear.Name = "button_switch4_clear";
            this.button_switch4_clear.Size = new System.Drawing.Size(47, 23);
            this.button_switch4_clear.TabIndex = 45;
            this.button_switch4_clear.Text = "清除";
            this.button_switch4_clear.UseVisualStyleBackColor = true;
            this.button_switch4_clear.Click += new System.EventHandler(this.button_switch4_clear_Click);
            // 
            // button_switch4_select
            // 
            this.button_switch4_select.Location = new System.Drawing.Point(272, 389);
            this.button_switch4_select.Name = "button_switch4_select";
            this.button_switch4_select.Size = new System.Drawing.Size(47, 23);
            this.button_switch4_select.TabIndex = 44;
            this.button_switch4_select.Text = "选择";
            this.button_switch4_select.UseVisualStyleBackColor = true;
            this.button_switch4_select.Click += new System.EventHandler(this.button_switch4_select_Click);
            // 
            // panel_pic2
            // 
            this.panel_pic2.Controls.Add(this.pictureBox_switch2);
            this.panel_pic2.Controls.Add(this.pictureBox_switch1);
            this.panel_pic2.Controls.Add(this.button_switch4_clear);
            this.panel_pic2.Controls.Add(this.pictureBox_switch3);
            this.panel_pic2.Controls.Add(this.button_switch4_select);
            this.panel_pic2.Controls.Add(this.pictureBox_switch4);
            this.panel_pic2.Controls.Add(this.button_switch3_clear);
            this.panel_pic2.Controls.Add(this.button_switch1_select);
            this.panel_pic2.Controls.Add(this.button_switch3_select);
            this.panel_pic2.Controls.Add(this.button_switch1_clear);
            this.panel_pic2.Controls.Add(this.button_switch2_clear);
            this.panel_pic2.Controls.Add(this.button_switch2_select);
            this.panel_pic2.Location = new System.Drawing.Point(425, 26);
            this.panel_pic2.Name = "panel_pic2";
            this.panel_pic2.Size = new System.Drawing.Size(423, 424);
            this.panel_pic2.TabIndex = 46;
            this.panel_pic2.Visible = false;
            // 
            // button_main
            // 
            this.button_main.Location = new System.Drawing.Point(216, 90);
            this.button_main.Name = "button_main";
            this.button_main.Size = new System.Drawing.Size(75, 23);
            this.button_main.TabIndex = 28;
            this.button_main.Text = "选择封面";
            this.button_main.UseVisualStyleBackColor = true;
            this.button_main.Click += new System.EventHandler(this.button1_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.ErrorImage = null;
            this.pictureBox2.Location = new System.Drawing.Point(3, 220);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(200, 200);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 24;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(200, 200);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 24;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel_pic1
            // 
            this.panel_pic1.Controls.Add(this.button_bg);
            this.panel_pic1.Controls.Add(this.button_main);
            this.panel_pic1.Controls.Add(this.pictureBox2);
            this.panel_pic1.Controls.Add(this.pictureBox1);
            this.panel_pic1.Location = new System.Drawing.Point(72, 26);
            this.panel_pic1.Name = "panel_pic1";
            this.panel_pic1.Size = new System.Drawing.Size(347, 424);
            this.panel_pic1.TabIndex = 47;
            this.panel_pic1.Visible = false;
            // 
            // PagePic
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel_pic1);
            this.Controls.Add(this.panel_pic2);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkBox_show_restname);
            this.Controls.Add(this.button_clear);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "PagePic";
            this.Size = new System.Drawing.Size(1403, 623);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_switch1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_switch2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_switch3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_switch4)).EndInit();
            this.panel_pic2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel_pic1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Button button_clear;
        private Button button_bg;
        private CheckBox checkBox_show_restname;
        private ColorDialog colorDialog1;
        private Label label1;
        private Label label2;
        private TextBox textBox1;
        private TextBox textBox2;
        private PictureBox pictureBox_switch1;
        private PictureBox pictureBox_switch2;
        private PictureBox pictureBox_switch3;
        private PictureBox pictureBox_switch4;
        private Button button_switch1_select;
        private Button button_switch1_clear;
        private Button button_switch2_clear;
        private Button button_switch2_select;
        private Button button_switch3_clear;
        private Button button_switch3_select;
        private Button button_switch4_clear;
        private Button button_switch4_select;
        private Panel panel_pic2;
        private Button button_main;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private Panel panel_pic1;
    }
}
