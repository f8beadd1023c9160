namespace SytaTor
{
    partial class EditItem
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
            this.groupBox_info = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_slupriori = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.checkBox_disable = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBox_dsc = new System.Windows.Forms.TextBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.groupBox_price_info = new System.Windows.Forms.GroupBox();
            this.label_unit4 = new System.Windows.Forms.Label();
            this.label_price4 = new System.Windows.Forms.Label();
            this.textBox_unit4 = new System.Windows.Forms.TextBox();
            this.textBox_price4 = new System.Windows.Forms.TextBox();
            this.label_unit3 = new System.Windows.Forms.Label();
            this.label_unit2 = new System.Windows.Forms.Label();
            this.label_unit1 = new System.Windows.Forms.Label();
            this.label_price3 = new System.Windows.Forms.Label();
            this.label_price2 = new System.Windows.Forms.Label();
            this.label_price1 = new System.Windows.Forms.Label();
            this.textBox_unit3 = new System.Windows.Forms.TextBox();
            this.textBox_unit2 = new System.Windows.Forms.TextBox();
            this.textBox_unit1 = new System.Windows.Forms.TextBox();
            this.textBox_price3 = new System.Windows.Forms.TextBox();
            this.textBox_price2 = new System.Windows.Forms.TextBox();
            this.textBox_price1 = new System.Windows.Forms.TextBox();
            this.comboBox_require_condiment = new System.Windows.Forms.ComboBox();
            this.groupBox_type = new System.Windows.Forms.GroupBox();
            this.comboBox_recommend = new System.Windows.Forms.ComboBox();
            this.comboBox_hot = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label_nlu = new System.Windows.Forms.Label();
            this.label_require_condiment = new System.Windows.Forms.Label();
            this.textBox_nlu = new System.Windows.Forms.TextBox();
            this.button_close = new System.Windows.Forms.Button();
            this.button_save = new System.Windows.Forms.Button();
            this.label_name = new System.Windows.Forms.Label();
            this.label_id = new System.Windows.Forms.Label();
            this.textBox_name = new System.Windows.Forms.TextBox();
            this.textBox_id = new System.Windows.Forms.TextBox();
            this.groupBox_info.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.groupBox_price_info.SuspendLayout();
            this.groupBox_type.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_info
            // 
            this.groupBox_info.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.groupBox_info.Controls.Add(this.label9);
            this.groupBox_info.Controls.Add(this.label8);
            this.groupBox_info.Controls.Add(this.comboBox1);
            this.groupBox_info.Controls.Add(this.label7);
            this.groupBox_info.Controls.Add(this.textBox_slupriori);
            this.groupBox_info.Controls.Add(this.groupBox2);
            this.groupBox_info.Controls.Add(this.checkBox_disable);
            this.groupBox_info.Controls.Add(this.groupBox1);
            this.groupBox_info.Controls.Add(this.pictureBox2);
            this.groupBox_info.Controls.Add(this.groupBox_price_info);
            this.groupBox_info.Controls.Add(this.comboBox_require_condiment);
            this.groupBox_info.Controls.Add(this.groupBox_type);
            this.groupBox_info.Controls.Add(this.label_nlu);
            this.groupBox_info.Controls.Add(this.label_require_condiment);
            this.groupBox_info.Controls.Add(this.textBox_nlu);
            this.groupBox_info.Location = new System.Drawing.Point(72, 57);
            this.groupBox_info.Name = "groupBox_info";
            this.groupBox_info.Size = new System.Drawing.Size(674, 465);
            this.groupBox_info.TabIndex = 3;
            this.groupBox_info.TabStop = false;
            this.groupBox_info.Text = "基本信息";
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label9.Location = new System.Drawing.Point(442, 60);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(221, 88);
            this.label9.TabIndex = 21;
            this.label9.Text = "            点此添加图片\r\n推荐像素：一页1个菜:800*600\r\n一页2个，一页4个：500*400";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label9.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(235, 37);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 17);
            this.label8.TabIndex = 20;
            this.label8.Text = "套餐类型";
            this.label8.Visible = false;
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "主菜",
            "优惠价格2",
            "优惠价格3",
            "优惠价格4"});
            this.comboBox1.Location = new System.Drawing.Point(296, 32);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(78, 25);
            this.comboBox1.TabIndex = 19;
            this.comboBox1.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(246, 80);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 17);
            this.label7.TabIndex = 18;
            this.label7.Text = "显示顺序:";
            // 
            // textBox_slupriori
            // 
            this.textBox_slupriori.Location = new System.Drawing.Point(319, 74);
            this.textBox_slupriori.MaxLength = 2;
            this.textBox_slupriori.Name = "textBox_slupriori";
            this.textBox_slupriori.Size = new System.Drawing.Size(51, 23);
            this.textBox_slupriori.TabIndex = 17;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButton5);
            this.groupBox2.Controls.Add(this.radioButton4);
            this.groupBox2.Controls.Add(this.radioButton3);
            this.groupBox2.Controls.Add(this.radioButton2);
            this.groupBox2.Controls.Add(this.radioButton1);
            this.groupBox2.Location = new System.Drawing.Point(23, 170);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(399, 51);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "类型";
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Location = new System.Drawing.Point(301, 21);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(74, 21);
            this.radioButton5.TabIndex = 4;
            this.radioButton5.TabStop = true;
            this.radioButton5.Text = "自定义菜";
            this.radioButton5.UseVisualStyleBackColor = true;
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(232, 21);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(50, 21);
            this.radioButton4.TabIndex = 3;
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = "套餐";
            this.radioButton4.UseVisualStyleBackColor = true;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(161, 20);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(62, 21);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "时价菜";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(78, 20);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(62, 21);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "调味品";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(18, 20);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(50, 21);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "菜品";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // checkBox_disable
            // 
            this.checkBox_disable.AutoSize = true;
            this.checkBox_disable.Location = new System.Drawing.Point(333, 137);
            this.checkBox_disable.Name = "checkBox_disable";
            this.checkBox_disable.Size = new System.Drawing.Size(51, 21);
            this.checkBox_disable.TabIndex = 14;
            this.checkBox_disable.Text = "估清";
            this.checkBox_disable.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBox_dsc);
            this.groupBox1.Location = new System.Drawing.Point(20, 362);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(491, 97);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "描述信息";
            // 
            // textBox_dsc
            // 
            this.textBox_dsc.Location = new System.Drawing.Point(6, 20);
            this.textBox_dsc.MaxLength = 250;
            this.textBox_dsc.Multiline = true;
            this.textBox_dsc.Name = "textBox_dsc";
            this.textBox_dsc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_dsc.Size = new System.Drawing.Size(479, 71);
            this.textBox_dsc.TabIndex = 0;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.ErrorImage = null;
            this.pictureBox2.Location = new System.Drawing.Point(439, 20);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(226, 196);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 12;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // groupBox_price_info
            // 
            this.groupBox_price_info.Controls.Add(this.label_unit4);
            this.groupBox_price_info.Controls.Add(this.label_price4);
            this.groupBox_price_info.Controls.Add(this.textBox_unit4);
            this.groupBox_price_info.Controls.Add(this.textBox_price4);
            this.groupBox_price_info.Controls.Add(this.label_unit3);
            this.groupBox_price_info.Controls.Add(this.label_unit2);
            this.groupBox_price_info.Controls.Add(this.label_unit1);
            this.groupBox_price_info.Controls.Add(this.label_price3);
            this.groupBox_price_info.Controls.Add(this.label_price2);
            this.groupBox_price_info.Controls.Add(this.label_price1);
            this.groupBox_price_info.Controls.Add(this.textBox_unit3);
            this.groupBox_price_info.Controls.Add(this.textBox_unit2);
            this.groupBox_price_info.Controls.Add(this.textBox_unit1);
            this.groupBox_price_info.Controls.Add(this.textBox_price3);
            this.groupBox_price_info.Controls.Add(this.textBox_price2);
            this.groupBox_price_info.Controls.Add(this.textBox_price1);
            this.groupBox_price_info.Location = new System.Drawing.Point(20, 222);
            this.groupBox_price_info.Name = "groupBox_price_info";
            this.groupBox_price_info.Size = new System.Drawing.Size(491, 134);
            this.groupBox_price_info.TabIndex = 11;
            this.groupBox_price_info.TabStop = false;
            this.groupBox_price_info.Text = "价格信息";
            // 
            // label_unit4
            // 
            this.label_unit4.AutoSize = true;
            this.label_unit4.Location = new System.Drawing.Point(274, 110);
            this.label_unit4.Name = "label_unit4";
            this.label_unit4.Size = new System.Drawing.Size(42, 17);
            this.label_unit4.TabIndex = 9;
            this.label_unit4.Text = "规格4:";
            // 
            // label_price4
            // 
            this.label_price4.AutoSize = true;
            this.label_price4.Location = new System.Drawing.Point(27, 110);
            this.label_price4.Name = "label_price4";
            this.label_price4.Size = new System.Drawing.Size(42, 17);
            this.label_price4.TabIndex = 8;
            this.label_price4.Text = "价格4:";
            // 
            // textBox_unit4
            // 
            this.textBox_unit4.Location = new System.Drawing.Point(323, 107);
            this.textBox_unit4.MaxLength = 28;
            this.textBox_unit4.Name = "textBox_unit4";
            this.textBox_unit4.Size = new System.Drawing.Size(100, 23);
            this.textBox_unit4.TabIndex = 11;
            // 
            // textBox_price4
            // 
            this.textBox_price4.Location = new System.Drawing.Point(76, 107);
            this.textBox_price4.MaxLength = 8;
            this.textBox_price4.Name = "textBox_price4";
            this.textBox_price4.Size = new System.Drawing.Size(100, 23);
            this.textBox_price4.TabIndex = 10;
            // 
            // label_unit3
            // 
            this.label_unit3.AutoSize = true;
            this.label_unit3.Location = new System.Drawing.Point(273, 83);
            this.label_unit3.Name = "label_unit3";
            this.label_unit3.Size = new System.Drawing.Size(42, 17);
            this.label_unit3.TabIndex = 5;
            this.label_unit3.Text = "规格3:";
            // 
            // label_unit2
            // 
            this.label_unit2.AutoSize = true;
            this.label_unit2.Location = new System.Drawing.Point(273, 56);
            this.label_unit2.Name = "label_unit2";
            this.label_unit2.Size = new System.Drawing.Size(42, 17);
            this.label_unit2.TabIndex = 5;
            this.label_unit2.Text = "规格2:";
            // 
            // label_unit1
            // 
            this.label_unit1.AutoSize = true;
            this.label_unit1.Location = new System.Drawing.Point(273, 29);
            this.label_unit1.Name = "label_unit1";
            this.label_unit1.Size = new System.Drawing.Size(42, 17);
            this.label_unit1.TabIndex = 5;
            this.label_unit1.Text = "规格1:";
            // 
            // label_price3
            // 
            this.label_price3.AutoSize = true;
            this.label_price3.Location = new System.Drawing.Point(26, 83);
            this.label_price3.Name = "label_price3";
            this.label_price3.Size = new System.Drawing.Size(42, 17);
            this.label_price3.TabIndex = 5;
            this.label_price3.Text = "价格3:";
            // 
            // label_price2
            // 
            this.label_price2.AutoSize = true;
            this.label_price2.Location = new System.Drawing.Point(26, 56);
            this.label_price2.Name = "label_price2";
            this.label_price2.Size = new System.Drawing.Size(42, 17);
            this.label_price2.TabIndex = 5;
            this.label_price2.Text = "价格2:";
            // 
            // label_price1
            // 
            this.label_price1.AutoSize = true;
            this.label_price1.Location = new System.Drawing.Point(26, 29);
            this.label_price1.Name = "label_price1";
            this.label_price1.Size = new System.Drawing.Size(42, 17);
            this.label_price1.TabIndex = 5;
            this.label_price1.Text = "价格1:";
            // 
            // textBox_unit3
            // 
            this.textBox_unit3.Location = new System.Drawing.Point(322, 80);
            this.textBox_unit3.MaxLength = 28;
            this.textBox_unit3.Name = "textBox_unit3";
            this.textBox_unit3.Size = new System.Drawing.Size(100, 23);
            this.textBox_unit3.TabIndex = 7;
            // 
            // textBox_unit2
            // 
            this.textBox_unit2.Location = new System.Drawing.Point(322, 53);
            this.textBox_unit2.MaxLength = 28;
            this.textBox_unit2.Name = "textBox_unit2";
            this.textBox_unit2.Size = new System.Drawing.Size(100, 23);
            this.textBox_unit2.TabIndex = 4;
            // 
            // textBox_unit1
            // 
            this.textBox_unit1.Location = new System.Drawing.Point(322, 26);
            this.textBox_unit1.MaxLength = 28;
            this.textBox_unit1.Name = "textBox_unit1";
            this.textBox_unit1.Size = new System.Drawing.Size(100, 23);
            this.textBox_unit1.TabIndex = 1;
            // 
            // textBox_price3
            // 
            this.textBox_price3.Location = new System.Drawing.Point(75, 80);
            this.textBox_price3.MaxLength = 8;
            this.textBox_price3.Name = "textBox_price3";
            this.textBox_price3.Size = new System.Drawing.Size(100, 23);
            this.textBox_price3.TabIndex = 6;
            // 
            // textBox_price2
            // 
            this.textBox_price2.Location = new System.Drawing.Point(75, 53);
            this.textBox_price2.MaxLength = 8;
            this.textBox_price2.Name = "textBox_price2";
            this.textBox_price2.Size = new System.Drawing.Size(100, 23);
            this.textBox_price2.TabIndex = 3;
            // 
            // textBox_price1
            // 
            this.textBox_price1.Location = new System.Drawing.Point(75, 26);
            this.textBox_price1.MaxLength = 8;
            this.textBox_price1.Name = "textBox_price1";
            this.textBox_price1.Size = new System.Drawing.Size(100, 23);
            this.textBox_price1.TabIndex = 0;
            // 
            // comboBox_require_condiment
            // 
            this.comboBox_require_condiment.FormattingEnabled = true;
            this.comboBox_require_condiment.Location = new System.Drawing.Point(101, 72);
            this.comboBox_require_condiment.Name = "comboBox_require_condiment";
            this.comboBox_require_condiment.Size = new System.Drawing.Size(121, 25);
            this.comboBox_require_condiment.TabIndex = 4;
            // 
            // groupBox_type
            // 
            this.groupBox_type.Controls.Add(this.comboBox_recommend);
            this.groupBox_type.Controls.Add(this.comboBox_hot);
            this.groupBox_type.Controls.Add(this.label6);
            this.groupBox_type.Controls.Add(this.label5);
            this.groupBox_type.Location = new System.Drawing.Point(21, 114);
            this.groupBox_type.Name = "groupBox_type";
            this.groupBox_type.Size = new System.Drawing.Size(306, 56);
            this.groupBox_type.TabIndex = 6;
            this.groupBox_type.TabStop = false;
            this.groupBox_type.Text = "推荐";
            // 
            // comboBox_recommend
            // 
            this.comboBox_recommend.FormattingEnabled = true;
            this.comboBox_recommend.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.comboBox_recommend.Location = new System.Drawing.Point(226, 21);
            this.comboBox_recommend.Name = "comboBox_recommend";
            this.comboBox_recommend.Size = new System.Drawing.Size(67, 25);
            this.comboBox_recommend.TabIndex = 5;
            // 
            // comboBox_hot
            // 
            this.comboBox_hot.FormattingEnabled = true;
            this.comboBox_hot.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.comboBox_hot.Location = new System.Drawing.Point(55, 21);
            this.comboBox_hot.Name = "comboBox_hot";
            this.comboBox_hot.Size = new System.Drawing.Size(67, 25);
            this.comboBox_hot.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(159, 29);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 17);
            this.label6.TabIndex = 3;
            this.label6.Text = "主厨推荐";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 17);
            this.label5.TabIndex = 2;
            this.label5.Text = "热销";
            // 
            // label_nlu
            // 
            this.label_nlu.AutoSize = true;
            this.label_nlu.Location = new System.Drawing.Point(17, 40);
            this.label_nlu.Name = "label_nlu";
            this.label_nlu.Size = new System.Drawing.Size(47, 17);
            this.label_nlu.TabIndex = 5;
            this.label_nlu.Text = "助记码:";
            // 
            // label_require_condiment
            // 
            this.label_require_condiment.AutoSize = true;
            this.label_require_condiment.Location = new System.Drawing.Point(18, 80);
            this.label_require_condiment.Name = "label_require_condiment";
            this.label_require_condiment.Size = new System.Drawing.Size(71, 17);
            this.label_require_condiment.TabIndex = 6;
            this.label_require_condiment.Text = "必选调味品:";
            // 
            // textBox_nlu
            // 
            this.textBox_nlu.Location = new System.Drawing.Point(101, 34);
            this.textBox_nlu.MaxLength = 20;
            this.textBox_nlu.Name = "textBox_nlu";
            this.textBox_nlu.Size = new System.Drawing.Size(121, 23);
            this.textBox_nlu.TabIndex = 1;
            // 
            // button_close
            // 
            this.button_close.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_close.Location = new System.Drawing.Point(462, 528);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(75, 36);
            this.button_close.TabIndex = 6;
            this.button_close.Text = "关闭";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // button_save
            // 
            this.button_save.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_save.Location = new System.Drawing.Point(344, 528);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(75, 36);
            this.button_save.TabIndex = 5;
            this.button_save.Text = "保存";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // label_name
            // 
            this.label_name.AutoSize = true;
            this.label_name.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_name.Location = new System.Drawing.Point(366, 22);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(36, 15);
            this.label_name.TabIndex = 9;
            this.label_name.Text = "名称:";
            // 
            // label_id
            // 
            this.label_id.AutoSize = true;
            this.label_id.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label_id.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_id.Location = new System.Drawing.Point(133, 24);
            this.label_id.Name = "label_id";
            this.label_id.Size = new System.Drawing.Size(21, 15);
            this.label_id.TabIndex = 10;
            this.label_id.Text = "ID:";
            // 
            // textBox_name
            // 
            this.textBox_name.Location = new System.Drawing.Point(449, 19);
            this.textBox_name.MaxLength = 50;
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new System.Drawing.Size(192, 23);
            this.textBox_name.TabIndex = 8;
            this.textBox_name.TextChanged += new System.EventHandler(this.textBox_name_TextChanged);
            // 
            // textBox_id
            // 
            this.textBox_id.Location = new System.Drawing.Point(173, 21);
            this.textBox_id.Name = "textBox_id";
            this.textBox_id.ReadOnly = true;
            this.textBox_id.Size = new System.Drawing.Size(137, 23);
            this.textBox_id.TabIndex = 7;
            // 
            // EditItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(798, 576);
            this.Controls.Add(this.label_name);
            this.Controls.Add(this.label_id);
            this.Controls.Add(this.textBox_name);
            this.Controls.Add(this.textBox_id);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.groupBox_info);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "EditItem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "EditItem";
            this.groupBox_info.ResumeLayout(false);
            this.groupBox_info.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.groupBox_price_info.ResumeLayout(false);
            this.groupBox_price_info.PerformLayout();
            this.groupBox_type.ResumeLayout(false);
            this.groupBox_type.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox_info;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox_slupriori;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.CheckBox checkBox_disable;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBox_dsc;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.GroupBox groupBox_price_info;
        private System.Windows.Forms.Label label_unit4;
        private System.Windows.Forms.Label label_price4;
        private System.Windows.Forms.TextBox textBox_unit4;
        private System.Windows.Forms.TextBox textBox_price4;
        private System.Windows.Forms.Label label_unit3;
        private System.Windows.Forms.Label label_unit2;
        private System.Windows.Forms.Label label_unit1;
        private System.Windows.Forms.Label label_price3;
        private System.Windows.Forms.Label label_price2;
        private System.Windows.Forms.Label label_price1;
        private System.Windows.Forms.TextBox textBox_unit3;
        private System.Windows.Forms.TextBox textBox_unit2;
        private System.Windows.Forms.TextBox textBox_unit1;
        private System.Windows.Forms.TextBox textBox_price3;
        private System.Windows.Forms.TextBox textBox_price2;
        private System.Windows.Forms.TextBox textBox_price1;
        private System.Windows.Forms.ComboBox comboBox_require_condiment;
        private System.Windows.Forms.GroupBox groupBox_type;
        private System.Windows.Forms.ComboBox comboBox_recommend;
        private System.Windows.Forms.ComboBox comboBox_hot;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label_nlu;
        private System.Windows.Forms.Label label_require_condiment;
        private System.Windows.Forms.TextBox textBox_nlu;
        private System.Windows.Forms.Button button_close;
        private System.Windows.Forms.Button button_save;
        private System.Windows.Forms.Label label_name;
        private System.Windows.Forms.Label label_id;
        private System.Windows.Forms.TextBox textBox_name;
        private System.Windows.Forms.TextBox textBox_id;
    }
}
