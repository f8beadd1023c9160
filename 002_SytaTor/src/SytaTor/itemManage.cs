/*
 * Provides a Windows Forms editor for a three-level menu tree kept in a database. Level 0 nodes
 * are rows of item_main_group, level 1 nodes are rows of menu_pages linked by group_id, and level
 * 2 nodes are rows of menu_item linked by slu_id. Each tree node keeps its row id in Name and
 * shows "id-name" as its Text, and most methods depend on splitting Text that way. Selecting a
 * node first writes the form back to the previously shown node (curNode) through saveToTable, then
 * fills the form from the new node's row. curNode is therefore the shared state that ties
 * selection, saving, label editing, deleting and moving together. Context-menu actions insert,
 * delete and move rows and keep the tree in step, and label edits can change a row's id and carry
 * it to the child rows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using SytaTor.Properties;
using System.Security.Cryptography;
using System.Collections.Generic;

namespace SytaTor
{
	/// <summary>
	/// 菜单项管理窗体。
	/// </summary>
	public class itemManage : System.Windows.Forms.Form
	{
        /// <summary>
        /// Three-level tree of groups, pages and items with multiple selection (SelectedNodes). It
        /// reports moved nodes through the nodeMoved delegate set in the constructor.
        /// </summary>
        private MyTreeView treeView1;

		private System.Windows.Forms.TextBox textBox_name;
		private System.Windows.Forms.TextBox textBox_id;
		private System.Windows.Forms.Label label_id;
		private System.Windows.Forms.Label label_name;
		private System.Windows.Forms.Label label_nlu;
		private System.Windows.Forms.TextBox textBox_nlu;
		private System.Windows.Forms.GroupBox groupBox_type;
		private System.Windows.Forms.TextBox textBox_price1;
		private System.Windows.Forms.Label label_price1;
		private System.Windows.Forms.GroupBox groupBox_info;
		private System.Windows.Forms.ComboBox comboBox_require_condiment;
		private System.Windows.Forms.Label label_require_condiment;
		private System.Windows.Forms.GroupBox groupBox_price_info;
		private System.Windows.Forms.Label label_unit1;
		private System.Windows.Forms.TextBox textBox_unit1;
		private System.Windows.Forms.Label label_unit3;
		private System.Windows.Forms.Label label_unit2;
		private System.Windows.Forms.Label label_price3;
		private System.Windows.Forms.Label label_price2;
		private System.Windows.Forms.TextBox textBox_unit3;
		private System.Windows.Forms.TextBox textBox_unit2;
		private System.Windows.Forms.TextBox textBox_price3;
		private System.Windows.Forms.TextBox textBox_price2;
		private System.Windows.Forms.Button button_save;
		private System.Windows.Forms.Button button_close;
		private System.Windows.Forms.ContextMenuStrip contextMenuOfTv;
		private System.Windows.Forms.ToolStripMenuItem miNewNode;
		private System.Windows.Forms.ToolStripMenuItem miDeleteNode;
		private System.Windows.Forms.ToolStripSeparator Misep1;
		private System.Windows.Forms.ToolStripMenuItem miExpandAll;
		private System.Windows.Forms.ToolStripMenuItem miCollaspeAll;
		/// <summary>
		/// The node whose data the form shows and which saveToTable writes back. It starts as an
		/// empty node with Name "", so the save on the first selection returns 0 at once without
		/// touching the database. It is null after MoveSlu and may be null after a delete leaves
		/// nothing selected.
		/// </summary>
		private TreeNode curNode = new TreeNode();
		/// <summary>
		/// Set by textChanged when the name box or one of the first three price boxes changes.
		/// Cleared at the start of saveToTable.
		/// </summary>
		private bool isChange = false;  //树节点数据是否改变
        private System.Windows.Forms.ToolStripMenuItem miNewMainMenu;
		private System.Windows.Forms.Label label_fullpath;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox textBox_dsc;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.CheckBox checkBox_disable;
		private System.Windows.Forms.GroupBox groupBox_page;
		private System.Windows.Forms.TextBox textBox_remark;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox comboBox_pagestyle;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label_unit4;
		private System.Windows.Forms.Label label_price4;
		private System.Windows.Forms.TextBox textBox_unit4;
		private System.Windows.Forms.TextBox textBox_price4;
		private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox_hot;
        private System.Windows.Forms.ComboBox comboBox_recommend;
        private System.Windows.Forms.TextBox textBox_query;
        private System.Windows.Forms.Button button_query;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox_slupriori;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_move;
        private System.Windows.Forms.Label label9;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Builds the controls. initItem then binds the condiment and page-style lists before
		/// initData loads the tree, so the lists are bound before any node's values are put into
		/// them.
		/// </summary>
		public itemManage()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

            this.Icon = Resources.server_listen;

            // The tree is given SaveMovedNode as nodeMoved; SaveMovedNode writes a moved node's new parent id to the
            // database.
            treeView1.nodeMoved = new MyTreeView.MoveNodeDelegate(SaveMovedNode);
			initItem();
			initData();
            this.miNewNode.Text = Resources.str_insert_node;
            this.miNewMainMenu.Text = Resources.str_insert_main_menu;
            this.miDeleteNode.Text = Resources.str_del_node;
            this.miExpandAll.Text = Resources.str_expand_node;
            this.miCollaspeAll.Text = Resources.str_coll_node;
            this.ToolStripMenuItem_move.Text = Resources.str_move;

            // These handlers are attached only after initData, so text set while the tree is first
            // built does not mark isChange. Later loads in treeView1_AfterSelect still set it.
            this.textBox_name.TextChanged += new System.EventHandler(textChanged);
            this.textBox_price1.TextChanged += new System.EventHandler(textChanged);
            this.textBox_price2.TextChanged += new System.EventHandler(textChanged);
            this.textBox_price3.TextChanged += new System.EventHandler(textChanged);

		}

        /// <summary>
        /// Shared handler for the name box and the first three price boxes. It only flags the form
        /// as changed.
        /// </summary>
        void textChanged(object sender, EventArgs e)
        {
            isChange = true;
        }

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container, which owns the context menu, before the base form
			// releases its controls.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.textBox_name = new System.Windows.Forms.TextBox();
            this.textBox_id = new System.Windows.Forms.TextBox();
            this.label_id = new System.Windows.Forms.Label();
            this.label_name = new System.Windows.Forms.Label();
            this.label_nlu = new System.Windows.Forms.Label();
            this.textBox_nlu = new System.Windows.Forms.TextBox();
            this.groupBox_type = new System.Windows.Forms.GroupBox();
            this.comboBox_recommend = new System.Windows.Forms.ComboBox();
            this.comboBox_hot = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_price1 = new System.Windows.Forms.TextBox();
            this.label_price1 = new System.Windows.Forms.Label();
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
            this.textBox_unit3 = new System.Windows.Forms.TextBox();
            this.textBox_unit2 = new System.Windows.Forms.TextBox();
            this.textBox_unit1 = new System.Windows.Forms.TextBox();
            this.textBox_price3 = new System.Windows.Forms.TextBox();
            this.textBox_price2 = new System.Windows.Forms.TextBox();
            this.comboBox_require_condiment = new System.Windows.Forms.ComboBox();
            this.label_require_condiment = new System.Windows.Forms.Label();
            this.button_save = new System.Windows.Forms.Button();
            this.button_close = new System.Windows.Forms.Button();
            this.contextMenuOfTv = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miNewNode = new System.Windows.Forms.ToolStripMenuItem();
            this.miNewMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.miDeleteNode = new System.Windows.Forms.ToolStripMenuItem();
            this.Misep1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_move = new System.Windows.Forms.ToolStripMenuItem();
            this.miExpandAll = new System.Windows.Forms.ToolStripMenuItem();
            this.miCollaspeAll = new System.Windows.Forms.ToolStripMenuItem();
            this.label_fullpath = new System.Windows.Forms.Label();
            this.groupBox_page = new System.Windows.Forms.GroupBox();
            this.textBox_remark = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_pagestyle = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_query = new System.Windows.Forms.TextBox();
            this.button_query = new System.Windows.Forms.Button();
            this.treeView1 = new SytaTor.MyTreeView();
            this.groupBox_type.SuspendLayout();
            this.groupBox_info.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.groupBox_price_info.SuspendLayout();
            this.contextMenuOfTv.SuspendLayout();
            this.groupBox_page.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox_name
            // 
            this.textBox_name.Location = new System.Drawing.Point(672, 150);
            this.textBox_name.MaxLength = 50;
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new System.Drawing.Size(192, 21);
            this.textBox_name.TabIndex = 1;
            this.textBox_name.TextChanged += new System.EventHandler(this.textBox_name_TextChanged);
            // 
            // textBox_id
            // 
            this.textBox_id.Location = new System.Drawing.Point(396, 152);
            this.textBox_id.Name = "textBox_id";
            this.textBox_id.ReadOnly = true;
            this.textBox_id.Size = new System.Drawing.Size(137, 21);
            this.textBox_id.TabIndex = 0;
            // 
            // label_id
            // 
            this.label_id.AutoSize = true;
            this.label_id.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label_id.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_id.Location = new System.Drawing.Point(356, 155);
            this.label_id.Name = "label_id";
            this.label_id.Size = new System.Drawing.Size(21, 15);
            this.label_id.TabIndex = 2;
            this.label_id.Text = "ID:";
            // 
            // label_name
            // 
            this.label_name.AutoSize = true;
            this.label_name.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_name.Location = new System.Drawing.Point(589, 153);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(36, 15);
            this.label_name.TabIndex = 2;
            this.label_name.Text = "名称:";
            // 
            // label_nlu
            // 
            this.label_nlu.AutoSize = true;
            this.label_nlu.Location = new System.Drawing.Point(17, 40);
            this.label_nlu.Name = "label_nlu";
            this.label_nlu.Size = new System.Drawing.Size(46, 15);
            this.label_nlu.TabIndex = 5;
            this.label_nlu.Text = "助记码:";
            // 
            // textBox_nlu
            // 
            this.textBox_nlu.Location = new System.Drawing.Point(101, 34);
            this.textBox_nlu.MaxLength = 20;
            this.textBox_nlu.Name = "textBox_nlu";
            this.textBox_nlu.Size = new System.Drawing.Size(121, 21);
            this.textBox_nlu.TabIndex = 1;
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
            this.comboBox_recommend.Size = new System.Drawing.Size(67, 23);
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
            this.comboBox_hot.Size = new System.Drawing.Size(67, 23);
            this.comboBox_hot.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(159, 29);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 15);
            this.label6.TabIndex = 3;
            this.label6.Text = "主厨推荐";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 15);
            this.label5.TabIndex = 2;
            this.label5.Text = "热销";
            // 
            // textBox_price1
            // 
            this.textBox_price1.Location = new System.Drawing.Point(75, 26);
            this.textBox_price1.MaxLength = 8;
            this.textBox_price1.Name = "textBox_price1";
            this.textBox_price1.Size = new System.Drawing.Size(100, 21);
            this.textBox_price1.TabIndex = 0;
            this.textBox_price1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.num_textBox_KeyPress);
            // 
            // label_price1
            // 
            this.label_price1.AutoSize = true;
            this.label_price1.Location = new System.Drawing.Point(26, 29);
            this.label_price1.Name = "label_price1";
            this.label_price1.Size = new System.Drawing.Size(41, 15);
            this.label_price1.TabIndex = 5;
            this.label_price1.Text = "价格1:";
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
            this.groupBox_info.Location = new System.Drawing.Point(368, 205);
            this.groupBox_info.Name = "groupBox_info";
            this.groupBox_info.Size = new System.Drawing.Size(616, 465);
            this.groupBox_info.TabIndex = 2;
            this.groupBox_info.TabStop = false;
            this.groupBox_info.Text = "基本信息";
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label9.Location = new System.Drawing.Point(387, 60);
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
            this.label8.Size = new System.Drawing.Size(55, 15);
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
            this.comboBox1.Size = new System.Drawing.Size(78, 23);
            this.comboBox1.TabIndex = 19;
            this.comboBox1.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(246, 78);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 15);
            this.label7.TabIndex = 18;
            this.label7.Text = "显示顺序:";
            // 
            // textBox_slupriori
            // 
            this.textBox_slupriori.Location = new System.Drawing.Point(323, 74);
            this.textBox_slupriori.MaxLength = 2;
            this.textBox_slupriori.Name = "textBox_slupriori";
            this.textBox_slupriori.Size = new System.Drawing.Size(37, 21);
            this.textBox_slupriori.TabIndex = 17;
            this.textBox_slupriori.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.num_textBox_KeyPress);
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
            this.groupBox2.Size = new System.Drawing.Size(351, 51);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "类型";
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Location = new System.Drawing.Point(271, 16);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(73, 19);
            this.radioButton5.TabIndex = 4;
            this.radioButton5.TabStop = true;
            this.radioButton5.Text = "自定义菜";
            this.radioButton5.UseVisualStyleBackColor = true;
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(211, 16);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(49, 19);
            this.radioButton4.TabIndex = 3;
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = "套餐";
            this.radioButton4.UseVisualStyleBackColor = true;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(147, 15);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(61, 19);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "时价菜";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(78, 15);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(61, 19);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "调味品";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(18, 15);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(49, 19);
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
            this.checkBox_disable.Size = new System.Drawing.Size(50, 19);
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
            this.textBox_dsc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.ErrorImage = null;
            this.pictureBox2.Location = new System.Drawing.Point(384, 20);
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
            this.label_unit4.Size = new System.Drawing.Size(41, 15);
            this.label_unit4.TabIndex = 9;
            this.label_unit4.Text = "规格4:";
            // 
            // label_price4
            // 
            this.label_price4.AutoSize = true;
            this.label_price4.Location = new System.Drawing.Point(27, 110);
            this.label_price4.Name = "label_price4";
            this.label_price4.Size = new System.Drawing.Size(41, 15);
            this.label_price4.TabIndex = 8;
            this.label_price4.Text = "价格4:";
            // 
            // textBox_unit4
            // 
            this.textBox_unit4.Location = new System.Drawing.Point(323, 107);
            this.textBox_unit4.MaxLength = 28;
            this.textBox_unit4.Name = "textBox_unit4";
            this.textBox_unit4.Size = new System.Drawing.Size(100, 21);
            this.textBox_unit4.TabIndex = 11;
            // 
            // textBox_price4
            // 
            this.textBox_price4.Location = new System.Drawing.Point(76, 107);
            this.textBox_price4.MaxLength = 8;
            this.textBox_price4.Name = "textBox_price4";
            this.textBox_price4.Size = new System.Drawing.Size(100, 21);
            this.textBox_price4.TabIndex = 10;
            this.textBox_price4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.num_textBox_KeyPress);
            // 
            // label_unit3
            // 
            this.label_unit3.AutoSize = true;
            this.label_unit3.Location = new System.Drawing.Point(273, 83);
            this.label_unit3.Name = "label_unit3";
            this.label_unit3.Size = new System.Drawing.Size(41, 15);
            this.label_unit3.TabIndex = 5;
            this.label_unit3.Text = "规格3:";
            // 
            // label_unit2
            // 
            this.label_unit2.AutoSize = true;
            this.label_unit2.Location = new System.Drawing.Point(273, 56);
            this.label_unit2.Name = "label_unit2";
            this.label_unit2.Size = new System.Drawing.Size(41, 15);
            this.label_unit2.TabIndex = 5;
            this.label_unit2.Text = "规格2:";
            // 
            // label_unit1
            // 
            this.label_unit1.AutoSize = true;
            this.label_unit1.Location = new System.Drawing.Point(273, 29);
            this.label_unit1.Name = "label_unit1";
            this.label_unit1.Size = new System.Drawing.Size(41, 15);
            this.label_unit1.TabIndex = 5;
            this.label_unit1.Text = "规格1:";
            // 
            // label_price3
            // 
            this.label_price3.AutoSize = true;
            this.label_price3.Location = new System.Drawing.Point(26, 83);
            this.label_price3.Name = "label_price3";
            this.label_price3.Size = new System.Drawing.Size(41, 15);
            this.label_price3.TabIndex = 5;
            this.label_price3.Text = "价格3:";
            // 
            // label_price2
            // 
            this.label_price2.AutoSize = true;
            this.label_price2.Location = new System.Drawing.Point(26, 56);
            this.label_price2.Name = "label_price2";
            this.label_price2.Size = new System.Drawing.Size(41, 15);
            this.label_price2.TabIndex = 5;
            this.label_price2.Text = "价格2:";
            // 
            // textBox_unit3
            // 
            this.textBox_unit3.Location = new System.Drawing.Point(322, 80);
            this.textBox_unit3.MaxLength = 28;
            this.textBox_unit3.Name = "textBox_unit3";
            this.textBox_unit3.Size = new System.Drawing.Size(100, 21);
            this.textBox_unit3.TabIndex = 7;
            // 
            // textBox_unit2
            // 
            this.textBox_unit2.Location = new System.Drawing.Point(322, 53);
            this.textBox_unit2.MaxLength = 28;
            this.textBox_unit2.Name = "textBox_unit2";
            this.textBox_unit2.Size = new System.Drawing.Size(100, 21);
            this.textBox_unit2.TabIndex = 4;
            // 
            // textBox_unit1
            // 
            this.textBox_unit1.Location = new System.Drawing.Point(322, 26);
            this.textBox_unit1.MaxLength = 28;
            this.textBox_unit1.Name = "textBox_unit1";
            this.textBox_unit1.Size = new System.Drawing.Size(100, 21);
            this.textBox_unit1.TabIndex = 1;
            // 
            // textBox_price3
            // 
            this.textBox_price3.Location = new System.Drawing.Point(75, 80);
            this.textBox_price3.MaxLength = 8;
            this.textBox_price3.Name = "textBox_price3";
            this.textBox_price3.Size = new System.Drawing.Size(100, 21);
            this.textBox_price3.TabIndex = 6;
            this.textBox_price3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.num_textBox_KeyPress);
            // 
            // textBox_price2
            // 
            this.textBox_price2.Location = new System.Drawing.Point(75, 53);
            this.textBox_price2.MaxLength = 8;
            this.textBox_price2.Name = "textBox_price2";
            this.textBox_price2.Size = new System.Drawing.Size(100, 21);
            this.textBox_price2.TabIndex = 3;
            this.textBox_price2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.num_textBox_KeyPress);
            // 
            // comboBox_require_condiment
            // 
            this.comboBox_require_condiment.FormattingEnabled = true;
            this.comboBox_require_condiment.Location = new System.Drawing.Point(101, 72);
            this.comboBox_require_condiment.Name = "comboBox_require_condiment";
            this.comboBox_require_condiment.Size = new System.Drawing.Size(121, 23);
            this.comboBox_require_condiment.TabIndex = 4;
            // 
            // label_require_condiment
            // 
            this.label_require_condiment.AutoSize = true;
            this.label_require_condiment.Location = new System.Drawing.Point(18, 78);
            this.label_require_condiment.Name = "label_require_condiment";
            this.label_require_condiment.Size = new System.Drawing.Size(70, 15);
            this.label_require_condiment.TabIndex = 6;
            this.label_require_condiment.Text = "必选调味品:";
            // 
            // button_save
            // 
            this.button_save.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_save.Location = new System.Drawing.Point(891, 51);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(75, 36);
            this.button_save.TabIndex = 3;
            this.button_save.Text = "保存";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // button_close
            // 
            this.button_close.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_close.Location = new System.Drawing.Point(891, 92);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(75, 36);
            this.button_close.TabIndex = 4;
            this.button_close.Text = "关闭";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // contextMenuOfTv
            // 
            this.contextMenuOfTv.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miNewNode,
            this.miNewMainMenu,
            this.miDeleteNode,
            this.Misep1,
            this.ToolStripMenuItem_move,
            this.miExpandAll,
            this.miCollaspeAll});
            this.contextMenuOfTv.Name = "contextMenuOfTv";
            this.contextMenuOfTv.Size = new System.Drawing.Size(165, 142);
            this.contextMenuOfTv.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuOfTv_Opening);
            // 
            // miNewNode
            // 
            this.miNewNode.Name = "miNewNode";
            this.miNewNode.Size = new System.Drawing.Size(164, 22);
            this.miNewNode.Text = "添加新节点(&N)";
            this.miNewNode.Click += new System.EventHandler(this.miNewNode_Click);
            // 
            // miNewMainMenu
            // 
            this.miNewMainMenu.Name = "miNewMainMenu";
            this.miNewMainMenu.Size = new System.Drawing.Size(164, 22);
            this.miNewMainMenu.Text = "添加一级菜单";
            this.miNewMainMenu.Click += new System.EventHandler(this.miNewMainMenu_Click);
            // 
            // miDeleteNode
            // 
            this.miDeleteNode.Name = "miDeleteNode";
            this.miDeleteNode.Size = new System.Drawing.Size(164, 22);
            this.miDeleteNode.Text = "删除节点(&D)";
            this.miDeleteNode.Click += new System.EventHandler(this.miDeleteNode_Click);
            // 
            // Misep1
            // 
            this.Misep1.Name = "Misep1";
            this.Misep1.Size = new System.Drawing.Size(161, 6);
            // 
            // ToolStripMenuItem_move
            // 
            this.ToolStripMenuItem_move.Name = "ToolStripMenuItem_move";
            this.ToolStripMenuItem_move.Size = new System.Drawing.Size(164, 22);
            this.ToolStripMenuItem_move.Text = "移动到";
            this.ToolStripMenuItem_move.Click += new System.EventHandler(this.ToolStripMenuItem_move_Click);
            // 
            // miExpandAll
            // 
            this.miExpandAll.Name = "miExpandAll";
            this.miExpandAll.Size = new System.Drawing.Size(164, 22);
            this.miExpandAll.Text = "展开所有节点(&E)";
            this.miExpandAll.Click += new System.EventHandler(this.miExpandAll_Click);
            // 
            // miCollaspeAll
            // 
            this.miCollaspeAll.Name = "miCollaspeAll";
            this.miCollaspeAll.Size = new System.Drawing.Size(164, 22);
            this.miCollaspeAll.Text = "收起所有节点(&C)";
            this.miCollaspeAll.Click += new System.EventHandler(this.miCollaspeAll_Click);
            // 
            // label_fullpath
            // 
            this.label_fullpath.AutoSize = true;
            this.label_fullpath.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label_fullpath.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_fullpath.Location = new System.Drawing.Point(40, 7);
            this.label_fullpath.Name = "label_fullpath";
            this.label_fullpath.Size = new System.Drawing.Size(35, 15);
            this.label_fullpath.TabIndex = 2;
            this.label_fullpath.Text = "path:";
            // 
            // groupBox_page
            // 
            this.groupBox_page.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_page.Controls.Add(this.textBox_remark);
            this.groupBox_page.Controls.Add(this.label2);
            this.groupBox_page.Controls.Add(this.comboBox_pagestyle);
            this.groupBox_page.Controls.Add(this.label1);
            this.groupBox_page.Location = new System.Drawing.Point(379, 51);
            this.groupBox_page.Name = "groupBox_page";
            this.groupBox_page.Size = new System.Drawing.Size(543, 100);
            this.groupBox_page.TabIndex = 13;
            this.groupBox_page.TabStop = false;
            this.groupBox_page.Text = "页面信息";
            this.groupBox_page.Visible = false;
            // 
            // textBox_remark
            // 
            this.textBox_remark.Location = new System.Drawing.Point(81, 62);
            this.textBox_remark.MaxLength = 100;
            this.textBox_remark.Name = "textBox_remark";
            this.textBox_remark.Size = new System.Drawing.Size(456, 21);
            this.textBox_remark.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "备注：";
            // 
            // comboBox_pagestyle
            // 
            this.comboBox_pagestyle.FormattingEnabled = true;
            this.comboBox_pagestyle.Location = new System.Drawing.Point(81, 19);
            this.comboBox_pagestyle.Name = "comboBox_pagestyle";
            this.comboBox_pagestyle.Size = new System.Drawing.Size(185, 23);
            this.comboBox_pagestyle.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "页面风格：";
            // 
            // textBox_query
            // 
            this.textBox_query.Location = new System.Drawing.Point(17, 148);
            this.textBox_query.Name = "textBox_query";
            this.textBox_query.Size = new System.Drawing.Size(215, 21);
            this.textBox_query.TabIndex = 15;
            // 
            // button_query
            // 
            this.button_query.BackgroundImage = global::SytaTor.Properties.Resources.query;
            this.button_query.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_query.Location = new System.Drawing.Point(249, 148);
            this.button_query.Name = "button_query";
            this.button_query.Size = new System.Drawing.Size(43, 25);
            this.button_query.TabIndex = 14;
            this.button_query.UseVisualStyleBackColor = true;
            this.button_query.MouseLeave += new System.EventHandler(this.button_query_MouseLeave);
            this.button_query.Click += new System.EventHandler(this.button_query_Click);
            this.button_query.MouseEnter += new System.EventHandler(this.button_query_MouseEnter);
            // 
            // treeView1
            // 
            this.treeView1.AllowDrop = true;
            this.treeView1.ContextMenuStrip = this.contextMenuOfTv;
            this.treeView1.HideSelection = false;
            this.treeView1.LabelEdit = true;
            this.treeView1.Location = new System.Drawing.Point(12, 273);
            this.treeView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treeView1.MultiSelect = true;
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedNodes = new System.Windows.Forms.TreeNode[0];
            this.treeView1.Size = new System.Drawing.Size(199, 319);
            this.treeView1.TabIndex = 0;
            this.treeView1.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseDoubleClick);
            this.treeView1.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_AfterLabelEdit);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_BeforeLabelEdit);
            // 
            // itemManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(992, 636);
            this.Controls.Add(this.textBox_query);
            this.Controls.Add(this.groupBox_info);
            this.Controls.Add(this.button_query);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.label_name);
            this.Controls.Add(this.label_id);
            this.Controls.Add(this.groupBox_page);
            this.Controls.Add(this.label_fullpath);
            this.Controls.Add(this.textBox_name);
            this.Controls.Add(this.textBox_id);
            this.Controls.Add(this.treeView1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "itemManage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "itemManage";
            this.Load += new System.EventHandler(this.itemManage_Load);
            this.groupBox_type.ResumeLayout(false);
            this.groupBox_type.PerformLayout();
            this.groupBox_info.ResumeLayout(false);
            this.groupBox_info.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.groupBox_price_info.ResumeLayout(false);
            this.groupBox_price_info.PerformLayout();
            this.contextMenuOfTv.ResumeLayout(false);
            this.groupBox_page.ResumeLayout(false);
            this.groupBox_page.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		/// <summary>
		/// Centers the form on the screen and moves the tree and the page box to fixed positions
		/// and sizes, replacing the designer layout.
		/// </summary>
		public void reBuildForm()
		{

			this.CenterToScreen();
			treeView1.Left=16;
			treeView1.Top=189;
			treeView1.Width=297;
			treeView1.Height=495;
			this.groupBox_page.Left= 332;
			this.groupBox_page.Top=186;
		}

		private void initItem()
		{
            // FullPath joins node texts with this separator, so label_fullpath shows a group, page
            // and item as "A  ->  B  ->  C".
            treeView1.PathSeparator = "  ->  ";

			groupBox_price_info.BackColor=Color.FromArgb(245,175,141);
			// The tooltip covers the id and name boxes with half-second delays. It is a local
			// object, not kept in a field.
			ToolTip tooltip = new ToolTip();
			tooltip.AutoPopDelay = 500;
			tooltip.InitialDelay = 500;
			tooltip.ReshowDelay = 500; 
			tooltip.ShowAlways = true;

			tooltip.SetToolTip(this.textBox_id, "Id");
			tooltip.SetToolTip(this.textBox_name, "Name");

            this.Text = Resources.im_title;
            
			this.button_close.Text = Resources.btn_close;
			this.button_save.Text = Resources.btn_save;


			this.groupBox_page.Text = Resources.im_pageinfo;
			this.label1.Text = Resources.im_pagestyle;
			this.label2.Text = Resources.im_remark;
			
			this.label_name.Text = Resources.im_label_name;
			this.label_nlu.Text = Resources.im_label_nlu;
			this.groupBox_info.Text = Resources.im_genral;
            this.label8.Text = Resources.im_coursetype;
			this.label_require_condiment.Text = Resources.im_label_requirecondiment;
            this.label7.Text = Resources.im_label_priority;
            this.radioButton1.Text = Resources.im_rb_1;
            this.radioButton2.Text = Resources.im_rb_2;
            this.radioButton3.Text = Resources.im_rb_3;
            this.radioButton4.Text = Resources.im_rb_4;
            this.radioButton5.Text = Resources.im_rb_5;

			this.label_price1.Text = Resources.im_label_price+"1:";
			this.label_price2.Text = Resources.im_label_price+"2:";
			this.label_price3.Text = Resources.im_label_price+"3:";
			this.label_price4.Text = Resources.im_label_price+"4:";

            this.label_unit1.Text = Resources.im_label_unit + "1:";
            this.label_unit2.Text = Resources.im_label_unit + "2:";
            this.label_unit3.Text = Resources.im_label_unit + "3:";
            this.label_unit4.Text = Resources.im_label_unit + "4:";
            
            this.groupBox_type.Text = Resources.im_reconmend;
            this.label5.Text = Resources.im_hot;
            this.label6.Text = Resources.im_chief;
            this.checkBox_disable.Text = Resources.im_soldout;
            this.groupBox2.Text = Resources.im_type2;
            this.groupBox1.Text = Resources.im_desc;
            this.groupBox_price_info.Text = Resources.im_priceinfo;
            this.label8.Text = Resources.im_coursetype;
            this.label9.Text = Resources.im_pichint;


            // Condiment groups fill the required-condiment list. The list shows groups_name, and
            // its SelectedValue is groups_id, which saveToTable writes to menu_item.condiment. A
            // null result leaves the list unbound.
            string str = "select * from condiment_groups";
            DataTable tmpDt = DbHelper.getTableFromSql(str);
            if (tmpDt != null)
            {
                comboBox_require_condiment.DataSource = tmpDt;
                comboBox_require_condiment.DisplayMember = "groups_name";
                comboBox_require_condiment.ValueMember = "groups_id";

            }


            // The page styles come from this fixed table. Id is the value stored in
            // menu_pages.page_style and Name is the resource label. Rows are in display order, not
            // id order: the third row stores 4 and the fourth stores 3. Always map through Id
            // (SelectedValue), never through SelectedIndex.
            DataTable idTable = new DataTable();
            idTable.Columns.Add(new DataColumn("Id", System.Type.GetType("System.Int32")));
            idTable.Columns.Add(new DataColumn("Name", System.Type.GetType("System.String")));
						
            idTable.Rows.Add(idTable.NewRow());
            idTable.Rows.Add(idTable.NewRow());
            idTable.Rows.Add(idTable.NewRow());
            idTable.Rows.Add(idTable.NewRow());
            idTable.Rows.Add(idTable.NewRow());
            idTable.Rows.Add(idTable.NewRow());
            idTable.Rows.Add(idTable.NewRow());
            idTable.Rows.Add(idTable.NewRow());
						
            idTable.Rows[0][0] = 0;
			idTable.Rows[0][1] = Resources.str_1ppage;
						
			idTable.Rows[1][0] = 1;
			idTable.Rows[1][1] = Resources.str_2ppage;
			
			idTable.Rows[2][0] = 4;
			idTable.Rows[2][1] = Resources.str_4ppage;

			idTable.Rows[3][0] = 3;
            idTable.Rows[3][1] = Resources.str_9ppage;

            idTable.Rows[4][0] = 7;
            idTable.Rows[4][1] = Resources.str_16ppage;
						
			idTable.Rows[5][0] = 5;
			idTable.Rows[5][1] = Resources.str_web;

			idTable.Rows[6][0] = 6;
			idTable.Rows[6][1] = Resources.str_board;

            idTable.Rows[7][0] = 8;
            idTable.Rows[7][1] = Resources.str_picture;

			this.comboBox_pagestyle.DataSource = idTable;
		    this.comboBox_pagestyle.DisplayMember = "Name";
			this.comboBox_pagestyle.ValueMember = "Id";

		}

        /// <summary>
        /// Rebuilds the whole tree from the database, running one query per group and one per page.
        /// Groups are ordered by main_group_id. Each group gets its pages ordered by page_id, and
        /// each page gets every menu_item whose slu_id equals the page id, in the order the query
        /// returns them.
        /// </summary>
        private void initData()
        {
            this.treeView1.Nodes.Clear();
            string str = "select main_group_id,main_group_name from item_main_group order by main_group_id";
            DataTable mainGroups = DbHelper.getTableFromSql(str);
            if (mainGroups != null && mainGroups.Rows.Count > 0)
            {
                DataTable slus;
                for (int i = 0; i < mainGroups.Rows.Count; i++)
                {
                    TreeNode tnMainGroup = new TreeNode();
                    // Name holds the raw id and Text prefixes it with "-". Every other method
                    // splits on this id-name convention.
                    tnMainGroup.Name = mainGroups.Rows[i][0].ToString();
                    tnMainGroup.Text = tnMainGroup.Name + "-" + mainGroups.Rows[i][1].ToString();
                    str = "select * FROM menu_pages";
                    str += " WHERE group_id = " + mainGroups.Rows[i][0].ToString() + " order by page_id";
                    slus = DbHelper.getTableFromSql(str);
                    if (slus != null && slus.Rows.Count > 0)
                    {
                        DataTable items;
                        for (int j = 0; j < slus.Rows.Count; j++)
                        {
                            TreeNode slu = new TreeNode();
                            slu.Name = slus.Rows[j][0].ToString();
                            // Page 0 gets a distinct label. It is also protected from renaming in
                            // treeView1_BeforeLabelEdit and from deletion in miDeleteNode_Click.
                            if (slu.Name.Equals("0"))
                                slu.Text = slu.Name + "-" + Resources.str_noconfig;
                            else
                                slu.Text = slu.Name + "-" + Resources.str_page;
                            // Items are matched to pages by slu_id, the same column that
                            // SaveMovedNode and a page id rename update.
                            str = "select * from menu_item where slu_id=" + slu.Name;
                            items = DbHelper.getTableFromSql(str);
                            if (items != null && items.Rows.Count > 0)
                            {
                                for (int k = 0; k < items.Rows.Count; k++)
                                {
                                    TreeNode item = new TreeNode();
                                    item.Name = items.Rows[k]["menu_item_id"].ToString();
                                    item.Text = item.Name+"-"+items.Rows[k]["menu_item_name"].ToString();
                                    slu.Nodes.Add(item);
                                }
                            }
                            // Clone copies the node together with its child nodes, so the copies
                            // added here carry their items and pages.
                            tnMainGroup.Nodes.Add((TreeNode)slu.Clone());
                        }//for each data in Slus
                    }//SU
                    treeView1.Nodes.Add((TreeNode)tnMainGroup.Clone());
                }
            }//MG
            // Selects the first group when any exists. An empty result leaves nothing selected.
            if (treeView1.Nodes.Count > 0)
            {
                treeView1.SelectedNode = treeView1.Nodes[0];

            }
        }

        /// <summary>
        /// Writes a move to the database, using the target node's Name as the new parent id. An
        /// item (Level 2) gets slu_id set to the page id, and a page (Level 1) gets group_id set to
        /// the group id. For example, moving item 12 to page 5 runs "update menu_item set slu_id=5
        /// where menu_item_id = 12". For any other level sql stays empty. It always returns an
        /// empty string.
        /// </summary>
        public string SaveMovedNode(TreeNode nFrom, TreeNode nTo)
        {
            string sql = "";
            if (nFrom.Level == 2)//item
            {
                sql = "update menu_item set slu_id=" + nTo.Name;
                sql += " where menu_item_id = " + nFrom.Name;
            }
            else if (nFrom.Level == 1)//page
            {
                sql = "update menu_pages set group_id=" + nTo.Name;
                sql += " where page_id =" + nFrom.Name;
            }
            DbHelper.ExecuteSQL(sql);
            return "";
        }

		/// <summary>
		/// Saves the node being left, then shows the new one. Nodes are compared by Name and Level,
		/// not by reference, so two nodes with the same id on the same level count as the same
		/// node.
		/// </summary>
		private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if (curNode!=null)
			{		
				if (e.Node.Name!=curNode.Name || (e.Node.Level != curNode.Level))
				{
					// A -1 from saveToTable means a number on the form did not parse, so the
					// selection is pushed back to curNode for the user to correct. That
					// reselection raises this handler again; it then finds the same Name and Level
					// and returns at the next check without saving.
					int result = saveToTable();
					if(result == -1)
					{
                        this.treeView1.SelectedNode = curNode; 
                        return;
					}
				}	
				// Same node as before: there is nothing to save or reload.
				if (e.Node.Name==curNode.Name && (e.Node.Level == curNode.Level))
				{
					return;
				}
			}	
			curNode = e.Node;
			label_fullpath.Text = e.Node.FullPath;

			string tmpId = e.Node.Name ;
			string strSql = "";

			textBox_id.Text = e.Node.Name;
			string tmpStr=e.Node.Text;
			// Strips the "id-" prefix: Text "12-Tea" with Name "12" gives "Tea". This assumes Text
			// always starts with Name followed by one separator character.
			tmpStr=tmpStr.Substring(e.Node.Name.Length+1);
			// Setting the name raises textBox_name_TextChanged, which for an item fills
			// textBox_nlu from the name. The item branch below then overwrites it with the stored
			// value, so this order must be kept.
			textBox_name.Text = tmpStr;
			textBox_name.Enabled = true;

			// The page box is hidden for every level and shown again only for pages below.
			groupBox_page.Visible = false;
			if (e.Node.Level==1)
			{	
				// For a page, only the style and remarks are editable. The name box is disabled
				// because the tree shows a fixed label for pages.
				strSql = "select * from menu_pages where page_id = "+tmpId;
				DataTable tmpDT=DbHelper.getTableFromSql(strSql);

				this.groupBox_info.Visible = false;
				this.groupBox_page.Visible=true;
				textBox_name.Enabled = false;
				
				if (tmpDT.Rows.Count > 0)
				{
					// SelectedValue is matched against the Id column of the page-style table, not
					// against the list position.
					this.comboBox_pagestyle.SelectedValue = DbHelper.Convert2Int(tmpDT.Rows[0]["page_style"].ToString());
					this.textBox_remark.Text=tmpDT.Rows[0]["remarks"].ToString();
				}			

			}
			else if(e.Node.Level==0)
			{
				// Groups show only the id and name boxes; both detail boxes stay hidden.
				this.groupBox_info.Visible = false;			
			}
			else
			{
				strSql = "select * from menu_item where menu_item_id = "+tmpId;
				DataTable tmpDT=new DataTable();
				tmpDT=DbHelper.getTableFromSql(strSql);
				//获取到相关Item详细信息			
				if (tmpDT.Rows.Count > 0)
				{
					this.groupBox_info.Visible = true;
								
					this.textBox_nlu.Text=tmpDT.Rows[0]["nlu"].ToString();
                    this.textBox_slupriori.Text = tmpDT.Rows[0]["slu_priority"].ToString();
                    try
                    {
                        // Hot and recommend are set as text, so a stored value outside the 0 to 5
                        // entries is still displayed as it was stored.
                        this.comboBox_hot.Text = tmpDT.Rows[0]["hot"].ToString();
                        this.comboBox_recommend.Text = tmpDT.Rows[0]["recommend"].ToString();
                    
                    }catch(Exception){
                    
                    }

                    // A condiment that is not a number selects no group; a course type that is not
                    // a number leaves the course type at -1.
                    try
                    {
                        this.comboBox_require_condiment.SelectedValue = DbHelper.Convert2Int(tmpDT.Rows[0]["condiment"].ToString());
                        string coursetype = tmpDT.Rows[0]["course_item_type"].ToString();
                        // The course type is used directly as the list index. A number past the
                        // last entry of comboBox1 also throws and ends in the catch below.
                        comboBox1.SelectedIndex = Convert.ToInt16(coursetype);
                    }
                    catch (Exception)
                    {
                        comboBox1.SelectedIndex = -1;
                    }


                    // Only the string "1" counts as sold out. Any other value, including an empty
                    // one, unchecks the box.
                    string disable = tmpDT.Rows[0]["disable"].ToString();
                    if (disable == "1")
                        checkBox_disable.Checked = true;
                    else
                        checkBox_disable.Checked = false;

                    // item_type maps to the radio buttons as follows: 1 to radioButton2, 2 to
                    // radioButton3, 3 to radioButton4, 4 to radioButton5, and anything else to
                    // radioButton1. saveToTable writes the same mapping back, so both places must
                    // change together.
                    string itemtype = tmpDT.Rows[0]["item_type"].ToString();
                    if (itemtype == "1")
                        radioButton2.Checked = true;
                    else if (itemtype == "2")
                        radioButton3.Checked = true;
                    else if (itemtype == "3")
                        radioButton4.Checked = true;
                    else if (itemtype == "4")
                        radioButton5.Checked = true;
                    else radioButton1.Checked = true;

                    // The stored value is a file name under ./file/image, relative to the working
                    // directory. If loading fails, the default image and the add-picture hint are
                    // shown instead.
                    string imagepath = tmpDT.Rows[0]["picture"].ToString();
                    try
                    {
                        this.pictureBox2.Load("./file/image/" + imagepath);
                        label9.Hide();
                    }
                    catch (Exception)
                    {
                        this.pictureBox2.Image = Resources._default;
                        label9.Show();
                    }
                    // When no group is selected, the box text is cleared so no group name appears,
                    // and saveToTable then writes condiment 0.
                    if (comboBox_require_condiment.SelectedValue == null)
                        comboBox_require_condiment.Text = "";


                    // Prices and units are copied as stored text, with no formatting.
                    this.textBox_price1.Text = tmpDT.Rows[0]["price_1"].ToString();
                    this.textBox_price2.Text = tmpDT.Rows[0]["price_2"].ToString();
                    this.textBox_price3.Text = tmpDT.Rows[0]["price_3"].ToString();
                    this.textBox_price4.Text = tmpDT.Rows[0]["price_4"].ToString();

                    this.textBox_unit1.Text = tmpDT.Rows[0]["unit_1"].ToString();
                    this.textBox_unit2.Text = tmpDT.Rows[0]["unit_2"].ToString();
                    this.textBox_unit3.Text = tmpDT.Rows[0]["unit_3"].ToString();
                    this.textBox_unit4.Text = tmpDT.Rows[0]["unit_4"].ToString();


					this.textBox_dsc.Text=tmpDT.Rows[0]["description"].ToString();
				}
		
			}

		}

		/// <summary>
		/// Inserts a row below the selected node and adds a matching tree node. Under a group it
		/// adds a page, under a page it adds an item, and beside an item it adds a new item on the
		/// same page. With nothing selected it adds a group instead.
		/// </summary>
		private void miNewNode_Click(object sender, System.EventArgs e)
		{
			TreeNode tnParent=this.treeView1.SelectedNode;
            if (tnParent == null)
            {
                miNewMainMenu_Click(sender, e);
                return;
            }
            string sql = "";
            string newid = "-1";
            int beginId = 1;
            // DbHelper.getId is asked for an id in the given table and column, starting from the
            // parent's id. A result of -1 aborts before anything is inserted.
            beginId = DbHelper.Convert2Int(tnParent.Name);

            int freeId = -1;
            string name = Resources.str_new_node;
            
            if (tnParent.Level == 0)
            {
                name = Resources.str_page;
                // New pages get page_style 0 and the group's id. Their node label uses the page
                // resource text, as initData does.
                freeId = DbHelper.getId("menu_pages", "page_id", beginId);
                if (freeId == -1)
                {
                    return;
                }
                sql = "insert into menu_pages(page_id,page_style,group_id)";
                sql += " values('" + freeId + "',0,'" + tnParent.Name + "')";
            }
            else if (tnParent.Level == 1)
            {
                freeId = DbHelper.getId("menu_item", "menu_item_id", beginId);
                if (freeId == -1)
                {
                    return;
                }
                sql = "insert into menu_item(menu_item_id,menu_item_name,slu_id,condiment)";
                sql += " values('" + freeId + "','" + name + "'," + tnParent.Name + ",0)";
            }
            else if (tnParent.Level == 2)
            {
                freeId = DbHelper.getId("menu_item", "menu_item_id", beginId);
                if (freeId == -1)
                {
                    return;
                }
                sql = "insert into menu_item(menu_item_id,menu_item_name,slu_id,condiment)";
                // When an item is the selected node, the new item becomes its sibling, and the
                // page id comes from tnParent.Parent.
                sql += " values('" + freeId + "','" + name + "'," + tnParent.Parent.Name + ",0)";
            }
            else
            {
                return;
            }
   
			
            // newid changes from "-1" only when the insert did not throw, so a failed insert adds
            // no tree node.
            try
            {
                DbHelper.ExecuteSQL(sql);
				newid=freeId.ToString();
            }
			catch(Exception ep)
			{
                MessageBox.Show(ep.ToString(), Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

            if(newid!="-1")
			{
				TreeNode tn=new TreeNode(name);
                tn.Name = newid;
                tn.Text = newid + "-" + name;
                if (tnParent.Level == 2)//item
                {
                    tnParent.Parent.Nodes.Add(tn);
                }
                else
                {
                    tnParent.Nodes.Add(tn);
                }
                // Selecting the new node raises treeView1_AfterSelect. That first saves the form
                // into the node that was current, then loads the new row.
                treeView1.SelectedNode = tn;
			}
		}

		private void button_close_Click(object sender, System.EventArgs e)
		{
            this.Close();		
		}

        /// <summary>
        /// Adds a group row with the default class name, searching for ids from 1. Its node is
        /// appended at the end of the root list even if its id sorts earlier; initData would place
        /// it by id on the next rebuild.
        /// </summary>
        private void miNewMainMenu_Click(object sender, System.EventArgs e)
        {
            string newid = "-1";
            int freeId = DbHelper.getId("item_main_group", "main_group_id", 1);
            if (freeId == -1)
            {
                return;
            }

            string sql = "insert into item_main_group(main_group_id,main_group_name)";
            sql += " values('" + freeId + "','" + Resources.str_insert_class + "')";
            try
            {
                DbHelper.ExecuteSQL(sql);
                newid = freeId.ToString();
            }
            catch (Exception ep)
            {
                MessageBox.Show(ep.ToString(), Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            if (newid != "-1")
            {
                TreeNode tn = new TreeNode(Resources.str_insert_class);
                tn.Name = newid;
                tn.Text = newid + "-" + Resources.str_insert_class;
                this.treeView1.Nodes.Add(tn);
                treeView1.SelectedNode = tn;
            }
        }


		/// <summary>
		/// Deletes every selected node after one confirmation, walking SelectedNodes in order.
		/// Items lose their condiment_membership rows before their menu_item row. Pages and groups
		/// are deleted only when they have no children, and page 0 is never deleted. Any refusal
		/// returns at once, so nodes earlier in the list stay deleted and later ones are left
		/// untouched.
		/// </summary>
		private void miDeleteNode_Click(object sender, System.EventArgs e)
		{
            if (MessageBox.Show(Resources.str_sure_del, Resources.login_note, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                TreeNode[] tns = treeView1.SelectedNodes;
                string sql = "";
                for (int j = 0; j < tns.Length; j++)
                {
                    TreeNode tnSelected = tns[j];

                    switch (tnSelected.Level)
                    {
                        case 2:
                            sql = "delete from condiment_membership where menu_item_id=" + tnSelected.Name;
                            DbHelper.ExecuteSQL(sql);
                            sql = "delete from menu_item where menu_item_id=" + tnSelected.Name;
                            DbHelper.ExecuteSQL(sql);
                            break;
                        case 1:
                            if (tnSelected.Name.Equals("0"))
                                return;
                            if (tnSelected.Nodes.Count > 0)
                            {
                                MessageBox.Show(Resources.str_del_note_error, Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            sql = "delete from menu_pages where page_id=" + tnSelected.Name;
                            DbHelper.ExecuteSQL(sql);
                            break;
                        case 0:
                            if (tnSelected.Nodes.Count > 0)
                            {
                                MessageBox.Show(Resources.str_del_note_error, Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            sql = "delete from item_main_group where main_group_id=" + tnSelected.Name;
                            DbHelper.ExecuteSQL(sql);
                            break;

                        default:
                            return;
                    }
                    // The tree node is removed only after its SQL has run, so a node whose delete
                    // was refused stays visible.
                    tnSelected.Remove();
                }
                // Removing the selected node selects and shows another one (or none), which is now
                // the current node, so the next save or selection saves into it.
                curNode = treeView1.SelectedNode;
            }
		}

		private void miExpandAll_Click(object sender, System.EventArgs e)
		{
			treeView1.ExpandAll();
		}

		private void miCollaspeAll_Click(object sender, System.EventArgs e)
		{
			treeView1.CollapseAll();
		}

		/// <summary>
		/// Writes the form back to curNode's row and returns 0. It returns -1 when the id or a
		/// non-empty price is not a number, and callers use -1 to keep the selection where it is.
		/// Level 0 saves the name, level 1 the page style and remarks, and level 2 every item
		/// field. Text values pass through DbHelper.DbFormatStr before they are placed inside
		/// quotes.
		/// </summary>
		private int saveToTable()
		{
			this.isChange = false;
			int feedback=0;

			// Covers the case where nothing has been shown yet (the initial empty curNode) or
			// curNode was cleared; there is nothing to save.
			if (curNode == null || curNode.Name == "")
			{
				return 0;
			}
			string strSql="";

			if (curNode.Level == 0)
			{
				// Only the group name is written here. The id box is read-only, so ids change only
				// through label editing.
				strSql = "update item_main_group set main_group_name='"+DbHelper.DbFormatStr(textBox_name.Text);
				strSql += "' where main_group_id="+curNode.Name;
			}
			else if (curNode.Level == 1)
			{
				// SelectedValue is the Id column of the page-style table; for example, choosing
				// the third list entry saves 4.
				strSql = "update menu_pages set page_style='";
				strSql += this.comboBox_pagestyle.SelectedValue+"',";
				strSql +=" remarks='"+DbHelper.DbFormatStr(this.textBox_remark.Text)+"'";
				strSql +=" where page_id="+curNode.Name;
			}
			else if (curNode.Level == 2)
			{
                int id = 0;
                float p1, p2,p3,p4;
                // The id and the four prices are checked. A parse failure returns -1 before any
                // SQL is built.
                try
                {
                    // Each conversion only has to succeed. "12.5" passes, while "1.2.3" makes
                    // Convert.ToSingle throw and the method returns -1 with nothing written. Empty
                    // prices skip the check and are saved as ''.
                    id = System.Convert.ToInt32(this.textBox_id.Text);
                    //检查价格格式
                    if (textBox_price1.Text != "")
                        p1 = System.Convert.ToSingle(this.textBox_price1.Text);
                    if (textBox_price2.Text != "")
                        p2 = System.Convert.ToSingle(this.textBox_price2.Text);
                    if (textBox_price3.Text != "")
                        p3 = System.Convert.ToSingle(this.textBox_price3.Text);
                    if (textBox_price4.Text != "")
                        p4 = System.Convert.ToSingle(this.textBox_price4.Text);
                }
                catch (System.Exception)
                {
                    MessageBox.Show(Resources.str_note_wrong_number, Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return -1;
                }
				string escapedName=DbHelper.DbFormatStr(textBox_name.Text);
					
                strSql = "update menu_item set menu_item_name='" + escapedName + "',";
                strSql += " nlu='" + DbHelper.DbFormatStr(textBox_nlu.Text) + "',";
                strSql += " hot='"+DbHelper.DbFormatStr(comboBox_hot.Text)+"',";
                strSql += " recommend='" + DbHelper.DbFormatStr(comboBox_recommend.Text) + "',";
                // Only the file name of the loaded picture is stored. It is later reloaded from
                // ./file/image, so a picture picked from another folder is copied there.
                string imagepath = DbHelper.CopyToImageFolder(pictureBox2.ImageLocation);
                strSql += " picture='" + DbHelper.DbFormatStr(imagepath ?? "") + "',";
                // A null SelectedValue (no group chosen) is saved as condiment 0, the same value
                // new items get in miNewNode_Click.
                if (comboBox_require_condiment.SelectedValue != null)
                    strSql += " condiment='" + comboBox_require_condiment.SelectedValue + "',";
                else
                    strSql += " condiment='0',";
                // course_item_type is the list index of comboBox1, or SQL null when nothing is
                // selected.
                if (comboBox1.SelectedIndex >= 0)
                    strSql += " course_item_type='" + comboBox1.SelectedIndex + "',";
                else
                    strSql += " course_item_type=null,";
				strSql += " description='"+DbHelper.DbFormatStr(textBox_dsc.Text)+"',";
                if (checkBox_disable.Checked)
                {
                    strSql += " disable='1',";
                }
                else
                    strSql += " disable='0',";
                // Uses the same item_type mapping as the load in treeView1_AfterSelect, checked in
                // this order. If no button is checked, the item is saved as type 0.
                if (radioButton3.Checked)
                {
                    strSql += " item_type='2',";
                }
                else if (radioButton2.Checked)
                    strSql += " item_type='1',";
                else if (radioButton4.Checked)
                    strSql += " item_type='3',";
                else if (radioButton5.Checked)
                    strSql += " item_type='4',";
                else strSql += " item_type='0',";
                strSql += " slu_priority='" + DbHelper.DbFormatStr(this.textBox_slupriori.Text) + "',";
                strSql += " price_1='" + DbHelper.DbFormatStr(this.textBox_price1.Text)+"',";
                strSql += " price_2='" + DbHelper.DbFormatStr(this.textBox_price2.Text) + "',";
                strSql += " price_3='" + DbHelper.DbFormatStr(this.textBox_price3.Text) + "',";
                strSql += " price_4='" + DbHelper.DbFormatStr(this.textBox_price4.Text) + "',";
                strSql += " unit_1='" + DbHelper.DbFormatStr(this.textBox_unit1.Text) + "',";
                strSql += " unit_2='" + DbHelper.DbFormatStr(this.textBox_unit2.Text) + "',";
                strSql += " unit_3='" + DbHelper.DbFormatStr(this.textBox_unit3.Text) + "',";
                strSql += " unit_4='" + DbHelper.DbFormatStr(this.textBox_unit4.Text) + "'";
				strSql +=" where menu_item_id = "+curNode.Name;
			}
			DbHelper.ExecuteSQL(strSql);
            // Page 0 keeps its fixed tree label. Every other node gets its Text rebuilt from Name,
            // "-" and the name box, for example "7-Soup"; for other pages the name box holds the
            // page label, so their Text stays the same.
            if (curNode.Level == 1 && curNode.Name.Equals("0"))
            {                
            }
            else
            {
                if (curNode.Name != textBox_id.Text)
                {
                    // The id box is read-only and was filled from Name, so this normally leaves
                    // Name unchanged.
                    curNode.Name = textBox_id.Text;
                }
                if (curNode.Text != curNode.Name + "-" + textBox_name.Text)
                {
                    curNode.Text = curNode.Name + "-" + textBox_name.Text;
                }
                try
                {
                    // FullPath throws when the node is no longer in a tree; the label is then left
                    // as it was.
                    label_fullpath.Text = curNode.FullPath;
                }
                catch (Exception)
                {
                }

            }
            return feedback;
		}

		/// <summary>
		/// The result is not checked here. A -1 has already shown its message and leaves the form
		/// as it is.
		/// </summary>
		private void button_save_Click(object sender, System.EventArgs e)
		{
			saveToTable();
		}

        /// <summary>
        /// Page 0 cannot be renamed, because initData gives it a fixed label based on its id.
        /// </summary>
        private void treeView1_BeforeLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
        {
            TreeNode tn = e.Node;
            string nodeId = tn.Name;
            if (tn.Level == 1 && nodeId.Equals("0"))
            {
                e.CancelEdit = true;
            }
        }


		/// <summary>
		/// Lets a label edit change both the id and the name. The typed text must be "id-name" with
		/// an integer before the first '-'. For example, "15-Soup" on node 12 gives newId "15" and
		/// newName "Soup"; after checking that 15 is free, the row and the child rows that point to
		/// it move from 12 to 15.
		/// </summary>
		private void treeView1_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
		{
			TreeNode tn=e.Node;
			string oldID=tn.Name;
			// A null Label means the edit ended without a change.
			if (e.Label == null)
			{
				return;
			}
			if (e.Label.Length <= 0)
			{//cancel
				e.CancelEdit = true;
				return;
			}
			string newId;
			try
			{
				// IndexOf <= 0 rejects text with no '-' and text starting with one, such as
				// "-Soup". The edit is reopened so the user can try again.
				if (e.Label.IndexOf("-") <= 0)
				{
					MessageBox.Show(Resources.str_note_wrong_idname, Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					e.CancelEdit = true;
					e.Node.BeginEdit();
					return;
				}
				newId = e.Label.Substring(0, e.Label.IndexOf("-"));
				// The converted value is discarded; only the exception matters. For example,
				// "A1-Soup" is rejected.
				Convert.ToInt32(newId);
			}
			catch (Exception)
			{
				MessageBox.Show(Resources.str_note_wrong_idname, Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				e.CancelEdit = true;
				e.Node.BeginEdit();
				return;
			}
			if (e.Label == tn.Text)
			{
				return;
			}
			string newName = e.Label.Substring(e.Label.IndexOf("-") + 1);
			// Names are cut to 30 characters.
			if (newName.Length > 30)
			{
				newName = newName.Substring(0, 30);
			}
			// Only an id change needs the uniqueness check, which runs against the table for
			// curNode's level.
			if (oldID != newId)
			{
				DataTable dt = new DataTable();
				string str = "select * from ";
				if (curNode.Level == 0)
					str += "item_main_group where main_group_id=";
				else if (curNode.Level == 1)
					str += "menu_pages where page_id=";
				else if (curNode.Level == 2)
					str += "menu_item where menu_item_id=";
				str += newId;

				dt = DbHelper.getTableFromSql(str);
				if (dt.Rows.Count > 0)
				{//已存在~
					MessageBox.Show(Resources.str_id_exist, Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					e.CancelEdit = true;
					e.Node.BeginEdit();
					return;
				}

			}
			string sql;
			// For groups, both id and name are written and pages follow the new group_id. For
			// pages, only the ids change (page_id and the items' slu_id), and the name is not
			// stored. For items, id and name are written and condiment_membership follows the new
			// id.
			if (curNode.Level == 0)
			{
				sql = "update item_main_group set main_group_id=" + newId;
				sql += ",main_group_name= '" + DbHelper.DbFormatStr(newName);
				sql += "' where main_group_id=" + oldID;
				DbHelper.ExecuteSQL(sql);

				sql = "update menu_pages set group_id=" + newId;
				sql += " where group_id=" + oldID;
				DbHelper.ExecuteSQL(sql);
			}
			else if (curNode.Level == 1)
			{
				sql = "update menu_pages set page_id=" + newId;
				sql += " where page_id=" + oldID;
				DbHelper.ExecuteSQL(sql);

				sql = "update menu_item set slu_id=" + newId;
				sql += " where slu_id=" + oldID;
				DbHelper.ExecuteSQL(sql);
			}
			else if (curNode.Level == 2)
			{
				sql = "update menu_item set menu_item_id=" + newId;
				sql += ",menu_item_name= '" + DbHelper.DbFormatStr(newName);
				sql += "' where menu_item_id=" + oldID;
				DbHelper.ExecuteSQL(sql);

				sql = "update condiment_membership set menu_item_id=" + newId;
				sql += " where menu_item_id=" + oldID;
				DbHelper.ExecuteSQL(sql);
			}
			tn.Name = newId;
			// curNode.Name equals newId only when tn is curNode, which the level lookup above
			// already assumes.
			tn.Text = curNode.Name + "-" + newName;
			// Setting these boxes raises their TextChanged handlers, so isChange is set and, for
			// an item, textBox_nlu is regenerated from the new name.
			this.textBox_id.Text = newId;
			this.textBox_name.Text = newName;
			treeView1.SelectedNode = tn;
			curNode = tn;

			// The text built above stays; the raw label would replace it.
			e.CancelEdit = true;
			e.Node.EndEdit(false);
			label_fullpath.Text = curNode.FullPath;

		}
        /// <summary>
        /// For items, every change of the name box replaces textBox_nlu with
        /// ChineseSpell.GetChineseSpell of the name, including changes made by code. It reads
        /// curNode.Level, so curNode must be set when the name box changes.
        /// </summary>
        private void textBox_name_TextChanged(object sender, System.EventArgs e)
        {
            if (curNode.Level == 2)
            {
                textBox_nlu.Text = ChineseSpell.GetChineseSpell(textBox_name.Text);				
            }
        }

        /// <summary>
        /// A double-click starts label editing only on a node that is not expanded when the event
        /// arrives.
        /// </summary>
        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (!e.Node.IsExpanded)
            {
                e.Node.BeginEdit();
            }
        }

        /// <summary>
        /// Lets the user pick an item picture. The hint label9, which sits on the picture, is wired
        /// to this handler too.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            string old = this.pictureBox2.ImageLocation;
            openFileDialog.InitialDirectory = Directory.GetCurrentDirectory() + "\\file\\image";
            openFileDialog.Filter = Resources.str_filter_file;
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    FileInfo fi = new FileInfo(openFileDialog.FileName);
                    // 1048576 bytes is 1024 × 1024, so files over 1 MiB are refused before
                    // loading.
                    if (fi.Length > 1048576)
                    {
                        MessageBox.Show(Resources.str_sizetol, Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    // ImageLocation now holds the chosen full path. saveToTable keeps only its
                    // file name; a file that cannot be loaded leaves the item's picture as it was.
                    this.pictureBox2.Load(openFileDialog.FileName);
                    label9.Hide();
                }
                catch (System.Exception)
                {
                    // On failure, the previous location is restored.
                    this.pictureBox2.ImageLocation = old;
                    label9.Show();
                }
            }			
            
        }

        /// <summary>
        /// Finds the next item (level 2 node) whose Text contains str. It searches in tree order
        /// after tn, wraps to the top and stops at tn, so tn itself is never returned. Only item
        /// texts are searched, and string.Contains matches case-sensitively. Any exception ends the
        /// search with null.
        /// </summary>
        private TreeNode query_1(TreeNode tn, string str)
        {
            try
            {

                if (treeView1.Nodes.Count == 0)
                    return null;
                if (str.Length == 0)
                    return null;
                if (tn == null)
                    return null;

                int oldItems, oldCourses, oldSlus;
                oldItems = oldCourses = oldSlus = 0;

                // The start position is recorded as indexes: oldSlus for the group, oldCourses for
                // the page and oldItems for the item.
                if (tn.Level == 0)
                {
                    oldSlus = treeView1.Nodes.IndexOf(tn);

                }
                else if (tn.Level == 1)
                {
                    oldSlus = treeView1.Nodes.IndexOf(tn.Parent);
                    oldCourses = treeView1.Nodes[oldSlus].Nodes.IndexOf(tn);
                }
                else
                {
                    oldSlus = treeView1.Nodes.IndexOf(tn.Parent.Parent);
                    oldCourses = treeView1.Nodes[oldSlus].Nodes.IndexOf(tn.Parent);
                    oldItems = treeView1.Nodes[oldSlus].Nodes[oldCourses].Nodes.IndexOf(tn);
                }

                int startCourses = oldCourses;
                // The first pass begins after tn when tn is an item; otherwise it begins at the
                // first item of tn's page or group. For example, tn at group 1, page 0, item 3
                // starts at item 4 of that page; later pages and groups start at their first
                // items.
                int startItems = tn.Level == 2 ? oldItems + 1 : 0;
                for (int i = oldSlus; i < treeView1.Nodes.Count; i++)
                {
                    for (int j = startCourses; j < treeView1.Nodes[i].Nodes.Count; j++)
                    {
                        for (int k = startItems; k < treeView1.Nodes[i].Nodes[j].Nodes.Count; k++)
                        {
                            if (treeView1.Nodes[i].Nodes[j].Nodes[k].Text.Contains(str))
                            {
                                return treeView1.Nodes[i].Nodes[j].Nodes[k];
                            }

                        }
                        startItems = 0;
                    }
                    startCourses = 0;
                }

                //从头再来
                int stopSlus, stopCourses, stopItems;
                stopSlus = oldSlus;
                stopCourses = oldCourses;
                stopItems = oldItems;
                // The second pass wraps to group 0 and ends just before the start. Continuing the
                // example, it covers all of group 0 and items 0 to 2 of group 1, page 0.
                for (int i = 0; i <= stopSlus; i++)
                {
                    int endCourses, endItems;
                    //第一组
                    if (i == stopSlus)
                    {
                        endCourses = stopCourses;
                    }
                    else
                    {
                        endCourses = treeView1.Nodes[i].Nodes.Count - 1;
                    }
                    for (int j = 0; j <= endCourses; j++)
                    {
                        //第二组
                        if (i == stopSlus && j == stopCourses)
                        {
                            endItems = stopItems;
                        }
                        else
                        {
                            endItems = treeView1.Nodes[i].Nodes[j].Nodes.Count;
                        }
                        for (int k = 0; k < endItems; k++)
                        {
                            if (treeView1.Nodes[i].Nodes[j].Nodes[k].Text.Contains(str))
                            {
                                return treeView1.Nodes[i].Nodes[j].Nodes[k];
                            }
                        }

                    }
                }
            }
            catch (Exception)
            { 
            
            }
            return null;
        }

        //递归---从上到下迭代，有重复——递归有深度限制——算法复杂度较高
        private TreeNode query(TreeNode tn, string str)
        {
            if (tn == null)
            {
                return null;
            }

            if (tn.Level == 2)
            {

                if (tn.NextNode != null)
                {
                    if (tn.NextNode.Text.Contains(str))
                    {
                        return tn.NextNode;
                    }
                    else
                        return query(tn.NextNode, str);

                }
                else
                {
                    return query(tn.Parent, str);
                }

            }
            else if (tn.Level == 1)
            {
                if (tn.NextNode != null && tn.NextNode.Nodes.Count > 0)
                {
                    if (tn.NextNode.Nodes[0].Text.Contains(str))
                    {
                        return tn.NextNode.Nodes[0];
                    }
                    else 
                        return query(tn.NextNode.Nodes[0], str);
                }
                else
                {
                    if (tn.NextNode != null)
                    {
                        return query(tn.NextNode, str);
                    }
                    else
                    {
                        return query(tn.Parent, str);
                    }

                }

            }
            else
            {
                if (tn.NextNode != null && tn.NextNode.Nodes.Count > 0)
                {
                    if (tn.NextNode.Nodes[0].Nodes.Count > 0)
                    {
                        if (tn.NextNode.Nodes[0].Nodes[0].Text.Contains(str))
                        {
                            return tn.NextNode.Nodes[0].Nodes[0];
                        }

                        return query(tn.NextNode.Nodes[0].Nodes[0], str);
                    }
                    else
                    {
                        return query(tn.NextNode.Nodes[0], str);
                    }
                }
                else
                {
                    if (tn.NextNode != null)
                    {
                        return query(tn.NextNode, str);
                    }
                    else
                    {
                        return null;
                    }

                }
            }

        }

        /// <summary>
        /// Blank or whitespace-only text does nothing, but the untrimmed text is what gets
        /// searched. A hit is selected, which first saves the current node through
        /// treeView1_AfterSelect.
        /// </summary>
        private void button_query_Click(object sender, EventArgs e)
        {
            string qstr = textBox_query.Text;
            if (qstr.Trim().Length <= 0)
                return;
            TreeNode fitTN = query_1(treeView1.SelectedNode, qstr);
            if (fitTN != null)
                treeView1.SelectedNode = fitTN;
        }

        /// <summary>
        /// F2 starts label editing on curNode.
        /// </summary>
        private void itemManage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData.Equals(Keys.F2))
            {
                if (curNode != null)
                {
                    curNode.BeginEdit();
                }
            }
        }

        /// <summary>
        /// Swaps the button background on hover and restores it on leave.
        /// </summary>
        private void button_query_MouseEnter(object sender, EventArgs e)
        {
            button_query.BackgroundImage = global::SytaTor.Properties.Resources.query_in;
        }

        private void button_query_MouseLeave(object sender, EventArgs e)
        {
            button_query.BackgroundImage = global::SytaTor.Properties.Resources.query;
        }

        /// <summary>
        /// Used on the description box: once it holds more than 5 lines, a typed Enter is ignored.
        /// At 5 lines Enter still adds a sixth; at 6 it is blocked. Pasted text is not checked.
        /// </summary>
        private void textBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((((TextBox)sender).Lines.Length > 5) && e.KeyChar == '\r')
                e.Handled = true;
            else
                e.Handled = false;


        }

        /// <summary>
        /// Used on the price boxes and the display-order box; only digits, backspace and '.' get
        /// through. A '.' is refused in an empty box, and also when the text would stop parsing as
        /// a float with '.' added although the current text parses: "12" accepts it, "1.5" does
        /// not. The check always appends '.' at the end, whatever the caret position, and
        /// float.TryParse follows the current culture.
        /// </summary>
        private void num_textBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            TextBox tb = (TextBox)sender;
            if (!((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '\b' || e.KeyChar == '.'))
                e.Handled = true;

            if (e.KeyChar == '.')
            {
                if (tb.Text.Length <= 0)
                    e.Handled = true;
                else
                {
                    bool oldParsed, newParsed;
                    float oldValue, newValue;
                    oldParsed = newParsed = false;
                    oldParsed = float.TryParse(tb.Text, out oldValue);
                    newParsed = float.TryParse(tb.Text + e.KeyChar.ToString(), out newValue);
                    if (!newParsed)
                    {
                        if (oldParsed)
                            e.Handled = true;
                        else
                            e.Handled = false;
                    }
                    return;
                }
            }

        }



        /// <summary>
        /// Rebuilds the Move submenu from the database each time it is called. There is one entry
        /// per group, and under it one entry per page, named by page_id and wired to MoveSlu.
        /// Groups without pages still appear, with no subentries.
        /// </summary>
        private void ChangePage()
        {
            string str = "select main_group_id,main_group_name from item_main_group order by main_group_id";
            DataTable mainGroups = DbHelper.getTableFromSql(str);
            this.ToolStripMenuItem_move.DropDownItems.Clear();
            if (mainGroups != null && mainGroups.Rows.Count > 0)
            {
                for (int i = 0; i < mainGroups.Rows.Count; i++)
                {
                    ToolStripMenuItem tnMainGroup = new ToolStripMenuItem();
                    tnMainGroup.Name = mainGroups.Rows[i]["main_group_id"].ToString();
                    tnMainGroup.Text = mainGroups.Rows[i]["main_group_id"].ToString() + "-" + mainGroups.Rows[i]["main_group_name"].ToString();

                    str = "select page_id from menu_pages where group_id=" + tnMainGroup.Name;
                    str += " order by page_id";
                    DataTable Slus = DbHelper.getTableFromSql(str);
                    if (Slus != null && Slus.Rows.Count > 0)
                    {
                        for (int j = 0; j < Slus.Rows.Count; j++)
                        {
                            ToolStripMenuItem slu = new ToolStripMenuItem();
                            slu.Name = Slus.Rows[j]["page_id"].ToString();
                            slu.Text = Slus.Rows[j]["page_id"].ToString() + "-" + Resources.str_page;
                            slu.Click += new EventHandler(MoveSlu);
                            tnMainGroup.DropDownItems.Add(slu);
                        }
                    }
                    this.ToolStripMenuItem_move.DropDownItems.Add(tnMainGroup);
                }
            }
            return;
        }


        /// <summary>
        /// Moves the selected items to the page chosen in the submenu, whose Name is the target
        /// page_id. It does nothing unless curNode is an item, or when the target is curNode's own
        /// page. The target page node is found by Name across all groups, and the first match wins.
        /// </summary>
        private void MoveSlu(object sender, EventArgs e)
        {
            if (curNode == null || curNode.Level != 2)
                return;
            ToolStripMenuItem tsi = (ToolStripMenuItem)sender;
            string newPageId = tsi.Name;
            TreeNode oldPage = new TreeNode();
            TreeNode newPage = null;
            oldPage = curNode.Parent;
            if (oldPage.Name == newPageId)
            {//same group
                return;
            }
            for (int i = 0; i < this.treeView1.Nodes.Count && newPage == null; i++)
            {
                for (int j = 0; j < this.treeView1.Nodes[i].Nodes.Count; j++)
                {
                    if (this.treeView1.Nodes[i].Nodes[j].Name == newPageId)
                    {
                        newPage = this.treeView1.Nodes[i].Nodes[j];
                        break;
                    }
                }
            }
            // Every selected node is removed from curNode's page (oldPage), so all selected
            // items are expected to sit on that same page.
            TreeNode[] tns = this.treeView1.SelectedNodes;
            for (int i = 0; i < tns.Length; i++)
            {
                this.curNode = tns[i];
                this.treeView1.ShowSelectionState(curNode, false);
                        

                // A clone is added rather than the node itself, because a node already in a
                // collection cannot be added to another one; the original is removed afterwards.
                TreeNode tnn = (TreeNode)curNode.Clone();
                TreeNode nOld = curNode;
                newPage.Nodes.Add(tnn);
                // curNode is left null after the loop, so the next selection in
                // treeView1_AfterSelect skips the save step and only loads the new node.
                curNode = null;
                oldPage.Nodes.Remove(nOld);
                // Call SaveMovedNode only after the clone has been added under newPage. A detached clone has
                // Level 0, and SaveMovedNode builds a statement only for levels 1 and 2.
                SaveMovedNode(tnn, newPage);

            }
            this.treeView1.ClearPreviousSelection();
        }


        private void ToolStripMenuItem_move_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// The Move entry is shown only when curNode is an item. Its submenu is rebuilt on every
        /// opening, so it includes pages added since the last time.
        /// </summary>
        private void contextMenuOfTv_Opening(object sender, CancelEventArgs e)
        {
            this.ToolStripMenuItem_move.Visible = false;
            if (curNode == null || curNode.Level != 2)
                return;
            this.ToolStripMenuItem_move.Visible = true;
            ChangePage();
        }

        /// <summary>
        /// Places the hint label inside the picture box, centered. At designer sizes (a 226×196 box
        /// and a 221×88 label) the offset is ((226−221)/2, (196−88)/2) = (2, 54). Reparenting makes
        /// the location relative to the picture box and lets the transparent background show the
        /// picture behind the text.
        /// </summary>
        private void itemManage_Load(object sender, EventArgs e)
        {
            Point tmpP = new Point(10, 10);
            tmpP.X = (pictureBox2.Width - label9.Width) / 2;
            tmpP.Y = (pictureBox2.Height - label9.Height) / 2;
            this.label9.Parent = this.pictureBox2;
            this.label9.Location = tmpP;
            this.label9.BackColor = Color.Transparent;
        }

        
    }
}
