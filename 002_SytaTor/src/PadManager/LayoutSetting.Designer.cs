namespace PadManager
{
    partial class LayoutSetting
    {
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
            this.components = new System.ComponentModel.Container();
            this.label_orientation = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButton_horizontal = new System.Windows.Forms.RadioButton();
            this.radioButton_vertical = new System.Windows.Forms.RadioButton();
            this.label_row_items = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioButton_four_item = new System.Windows.Forms.RadioButton();
            this.radioButton_three_item = new System.Windows.Forms.RadioButton();
            this.radioButton_two_item = new System.Windows.Forms.RadioButton();
            this.radioButton_one_item = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.label_ratio = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_hheight = new System.Windows.Forms.TextBox();
            this.textBox_hwidth = new System.Windows.Forms.TextBox();
            this.radioButton_hcustomer = new System.Windows.Forms.RadioButton();
            this.radioButton_h1x1 = new System.Windows.Forms.RadioButton();
            this.radioButton_h4x3 = new System.Windows.Forms.RadioButton();
            this.radioButton_h16x9 = new System.Windows.Forms.RadioButton();
            this.radioButton_h2x1 = new System.Windows.Forms.RadioButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.panel4 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_vheight = new System.Windows.Forms.TextBox();
            this.textBox_vwidth = new System.Windows.Forms.TextBox();
            this.radioButton_vcustomer = new System.Windows.Forms.RadioButton();
            this.radioButton_v1x1 = new System.Windows.Forms.RadioButton();
            this.radioButton_v3x4 = new System.Windows.Forms.RadioButton();
            this.radioButton_v9x16 = new System.Windows.Forms.RadioButton();
            this.radioButton_v1x2 = new System.Windows.Forms.RadioButton();
            this.label_overflow = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.radioButton_zoom = new System.Windows.Forms.RadioButton();
            this.radioButton_cut = new System.Windows.Forms.RadioButton();
            this.label_ratio_des = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_orientation
            // 
            this.label_orientation.AutoSize = true;
            this.label_orientation.Location = new System.Drawing.Point(40, 21);
            this.label_orientation.Name = "label_orientation";
            this.label_orientation.Size = new System.Drawing.Size(53, 12);
            this.label_orientation.TabIndex = 0;
            this.label_orientation.Text = "屏幕方向";
            this.label_orientation.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButton_horizontal);
            this.panel1.Controls.Add(this.radioButton_vertical);
            this.panel1.Location = new System.Drawing.Point(99, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(414, 31);
            this.panel1.TabIndex = 1;
            this.panel1.Visible = false;
            // 
            // radioButton_horizontal
            // 
            this.radioButton_horizontal.AutoSize = true;
            this.radioButton_horizontal.Location = new System.Drawing.Point(28, 7);
            this.radioButton_horizontal.Name = "radioButton_horizontal";
            this.radioButton_horizontal.Size = new System.Drawing.Size(71, 16);
            this.radioButton_horizontal.TabIndex = 2;
            this.radioButton_horizontal.TabStop = true;
            this.radioButton_horizontal.Text = "锁定横屏";
            this.radioButton_horizontal.UseVisualStyleBackColor = true;
            this.radioButton_horizontal.CheckedChanged += new System.EventHandler(this.radioButton_horizontal_CheckedChanged);
            // 
            // radioButton_vertical
            // 
            this.radioButton_vertical.AutoSize = true;
            this.radioButton_vertical.Location = new System.Drawing.Point(116, 7);
            this.radioButton_vertical.Name = "radioButton_vertical";
            this.radioButton_vertical.Size = new System.Drawing.Size(71, 16);
            this.radioButton_vertical.TabIndex = 3;
            this.radioButton_vertical.TabStop = true;
            this.radioButton_vertical.Text = "锁定竖屏";
            this.radioButton_vertical.UseVisualStyleBackColor = true;
            // 
            // label_row_items
            // 
            this.label_row_items.AutoSize = true;
            this.label_row_items.Location = new System.Drawing.Point(40, 65);
            this.label_row_items.Name = "label_row_items";
            this.label_row_items.Size = new System.Drawing.Size(53, 12);
            this.label_row_items.TabIndex = 2;
            this.label_row_items.Text = "每行显示";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.radioButton_four_item);
            this.panel2.Controls.Add(this.radioButton_three_item);
            this.panel2.Controls.Add(this.radioButton_two_item);
            this.panel2.Controls.Add(this.radioButton_one_item);
            this.panel2.Controls.Add(this.radioButton1);
            this.panel2.Location = new System.Drawing.Point(99, 49);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(414, 37);
            this.panel2.TabIndex = 3;
            // 
            // radioButton_four_item
            // 
            this.radioButton_four_item.AutoSize = true;
            this.radioButton_four_item.Location = new System.Drawing.Point(221, 14);
            this.radioButton_four_item.Name = "radioButton_four_item";
            this.radioButton_four_item.Size = new System.Drawing.Size(53, 16);
            this.radioButton_four_item.TabIndex = 7;
            this.radioButton_four_item.TabStop = true;
            this.radioButton_four_item.Text = "4个菜";
            this.radioButton_four_item.UseVisualStyleBackColor = true;
            this.radioButton_four_item.Visible = false;
            // 
            // radioButton_three_item
            // 
            this.radioButton_three_item.AutoSize = true;
            this.radioButton_three_item.Location = new System.Drawing.Point(153, 14);
            this.radioButton_three_item.Name = "radioButton_three_item";
            this.radioButton_three_item.Size = new System.Drawing.Size(53, 16);
            this.radioButton_three_item.TabIndex = 6;
            this.radioButton_three_item.TabStop = true;
            this.radioButton_three_item.Text = "3个菜";
            this.radioButton_three_item.UseVisualStyleBackColor = true;
            // 
            // radioButton_two_item
            // 
            this.radioButton_two_item.AutoSize = true;
            this.radioButton_two_item.Location = new System.Drawing.Point(89, 14);
            this.radioButton_two_item.Name = "radioButton_two_item";
            this.radioButton_two_item.Size = new System.Drawing.Size(53, 16);
            this.radioButton_two_item.TabIndex = 5;
            this.radioButton_two_item.TabStop = true;
            this.radioButton_two_item.Text = "2个菜";
            this.radioButton_two_item.UseVisualStyleBackColor = true;
            // 
            // radioButton_one_item
            // 
            this.radioButton_one_item.AutoSize = true;
            this.radioButton_one_item.Location = new System.Drawing.Point(28, 14);
            this.radioButton_one_item.Name = "radioButton_one_item";
            this.radioButton_one_item.Size = new System.Drawing.Size(53, 16);
            this.radioButton_one_item.TabIndex = 4;
            this.radioButton_one_item.TabStop = true;
            this.radioButton_one_item.Text = "1个菜";
            this.radioButton_one_item.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(299, 36);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(95, 16);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "radioButton1";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // label_ratio
            // 
            this.label_ratio.AutoSize = true;
            this.label_ratio.Location = new System.Drawing.Point(40, 117);
            this.label_ratio.Name = "label_ratio";
            this.label_ratio.Size = new System.Drawing.Size(53, 12);
            this.label_ratio.TabIndex = 4;
            this.label_ratio.Text = "图片比例";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.textBox_hheight);
            this.panel3.Controls.Add(this.textBox_hwidth);
            this.panel3.Controls.Add(this.radioButton_hcustomer);
            this.panel3.Controls.Add(this.radioButton_h1x1);
            this.panel3.Controls.Add(this.radioButton_h4x3);
            this.panel3.Controls.Add(this.radioButton_h16x9);
            this.panel3.Controls.Add(this.radioButton_h2x1);
            this.panel3.Location = new System.Drawing.Point(99, 103);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(193, 118);
            this.panel3.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(28, 118);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 12);
            this.label3.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(131, 86);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "X";
            // 
            // textBox_hheight
            // 
            this.textBox_hheight.Location = new System.Drawing.Point(147, 81);
            this.textBox_hheight.Name = "textBox_hheight";
            this.textBox_hheight.Size = new System.Drawing.Size(37, 21);
            this.textBox_hheight.TabIndex = 11;
            // 
            // textBox_hwidth
            // 
            this.textBox_hwidth.Location = new System.Drawing.Point(87, 81);
            this.textBox_hwidth.Name = "textBox_hwidth";
            this.textBox_hwidth.Size = new System.Drawing.Size(37, 21);
            this.textBox_hwidth.TabIndex = 10;
            // 
            // radioButton_hcustomer
            // 
            this.radioButton_hcustomer.AutoSize = true;
            this.radioButton_hcustomer.Location = new System.Drawing.Point(28, 82);
            this.radioButton_hcustomer.Name = "radioButton_hcustomer";
            this.radioButton_hcustomer.Size = new System.Drawing.Size(59, 16);
            this.radioButton_hcustomer.TabIndex = 9;
            this.radioButton_hcustomer.TabStop = true;
            this.radioButton_hcustomer.Text = "自定义";
            this.radioButton_hcustomer.UseVisualStyleBackColor = true;
            // 
            // radioButton_h1x1
            // 
            this.radioButton_h1x1.AutoSize = true;
            this.radioButton_h1x1.Location = new System.Drawing.Point(95, 46);
            this.radioButton_h1x1.Name = "radioButton_h1x1";
            this.radioButton_h1x1.Size = new System.Drawing.Size(41, 16);
            this.radioButton_h1x1.TabIndex = 8;
            this.radioButton_h1x1.TabStop = true;
            this.radioButton_h1x1.Text = "1:1";
            this.radioButton_h1x1.UseVisualStyleBackColor = true;
            // 
            // radioButton_h4x3
            // 
            this.radioButton_h4x3.AutoSize = true;
            this.radioButton_h4x3.Location = new System.Drawing.Point(28, 46);
            this.radioButton_h4x3.Name = "radioButton_h4x3";
            this.radioButton_h4x3.Size = new System.Drawing.Size(41, 16);
            this.radioButton_h4x3.TabIndex = 7;
            this.radioButton_h4x3.TabStop = true;
            this.radioButton_h4x3.Text = "4:3";
            this.radioButton_h4x3.UseVisualStyleBackColor = true;
            // 
            // radioButton_h16x9
            // 
            this.radioButton_h16x9.AutoSize = true;
            this.radioButton_h16x9.Location = new System.Drawing.Point(95, 14);
            this.radioButton_h16x9.Name = "radioButton_h16x9";
            this.radioButton_h16x9.Size = new System.Drawing.Size(47, 16);
            this.radioButton_h16x9.TabIndex = 6;
            this.radioButton_h16x9.TabStop = true;
            this.radioButton_h16x9.Text = "16:9";
            this.radioButton_h16x9.UseVisualStyleBackColor = true;
            // 
            // radioButton_h2x1
            // 
            this.radioButton_h2x1.AutoSize = true;
            this.radioButton_h2x1.Location = new System.Drawing.Point(28, 14);
            this.radioButton_h2x1.Name = "radioButton_h2x1";
            this.radioButton_h2x1.Size = new System.Drawing.Size(41, 16);
            this.radioButton_h2x1.TabIndex = 5;
            this.radioButton_h2x1.TabStop = true;
            this.radioButton_h2x1.Text = "2:1";
            this.radioButton_h2x1.UseVisualStyleBackColor = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.textBox_vheight);
            this.panel4.Controls.Add(this.textBox_vwidth);
            this.panel4.Controls.Add(this.radioButton_vcustomer);
            this.panel4.Controls.Add(this.radioButton_v1x1);
            this.panel4.Controls.Add(this.radioButton_v3x4);
            this.panel4.Controls.Add(this.radioButton_v9x16);
            this.panel4.Controls.Add(this.radioButton_v1x2);
            this.panel4.Location = new System.Drawing.Point(320, 103);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(193, 118);
            this.panel4.TabIndex = 6;
            this.panel4.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(131, 86);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 12;
            this.label2.Text = "X";
            // 
            // textBox_vheight
            // 
            this.textBox_vheight.Location = new System.Drawing.Point(147, 81);
            this.textBox_vheight.Name = "textBox_vheight";
            this.textBox_vheight.Size = new System.Drawing.Size(37, 21);
            this.textBox_vheight.TabIndex = 11;
            // 
            // textBox_vwidth
            // 
            this.textBox_vwidth.Location = new System.Drawing.Point(87, 81);
            this.textBox_vwidth.Name = "textBox_vwidth";
            this.textBox_vwidth.Size = new System.Drawing.Size(37, 21);
            this.textBox_vwidth.TabIndex = 10;
            // 
            // radioButton_vcustomer
            // 
            this.radioButton_vcustomer.AutoSize = true;
            this.radioButton_vcustomer.Location = new System.Drawing.Point(28, 82);
            this.radioButton_vcustomer.Name = "radioButton_vcustomer";
            this.radioButton_vcustomer.Size = new System.Drawing.Size(59, 16);
            this.radioButton_vcustomer.TabIndex = 9;
            this.radioButton_vcustomer.TabStop = true;
            this.radioButton_vcustomer.Text = "自定义";
            this.radioButton_vcustomer.UseVisualStyleBackColor = true;
            // 
            // radioButton_v1x1
            // 
            this.radioButton_v1x1.AutoSize = true;
            this.radioButton_v1x1.Location = new System.Drawing.Point(87, 46);
            this.radioButton_v1x1.Name = "radioButton_v1x1";
            this.radioButton_v1x1.Size = new System.Drawing.Size(41, 16);
            this.radioButton_v1x1.TabIndex = 8;
            this.radioButton_v1x1.TabStop = true;
            this.radioButton_v1x1.Text = "1:1";
            this.radioButton_v1x1.UseVisualStyleBackColor = true;
            // 
            // radioButton_v3x4
            // 
            this.radioButton_v3x4.AutoSize = true;
            this.radioButton_v3x4.Location = new System.Drawing.Point(28, 46);
            this.radioButton_v3x4.Name = "radioButton_v3x4";
            this.radioButton_v3x4.Size = new System.Drawing.Size(41, 16);
            this.radioButton_v3x4.TabIndex = 7;
            this.radioButton_v3x4.TabStop = true;
            this.radioButton_v3x4.Text = "3:4";
            this.radioButton_v3x4.UseVisualStyleBackColor = true;
            // 
            // radioButton_v9x16
            // 
            this.radioButton_v9x16.AutoSize = true;
            this.radioButton_v9x16.Location = new System.Drawing.Point(87, 14);
            this.radioButton_v9x16.Name = "radioButton_v9x16";
            this.radioButton_v9x16.Size = new System.Drawing.Size(47, 16);
            this.radioButton_v9x16.TabIndex = 6;
            this.radioButton_v9x16.TabStop = true;
            this.radioButton_v9x16.Text = "9:16";
            this.radioButton_v9x16.UseVisualStyleBackColor = true;
            // 
            // radioButton_v1x2
            // 
            this.radioButton_v1x2.AutoSize = true;
            this.radioButton_v1x2.Location = new System.Drawing.Point(28, 14);
            this.radioButton_v1x2.Name = "radioButton_v1x2";
            this.radioButton_v1x2.Size = new System.Drawing.Size(41, 16);
            this.radioButton_v1x2.TabIndex = 5;
            this.radioButton_v1x2.TabStop = true;
            this.radioButton_v1x2.Text = "1:2";
            this.radioButton_v1x2.UseVisualStyleBackColor = true;
            // 
            // label_overflow
            // 
            this.label_overflow.AutoSize = true;
            this.label_overflow.Location = new System.Drawing.Point(28, 270);
            this.label_overflow.Name = "label_overflow";
            this.label_overflow.Size = new System.Drawing.Size(65, 12);
            this.label_overflow.TabIndex = 7;
            this.label_overflow.Text = "图片超出时";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.radioButton_zoom);
            this.panel5.Controls.Add(this.radioButton_cut);
            this.panel5.Location = new System.Drawing.Point(99, 261);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(414, 31);
            this.panel5.TabIndex = 8;
            // 
            // radioButton_zoom
            // 
            this.radioButton_zoom.AutoSize = true;
            this.radioButton_zoom.Location = new System.Drawing.Point(16, 7);
            this.radioButton_zoom.Name = "radioButton_zoom";
            this.radioButton_zoom.Size = new System.Drawing.Size(71, 16);
            this.radioButton_zoom.TabIndex = 2;
            this.radioButton_zoom.TabStop = true;
            this.radioButton_zoom.Text = "等比缩放";
            this.radioButton_zoom.UseVisualStyleBackColor = true;
            // 
            // radioButton_cut
            // 
            this.radioButton_cut.AutoSize = true;
            this.radioButton_cut.Location = new System.Drawing.Point(104, 7);
            this.radioButton_cut.Name = "radioButton_cut";
            this.radioButton_cut.Size = new System.Drawing.Size(47, 16);
            this.radioButton_cut.TabIndex = 3;
            this.radioButton_cut.TabStop = true;
            this.radioButton_cut.Text = "裁剪";
            this.radioButton_cut.UseVisualStyleBackColor = true;
            // 
            // label_ratio_des
            // 
            this.label_ratio_des.AutoSize = true;
            this.label_ratio_des.Location = new System.Drawing.Point(97, 224);
            this.label_ratio_des.Name = "label_ratio_des";
            this.label_ratio_des.Size = new System.Drawing.Size(101, 12);
            this.label_ratio_des.TabIndex = 9;
            this.label_ratio_des.Text = "图片比例为宽：高";
            // 
            // LayoutSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_ratio_des);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.label_overflow);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.label_ratio);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label_row_items);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label_orientation);
            this.Name = "LayoutSetting";
            this.Size = new System.Drawing.Size(547, 383);
            this.Load += new System.EventHandler(this.LayoutSetting_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_orientation;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButton_horizontal;
        private System.Windows.Forms.RadioButton radioButton_vertical;
        private System.Windows.Forms.Label label_row_items;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton radioButton_four_item;
        private System.Windows.Forms.RadioButton radioButton_three_item;
        private System.Windows.Forms.RadioButton radioButton_two_item;
        private System.Windows.Forms.RadioButton radioButton_one_item;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Label label_ratio;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox textBox_hwidth;
        private System.Windows.Forms.RadioButton radioButton_hcustomer;
        private System.Windows.Forms.RadioButton radioButton_h1x1;
        private System.Windows.Forms.RadioButton radioButton_h4x3;
        private System.Windows.Forms.RadioButton radioButton_h16x9;
        private System.Windows.Forms.RadioButton radioButton_h2x1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_hheight;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_vheight;
        private System.Windows.Forms.TextBox textBox_vwidth;
        private System.Windows.Forms.RadioButton radioButton_vcustomer;
        private System.Windows.Forms.RadioButton radioButton_v1x1;
        private System.Windows.Forms.RadioButton radioButton_v3x4;
        private System.Windows.Forms.RadioButton radioButton_v9x16;
        private System.Windows.Forms.RadioButton radioButton_v1x2;
        private System.Windows.Forms.Label label_overflow;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton radioButton_zoom;
        private System.Windows.Forms.RadioButton radioButton_cut;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label_ratio_des;
    }
}
