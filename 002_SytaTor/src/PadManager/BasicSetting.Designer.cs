namespace PadManager
{
    partial class BasicSetting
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
            this.label_res_name = new System.Windows.Forms.Label();
            this.textBox_res_name = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox_noneed_num = new System.Windows.Forms.CheckBox();
            this.checkBox_table_select = new System.Windows.Forms.CheckBox();
            this.checkBox_takeaway = new System.Windows.Forms.CheckBox();
            this.checkBox_service = new System.Windows.Forms.CheckBox();
            this.checkBox_show_advance_item = new System.Windows.Forms.CheckBox();
            this.checkBox_restname = new System.Windows.Forms.CheckBox();
            this.check_show_cover = new System.Windows.Forms.CheckBox();
            this.check_show_search = new System.Windows.Forms.CheckBox();
            this.check_show_tax = new System.Windows.Forms.CheckBox();
            this.check_show_total = new System.Windows.Forms.CheckBox();
            this.textBox_slu_font_size = new System.Windows.Forms.TextBox();
            this.label_slu_font_size = new System.Windows.Forms.Label();
            this.textBox_main_font_size = new System.Windows.Forms.TextBox();
            this.label_main_font_size = new System.Windows.Forms.Label();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.checkBox_show_sendorder = new System.Windows.Forms.CheckBox();
            this.checkBox_show_big_info = new System.Windows.Forms.CheckBox();
            this.checkBox_autocombine = new System.Windows.Forms.CheckBox();
            this.checkBox_show_remark = new System.Windows.Forms.CheckBox();
            this.checkBox_show_price = new System.Windows.Forms.CheckBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.textBox_price_font_size = new System.Windows.Forms.TextBox();
            this.label_price_font_size = new System.Windows.Forms.Label();
            this.textBox_price_font_color = new System.Windows.Forms.TextBox();
            this.label_price_font_color = new System.Windows.Forms.Label();
            this.textBox_name_font_color = new System.Windows.Forms.TextBox();
            this.label_name_font_color = new System.Windows.Forms.Label();
            this.textBox_name_font_size = new System.Windows.Forms.TextBox();
            this.label_name_font_size = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.label_class_level = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.checkBox_quickorder = new System.Windows.Forms.CheckBox();
            this.checkBox_displaycount = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_res_name
            // 
            this.label_res_name.AutoSize = true;
            this.label_res_name.Location = new System.Drawing.Point(46, 17);
            this.label_res_name.Name = "label_res_name";
            this.label_res_name.Size = new System.Drawing.Size(58, 17);
            this.label_res_name.TabIndex = 0;
            this.label_res_name.Text = "resname";
            this.label_res_name.Visible = false;
            // 
            // textBox_res_name
            // 
            this.textBox_res_name.Location = new System.Drawing.Point(141, 14);
            this.textBox_res_name.MaxLength = 200;
            this.textBox_res_name.Name = "textBox_res_name";
            this.textBox_res_name.ReadOnly = true;
            this.textBox_res_name.Size = new System.Drawing.Size(237, 23);
            this.textBox_res_name.TabIndex = 1;
            this.textBox_res_name.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox_displaycount);
            this.groupBox1.Controls.Add(this.checkBox_quickorder);
            this.groupBox1.Controls.Add(this.checkBox_noneed_num);
            this.groupBox1.Controls.Add(this.checkBox_table_select);
            this.groupBox1.Controls.Add(this.checkBox_takeaway);
            this.groupBox1.Controls.Add(this.checkBox_service);
            this.groupBox1.Controls.Add(this.checkBox_show_advance_item);
            this.groupBox1.Controls.Add(this.checkBox_restname);
            this.groupBox1.Controls.Add(this.check_show_cover);
            this.groupBox1.Controls.Add(this.check_show_search);
            this.groupBox1.Controls.Add(this.check_show_tax);
            this.groupBox1.Controls.Add(this.check_show_total);
            this.groupBox1.Controls.Add(this.textBox_slu_font_size);
            this.groupBox1.Controls.Add(this.label_slu_font_size);
            this.groupBox1.Controls.Add(this.textBox_main_font_size);
            this.groupBox1.Controls.Add(this.label_main_font_size);
            this.groupBox1.Controls.Add(this.radioButton4);
            this.groupBox1.Controls.Add(this.checkBox_show_sendorder);
            this.groupBox1.Controls.Add(this.checkBox_show_big_info);
            this.groupBox1.Controls.Add(this.checkBox_autocombine);
            this.groupBox1.Controls.Add(this.checkBox_show_remark);
            this.groupBox1.Controls.Add(this.checkBox_show_price);
            this.groupBox1.Controls.Add(this.radioButton3);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Controls.Add(this.textBox_price_font_size);
            this.groupBox1.Controls.Add(this.label_price_font_size);
            this.groupBox1.Controls.Add(this.textBox_price_font_color);
            this.groupBox1.Controls.Add(this.label_price_font_color);
            this.groupBox1.Controls.Add(this.textBox_name_font_color);
            this.groupBox1.Controls.Add(this.label_name_font_color);
            this.groupBox1.Controls.Add(this.textBox_name_font_size);
            this.groupBox1.Controls.Add(this.label_name_font_size);
            this.groupBox1.Location = new System.Drawing.Point(49, 94);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(525, 355);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // checkBox_noneed_num
            // 
            this.checkBox_noneed_num.AutoSize = true;
            this.checkBox_noneed_num.Location = new System.Drawing.Point(17, 267);
            this.checkBox_noneed_num.Name = "checkBox_noneed_num";
            this.checkBox_noneed_num.Size = new System.Drawing.Size(111, 21);
            this.checkBox_noneed_num.TabIndex = 23;
            this.checkBox_noneed_num.Text = "不需要输入人数";
            this.checkBox_noneed_num.UseVisualStyleBackColor = true;
            // 
            // checkBox_table_select
            // 
            this.checkBox_table_select.AutoSize = true;
            this.checkBox_table_select.Location = new System.Drawing.Point(265, 267);
            this.checkBox_table_select.Name = "checkBox_table_select";
            this.checkBox_table_select.Size = new System.Drawing.Size(111, 21);
            this.checkBox_table_select.TabIndex = 22;
            this.checkBox_table_select.Text = "点菜前输入桌号";
            this.checkBox_table_select.UseVisualStyleBackColor = true;
            // 
            // checkBox_takeaway
            // 
            this.checkBox_takeaway.AutoSize = true;
            this.checkBox_takeaway.Location = new System.Drawing.Point(17, 319);
            this.checkBox_takeaway.Name = "checkBox_takeaway";
            this.checkBox_takeaway.Size = new System.Drawing.Size(75, 21);
            this.checkBox_takeaway.TabIndex = 21;
            this.checkBox_takeaway.Text = "显示外带";
            this.checkBox_takeaway.UseVisualStyleBackColor = true;
            // 
            // checkBox_service
            // 
            this.checkBox_service.AutoSize = true;
            this.checkBox_service.Location = new System.Drawing.Point(265, 241);
            this.checkBox_service.Name = "checkBox_service";
            this.checkBox_service.Size = new System.Drawing.Size(99, 21);
            this.checkBox_service.TabIndex = 20;
            this.checkBox_service.Text = "显示呼叫服务";
            this.checkBox_service.UseVisualStyleBackColor = true;
            // 
            // checkBox_show_advance_item
            // 
            this.checkBox_show_advance_item.AutoSize = true;
            this.checkBox_show_advance_item.Location = new System.Drawing.Point(17, 241);
            this.checkBox_show_advance_item.Name = "checkBox_show_advance_item";
            this.checkBox_show_advance_item.Size = new System.Drawing.Size(87, 21);
            this.checkBox_show_advance_item.TabIndex = 19;
            this.checkBox_show_advance_item.Text = "显示搜索框";
            this.checkBox_show_advance_item.UseVisualStyleBackColor = true;
            // 
            // checkBox_restname
            // 
            this.checkBox_restname.AutoSize = true;
            this.checkBox_restname.Location = new System.Drawing.Point(265, 214);
            this.checkBox_restname.Name = "checkBox_restname";
            this.checkBox_restname.Size = new System.Drawing.Size(99, 21);
            this.checkBox_restname.TabIndex = 18;
            this.checkBox_restname.Text = "显示餐厅名称";
            this.checkBox_restname.UseVisualStyleBackColor = true;
            // 
            // check_show_cover
            // 
            this.check_show_cover.AutoSize = true;
            this.check_show_cover.Location = new System.Drawing.Point(17, 214);
            this.check_show_cover.Name = "check_show_cover";
            this.check_show_cover.Size = new System.Drawing.Size(99, 21);
            this.check_show_cover.TabIndex = 17;
            this.check_show_cover.Text = "显示封面文字";
            this.check_show_cover.UseVisualStyleBackColor = true;
            // 
            // check_show_search
            // 
            this.check_show_search.AutoSize = true;
            this.check_show_search.Location = new System.Drawing.Point(265, 184);
            this.check_show_search.Name = "check_show_search";
            this.check_show_search.Size = new System.Drawing.Size(123, 21);
            this.check_show_search.TabIndex = 16;
            this.check_show_search.Text = "菜单页显示搜索框";
            this.check_show_search.UseVisualStyleBackColor = true;
            // 
            // check_show_tax
            // 
            this.check_show_tax.AutoSize = true;
            this.check_show_tax.Enabled = false;
            this.check_show_tax.Location = new System.Drawing.Point(17, 184);
            this.check_show_tax.Name = "check_show_tax";
            this.check_show_tax.Size = new System.Drawing.Size(75, 21);
            this.check_show_tax.TabIndex = 15;
            this.check_show_tax.Text = "显示税费";
            this.check_show_tax.UseVisualStyleBackColor = true;
            this.check_show_tax.Visible = false;
            // 
            // check_show_total
            // 
            this.check_show_total.AutoSize = true;
            this.check_show_total.Location = new System.Drawing.Point(265, 154);
            this.check_show_total.Name = "check_show_total";
            this.check_show_total.Size = new System.Drawing.Size(75, 21);
            this.check_show_total.TabIndex = 14;
            this.check_show_total.Text = "显示总价";
            this.check_show_total.UseVisualStyleBackColor = true;
            // 
            // textBox_slu_font_size
            // 
            this.textBox_slu_font_size.Location = new System.Drawing.Point(904, 27);
            this.textBox_slu_font_size.MaxLength = 3;
            this.textBox_slu_font_size.Name = "textBox_slu_font_size";
            this.textBox_slu_font_size.Size = new System.Drawing.Size(100, 23);
            this.textBox_slu_font_size.TabIndex = 8;
            this.textBox_slu_font_size.Visible = false;
            // 
            // label_slu_font_size
            // 
            this.label_slu_font_size.AutoSize = true;
            this.label_slu_font_size.Location = new System.Drawing.Point(776, 30);
            this.label_slu_font_size.Name = "label_slu_font_size";
            this.label_slu_font_size.Size = new System.Drawing.Size(43, 17);
            this.label_slu_font_size.TabIndex = 7;
            this.label_slu_font_size.Text = "label1";
            this.label_slu_font_size.Visible = false;
            // 
            // textBox_main_font_size
            // 
            this.textBox_main_font_size.Location = new System.Drawing.Point(625, 27);
            this.textBox_main_font_size.MaxLength = 3;
            this.textBox_main_font_size.Name = "textBox_main_font_size";
            this.textBox_main_font_size.Size = new System.Drawing.Size(100, 23);
            this.textBox_main_font_size.TabIndex = 6;
            this.textBox_main_font_size.Visible = false;
            // 
            // label_main_font_size
            // 
            this.label_main_font_size.AutoSize = true;
            this.label_main_font_size.Location = new System.Drawing.Point(522, 30);
            this.label_main_font_size.Name = "label_main_font_size";
            this.label_main_font_size.Size = new System.Drawing.Size(43, 17);
            this.label_main_font_size.TabIndex = 5;
            this.label_main_font_size.Text = "label1";
            this.label_main_font_size.Visible = false;
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(265, 54);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(102, 21);
            this.radioButton4.TabIndex = 4;
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = "radioButton4";
            this.radioButton4.UseVisualStyleBackColor = true;
            // 
            // checkBox_show_sendorder
            // 
            this.checkBox_show_sendorder.AutoSize = true;
            this.checkBox_show_sendorder.Location = new System.Drawing.Point(17, 154);
            this.checkBox_show_sendorder.Name = "checkBox_show_sendorder";
            this.checkBox_show_sendorder.Size = new System.Drawing.Size(89, 21);
            this.checkBox_show_sendorder.TabIndex = 3;
            this.checkBox_show_sendorder.Text = "checkBox1";
            this.checkBox_show_sendorder.UseVisualStyleBackColor = true;
            // 
            // checkBox_show_big_info
            // 
            this.checkBox_show_big_info.AutoSize = true;
            this.checkBox_show_big_info.Location = new System.Drawing.Point(17, 124);
            this.checkBox_show_big_info.Name = "checkBox_show_big_info";
            this.checkBox_show_big_info.Size = new System.Drawing.Size(89, 21);
            this.checkBox_show_big_info.TabIndex = 3;
            this.checkBox_show_big_info.Text = "checkBox1";
            this.checkBox_show_big_info.UseVisualStyleBackColor = true;
            // 
            // checkBox_autocombine
            // 
            this.checkBox_autocombine.AutoSize = true;
            this.checkBox_autocombine.Location = new System.Drawing.Point(265, 124);
            this.checkBox_autocombine.Name = "checkBox_autocombine";
            this.checkBox_autocombine.Size = new System.Drawing.Size(89, 21);
            this.checkBox_autocombine.TabIndex = 3;
            this.checkBox_autocombine.Text = "checkBox1";
            this.checkBox_autocombine.UseVisualStyleBackColor = true;
            // 
            // checkBox_show_remark
            // 
            this.checkBox_show_remark.AutoSize = true;
            this.checkBox_show_remark.Location = new System.Drawing.Point(265, 94);
            this.checkBox_show_remark.Name = "checkBox_show_remark";
            this.checkBox_show_remark.Size = new System.Drawing.Size(89, 21);
            this.checkBox_show_remark.TabIndex = 3;
            this.checkBox_show_remark.Text = "checkBox1";
            this.checkBox_show_remark.UseVisualStyleBackColor = true;
            // 
            // checkBox_show_price
            // 
            this.checkBox_show_price.AutoSize = true;
            this.checkBox_show_price.Location = new System.Drawing.Point(17, 94);
            this.checkBox_show_price.Name = "checkBox_show_price";
            this.checkBox_show_price.Size = new System.Drawing.Size(89, 21);
            this.checkBox_show_price.TabIndex = 3;
            this.checkBox_show_price.Text = "checkBox1";
            this.checkBox_show_price.UseVisualStyleBackColor = true;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(17, 54);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(102, 21);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "radioButton1";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(265, 28);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(102, 21);
            this.radioButton2.TabIndex = 2;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "radioButton1";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(17, 28);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(102, 21);
            this.radioButton1.TabIndex = 2;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "radioButton1";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // textBox_price_font_size
            // 
            this.textBox_price_font_size.Location = new System.Drawing.Point(625, 100);
            this.textBox_price_font_size.MaxLength = 3;
            this.textBox_price_font_size.Name = "textBox_price_font_size";
            this.textBox_price_font_size.Size = new System.Drawing.Size(100, 23);
            this.textBox_price_font_size.TabIndex = 1;
            this.textBox_price_font_size.Visible = false;
            // 
            // label_price_font_size
            // 
            this.label_price_font_size.AutoSize = true;
            this.label_price_font_size.Location = new System.Drawing.Point(522, 103);
            this.label_price_font_size.Name = "label_price_font_size";
            this.label_price_font_size.Size = new System.Drawing.Size(43, 17);
            this.label_price_font_size.TabIndex = 0;
            this.label_price_font_size.Text = "label1";
            this.label_price_font_size.Visible = false;
            // 
            // textBox_price_font_color
            // 
            this.textBox_price_font_color.Location = new System.Drawing.Point(904, 97);
            this.textBox_price_font_color.Name = "textBox_price_font_color";
            this.textBox_price_font_color.ReadOnly = true;
            this.textBox_price_font_color.Size = new System.Drawing.Size(100, 23);
            this.textBox_price_font_color.TabIndex = 1;
            this.textBox_price_font_color.Visible = false;
            this.textBox_price_font_color.Click += new System.EventHandler(this.textBox_price_font_color_Click);
            // 
            // label_price_font_color
            // 
            this.label_price_font_color.AutoSize = true;
            this.label_price_font_color.Location = new System.Drawing.Point(776, 100);
            this.label_price_font_color.Name = "label_price_font_color";
            this.label_price_font_color.Size = new System.Drawing.Size(43, 17);
            this.label_price_font_color.TabIndex = 0;
            this.label_price_font_color.Text = "label1";
            this.label_price_font_color.Visible = false;
            // 
            // textBox_name_font_color
            // 
            this.textBox_name_font_color.Location = new System.Drawing.Point(904, 62);
            this.textBox_name_font_color.Name = "textBox_name_font_color";
            this.textBox_name_font_color.ReadOnly = true;
            this.textBox_name_font_color.Size = new System.Drawing.Size(100, 23);
            this.textBox_name_font_color.TabIndex = 1;
            this.textBox_name_font_color.Visible = false;
            this.textBox_name_font_color.Click += new System.EventHandler(this.textBox_name_font_color_Click);
            // 
            // label_name_font_color
            // 
            this.label_name_font_color.AutoSize = true;
            this.label_name_font_color.Location = new System.Drawing.Point(776, 65);
            this.label_name_font_color.Name = "label_name_font_color";
            this.label_name_font_color.Size = new System.Drawing.Size(43, 17);
            this.label_name_font_color.TabIndex = 0;
            this.label_name_font_color.Text = "label1";
            this.label_name_font_color.Visible = false;
            // 
            // textBox_name_font_size
            // 
            this.textBox_name_font_size.Location = new System.Drawing.Point(625, 62);
            this.textBox_name_font_size.MaxLength = 3;
            this.textBox_name_font_size.Name = "textBox_name_font_size";
            this.textBox_name_font_size.Size = new System.Drawing.Size(100, 23);
            this.textBox_name_font_size.TabIndex = 1;
            this.textBox_name_font_size.Visible = false;
            // 
            // label_name_font_size
            // 
            this.label_name_font_size.AutoSize = true;
            this.label_name_font_size.Location = new System.Drawing.Point(522, 65);
            this.label_name_font_size.Name = "label_name_font_size";
            this.label_name_font_size.Size = new System.Drawing.Size(43, 17);
            this.label_name_font_size.TabIndex = 0;
            this.label_name_font_size.Text = "label1";
            this.label_name_font_size.Visible = false;
            // 
            // label_class_level
            // 
            this.label_class_level.AutoSize = true;
            this.label_class_level.Location = new System.Drawing.Point(56, 51);
            this.label_class_level.Name = "label_class_level";
            this.label_class_level.Size = new System.Drawing.Size(80, 17);
            this.label_class_level.TabIndex = 3;
            this.label_class_level.Text = "菜单显示级别";
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Location = new System.Drawing.Point(3, 3);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(110, 21);
            this.radioButton5.TabIndex = 5;
            this.radioButton5.TabStop = true;
            this.radioButton5.Text = "显示一级和二级";
            this.radioButton5.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButton7);
            this.panel1.Controls.Add(this.radioButton6);
            this.panel1.Controls.Add(this.radioButton5);
            this.panel1.Location = new System.Drawing.Point(142, 45);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(453, 33);
            this.panel1.TabIndex = 6;
            // 
            // radioButton7
            // 
            this.radioButton7.AutoSize = true;
            this.radioButton7.Location = new System.Drawing.Point(234, 3);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(86, 21);
            this.radioButton7.TabIndex = 7;
            this.radioButton7.TabStop = true;
            this.radioButton7.Text = "仅显示二级";
            this.radioButton7.UseVisualStyleBackColor = true;
            // 
            // radioButton6
            // 
            this.radioButton6.AutoSize = true;
            this.radioButton6.Location = new System.Drawing.Point(126, 3);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(86, 21);
            this.radioButton6.TabIndex = 6;
            this.radioButton6.TabStop = true;
            this.radioButton6.Text = "仅显示一级";
            this.radioButton6.UseVisualStyleBackColor = true;
            // 
            // checkBox_quickorder
            // 
            this.checkBox_quickorder.AutoSize = true;
            this.checkBox_quickorder.Location = new System.Drawing.Point(17, 292);
            this.checkBox_quickorder.Name = "checkBox_quickorder";
            this.checkBox_quickorder.Size = new System.Drawing.Size(75, 21);
            this.checkBox_quickorder.TabIndex = 24;
            this.checkBox_quickorder.Text = "快餐点餐";
            this.checkBox_quickorder.UseVisualStyleBackColor = true;
            // 
            // checkBox_displaycount
            // 
            this.checkBox_displaycount.AutoSize = true;
            this.checkBox_displaycount.Location = new System.Drawing.Point(265, 294);
            this.checkBox_displaycount.Name = "checkBox_displaycount";
            this.checkBox_displaycount.Size = new System.Drawing.Size(99, 21);
            this.checkBox_displaycount.TabIndex = 25;
            this.checkBox_displaycount.Text = "显示已点数量";
            this.checkBox_displaycount.UseVisualStyleBackColor = true;
            // 
            // BasicSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label_class_level);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.textBox_res_name);
            this.Controls.Add(this.label_res_name);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "BasicSetting";
            this.Size = new System.Drawing.Size(620, 544);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_res_name;
        private System.Windows.Forms.TextBox textBox_res_name;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBox_name_font_size;
        private System.Windows.Forms.Label label_name_font_size;
        private System.Windows.Forms.TextBox textBox_price_font_size;
        private System.Windows.Forms.Label label_price_font_size;
        private System.Windows.Forms.CheckBox checkBox_show_price;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.CheckBox checkBox_show_sendorder;
        private System.Windows.Forms.CheckBox checkBox_show_big_info;
        private System.Windows.Forms.CheckBox checkBox_show_remark;
        private System.Windows.Forms.TextBox textBox_name_font_color;
        private System.Windows.Forms.Label label_name_font_color;
        private System.Windows.Forms.TextBox textBox_price_font_color;
        private System.Windows.Forms.Label label_price_font_color;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.CheckBox checkBox_autocombine;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.TextBox textBox_slu_font_size;
        private System.Windows.Forms.Label label_slu_font_size;
        private System.Windows.Forms.TextBox textBox_main_font_size;
        private System.Windows.Forms.Label label_main_font_size;
        private System.Windows.Forms.CheckBox check_show_total;
        private System.Windows.Forms.CheckBox check_show_tax;
        private System.Windows.Forms.CheckBox check_show_search;
        private System.Windows.Forms.CheckBox check_show_cover;
        private System.Windows.Forms.Label label_class_level;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButton7;
        private System.Windows.Forms.RadioButton radioButton6;
        private System.Windows.Forms.CheckBox checkBox_takeaway;
        private System.Windows.Forms.CheckBox checkBox_service;
        private System.Windows.Forms.CheckBox checkBox_show_advance_item;
        private System.Windows.Forms.CheckBox checkBox_restname;
        private System.Windows.Forms.CheckBox checkBox_table_select;
        private System.Windows.Forms.CheckBox checkBox_noneed_num;
        private System.Windows.Forms.CheckBox checkBox_displaycount;
        private System.Windows.Forms.CheckBox checkBox_quickorder;
    }
}
