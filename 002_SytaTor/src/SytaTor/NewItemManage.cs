/*
 * Edits the menu layout held in the item_main_group and menu_pages tables as a two-level tree. The
 * top level holds the groups read from item_main_group plus a fixed system group named "-1", and
 * each group's children are its pages. curNode is the state the handlers share: selecting another
 * node first saves curNode through saveToTable and then loads the new node. For a page node, that
 * load puts the page editor control matching its page style into panel1. Context menu items and
 * buttons add, delete, rename and move nodes, writing each change to the database and then
 * mirroring it in the tree. Handlers that remove a node set curNode to null first, so the next
 * selection change does not save a node whose rows are already gone.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PadManager;

namespace SytaTor
{
    public class NewItemManage : System.Windows.Forms.Form
    {
        /// <summary>
        /// Multi-select tree: the delete and move handlers loop over every entry of its
        /// SelectedNodes array instead of using SelectedNode alone.
        /// </summary>
        private MyTreeView treeView1;
        private System.Windows.Forms.Button button_close;
        private System.Windows.Forms.Button button_save;
        private System.Windows.Forms.Label label_name;
        private System.Windows.Forms.Label label_id;
        private System.Windows.Forms.TextBox textBox_name;
        private System.Windows.Forms.TextBox textBox_id;
        private System.Windows.Forms.GroupBox groupBox_page;
        private System.Windows.Forms.TextBox textBox_remark;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox_pagestyle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ContextMenuStrip contextMenuOfTv;
        private System.Windows.Forms.ToolStripMenuItem miNewNode;
        private System.Windows.Forms.ToolStripMenuItem miNewMainMenu;
        private System.Windows.Forms.ToolStripMenuItem miDeleteNode;
        private System.Windows.Forms.ToolStripSeparator Misep1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_move;
        private System.Windows.Forms.ToolStripMenuItem miExpandAll;
        private System.Windows.Forms.ToolStripMenuItem miCollaspeAll;
        private System.Windows.Forms.Button button_del;
        private System.Windows.Forms.Button button_addgroup;
        private System.Windows.Forms.Button button_addpage;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.Button button_help;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Node whose edits the form is showing and will save next. It starts as a detached
        /// TreeNode whose Name is empty, so the first saveToTable call (from the first AfterSelect)
        /// returns 0 at once and writes nothing.
        /// </summary>
        TreeNode curNode = new TreeNode();
        /// <summary>
        /// One editor per page style, created once and reused. initItem sizes each one to panel1,
        /// and ChangePageStyle and ChangeSysPage swap the right one into the panel. gPagePic also
        /// serves system pages "1" and "2", and gPageItemOrder serves system pages "3" and "4".
        /// </summary>
        Page1 gPage1 = new Page1();
        Page2 gPage2 = new Page2();
        Page4 gPage4 = new Page4();
        Page9 gPage9 = new Page9();
        Page16 gPage16 = new Page16();
        PagePic gPagePic = new PagePic();
        ItemOrder gPageItemOrder = new ItemOrder();
        PageSoldout gPageSoldout = new PageSoldout();

        /// <summary>
        /// components owns the tree's context menu, which is built with this.components in
        /// InitializeComponent, so disposing it also releases that menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their events. button_del, button_addgroup and
        /// button_addpage share the handlers of the delete, new-group and new-page menu items.
        /// initItem and reBuildForm later override the save and close buttons, the tree's bounds
        /// and most texts.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.button_close = new System.Windows.Forms.Button();
            this.button_save = new System.Windows.Forms.Button();
            this.label_name = new System.Windows.Forms.Label();
            this.label_id = new System.Windows.Forms.Label();
            this.textBox_name = new System.Windows.Forms.TextBox();
            this.textBox_id = new System.Windows.Forms.TextBox();
            this.groupBox_page = new System.Windows.Forms.GroupBox();
            this.comboBox_pagestyle = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_remark = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.contextMenuOfTv = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miNewNode = new System.Windows.Forms.ToolStripMenuItem();
            this.miNewMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.miDeleteNode = new System.Windows.Forms.ToolStripMenuItem();
            this.Misep1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_move = new System.Windows.Forms.ToolStripMenuItem();
            this.miExpandAll = new System.Windows.Forms.ToolStripMenuItem();
            this.miCollaspeAll = new System.Windows.Forms.ToolStripMenuItem();
            this.button_del = new System.Windows.Forms.Button();
            this.button_addgroup = new System.Windows.Forms.Button();
            this.button_addpage = new System.Windows.Forms.Button();
            this.treeView1 = new MyTreeView();
            this.button_help = new System.Windows.Forms.Button();
            this.groupBox_page.SuspendLayout();
            this.contextMenuOfTv.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_close
            // 
            this.button_close.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_close.Location = new System.Drawing.Point(866, 59);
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
            this.button_save.Location = new System.Drawing.Point(866, 18);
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
            this.label_name.BackColor = System.Drawing.Color.Transparent;
            this.label_name.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_name.Location = new System.Drawing.Point(558, 36);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(36, 15);
            this.label_name.TabIndex = 9;
            this.label_name.Text = "名称:";
            // 
            // label_id
            // 
            this.label_id.AutoSize = true;
            this.label_id.BackColor = System.Drawing.Color.Transparent;
            this.label_id.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_id.Location = new System.Drawing.Point(342, 38);
            this.label_id.Name = "label_id";
            this.label_id.Size = new System.Drawing.Size(21, 15);
            this.label_id.TabIndex = 10;
            this.label_id.Text = "ID:";
            // 
            // textBox_name
            // 
            this.textBox_name.Location = new System.Drawing.Point(641, 33);
            this.textBox_name.MaxLength = 50;
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new System.Drawing.Size(192, 23);
            this.textBox_name.TabIndex = 8;
            // 
            // textBox_id
            // 
            this.textBox_id.Location = new System.Drawing.Point(382, 35);
            this.textBox_id.Name = "textBox_id";
            this.textBox_id.ReadOnly = true;
            this.textBox_id.Size = new System.Drawing.Size(137, 23);
            this.textBox_id.TabIndex = 7;
            // 
            // groupBox_page
            // 
            this.groupBox_page.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_page.Controls.Add(this.comboBox_pagestyle);
            this.groupBox_page.Controls.Add(this.label1);
            this.groupBox_page.Location = new System.Drawing.Point(319, 101);
            this.groupBox_page.Name = "groupBox_page";
            this.groupBox_page.Size = new System.Drawing.Size(531, 63);
            this.groupBox_page.TabIndex = 14;
            this.groupBox_page.TabStop = false;
            this.groupBox_page.Text = "页面信息";
            // 
            // comboBox_pagestyle
            // 
            this.comboBox_pagestyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_pagestyle.FormattingEnabled = true;
            this.comboBox_pagestyle.Location = new System.Drawing.Point(81, 26);
            this.comboBox_pagestyle.Name = "comboBox_pagestyle";
            this.comboBox_pagestyle.Size = new System.Drawing.Size(185, 25);
            this.comboBox_pagestyle.TabIndex = 1;
            this.comboBox_pagestyle.SelectedIndexChanged += new System.EventHandler(this.comboBox_pagestyle_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "页面风格：";
            // 
            // textBox_remark
            // 
            this.textBox_remark.Location = new System.Drawing.Point(400, 77);
            this.textBox_remark.MaxLength = 100;
            this.textBox_remark.Name = "textBox_remark";
            this.textBox_remark.Size = new System.Drawing.Size(433, 23);
            this.textBox_remark.TabIndex = 3;
            this.textBox_remark.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(326, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "备注：";
            this.label2.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(319, 191);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(661, 505);
            this.panel1.TabIndex = 15;
            // 
            // contextMenuOfTv
            // 
            this.contextMenuOfTv.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miNewNode,
            this.miNewMainMenu,
            this.miDeleteNode,
            this.Misep1,
            this.toolStripMenuItem1,
            this.ToolStripMenuItem_move,
            this.miExpandAll,
            this.miCollaspeAll});
            this.contextMenuOfTv.Name = "contextMenuOfTv";
            this.contextMenuOfTv.Size = new System.Drawing.Size(161, 164);
            this.contextMenuOfTv.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuOfTv_Opening);
            // 
            // miNewNode
            // 
            this.miNewNode.Name = "miNewNode";
            this.miNewNode.Size = new System.Drawing.Size(160, 22);
            this.miNewNode.Text = "添加新节点(&N)";
            this.miNewNode.Click += new System.EventHandler(this.miNewNode_Click);
            // 
            // miNewMainMenu
            // 
            this.miNewMainMenu.Name = "miNewMainMenu";
            this.miNewMainMenu.Size = new System.Drawing.Size(160, 22);
            this.miNewMainMenu.Text = "添加一级菜单";
            this.miNewMainMenu.Click += new System.EventHandler(this.miNewMainMenu_Click);
            // 
            // miDeleteNode
            // 
            this.miDeleteNode.Name = "miDeleteNode";
            this.miDeleteNode.Size = new System.Drawing.Size(160, 22);
            this.miDeleteNode.Text = "删除节点(&D)";
            this.miDeleteNode.Click += new System.EventHandler(this.miDeleteNode_Click);
            // 
            // Misep1
            // 
            this.Misep1.Name = "Misep1";
            this.Misep1.Size = new System.Drawing.Size(157, 6);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItem1.Text = "重命名";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // ToolStripMenuItem_move
            // 
            this.ToolStripMenuItem_move.Name = "ToolStripMenuItem_move";
            this.ToolStripMenuItem_move.Size = new System.Drawing.Size(160, 22);
            this.ToolStripMenuItem_move.Text = "移动到";
            // 
            // miExpandAll
            // 
            this.miExpandAll.Name = "miExpandAll";
            this.miExpandAll.Size = new System.Drawing.Size(160, 22);
            this.miExpandAll.Text = "展开所有节点(&E)";
            this.miExpandAll.Click += new System.EventHandler(this.miExpandAll_Click);
            // 
            // miCollaspeAll
            // 
            this.miCollaspeAll.Name = "miCollaspeAll";
            this.miCollaspeAll.Size = new System.Drawing.Size(160, 22);
            this.miCollaspeAll.Text = "收起所有节点(&C)";
            this.miCollaspeAll.Click += new System.EventHandler(this.miCollaspeAll_Click);
            // 
            // button_del
            // 
            this.button_del.BackColor = System.Drawing.Color.Transparent;
            this.button_del.BackgroundImage = SytaTor.Properties.Resources.item_delete_2;
            this.button_del.FlatAppearance.BorderSize = 0;
            this.button_del.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_del.Location = new System.Drawing.Point(212, 660);
            this.button_del.Name = "button_del";
            this.button_del.Size = new System.Drawing.Size(94, 32);
            this.button_del.TabIndex = 51;
            this.button_del.Text = "  删除";
            this.button_del.UseVisualStyleBackColor = false;
            this.button_del.Click += new System.EventHandler(this.miDeleteNode_Click);
            // 
            // button_addgroup
            // 
            this.button_addgroup.BackColor = System.Drawing.Color.Transparent;
            this.button_addgroup.BackgroundImage = SytaTor.Properties.Resources.item_add;
            this.button_addgroup.FlatAppearance.BorderSize = 0;
            this.button_addgroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_addgroup.Location = new System.Drawing.Point(5, 660);
            this.button_addgroup.Name = "button_addgroup";
            this.button_addgroup.Size = new System.Drawing.Size(94, 32);
            this.button_addgroup.TabIndex = 50;
            this.button_addgroup.Text = "      新增分类";
            this.button_addgroup.UseVisualStyleBackColor = false;
            this.button_addgroup.Click += new System.EventHandler(this.miNewMainMenu_Click);
            // 
            // button_addpage
            // 
            this.button_addpage.BackColor = System.Drawing.Color.Transparent;
            this.button_addpage.BackgroundImage = SytaTor.Properties.Resources.item_add;
            this.button_addpage.FlatAppearance.BorderSize = 0;
            this.button_addpage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_addpage.Location = new System.Drawing.Point(105, 660);
            this.button_addpage.Name = "button_addpage";
            this.button_addpage.Size = new System.Drawing.Size(94, 32);
            this.button_addpage.TabIndex = 50;
            this.button_addpage.Text = "       新增页";
            this.button_addpage.UseVisualStyleBackColor = false;
            this.button_addpage.Click += new System.EventHandler(this.miNewNode_Click);
            // 
            // treeView1
            // 
            this.treeView1.ContextMenuStrip = this.contextMenuOfTv;
            this.treeView1.HideSelection = false;
            this.treeView1.LabelEdit = true;
            this.treeView1.Location = new System.Drawing.Point(29, 77);
            this.treeView1.MultiSelect = false;
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedNodes = new System.Windows.Forms.TreeNode[0];
            this.treeView1.Size = new System.Drawing.Size(229, 359);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_AfterLabelEdit);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_BeforeLabelEdit);
            // 
            // button_help
            // 
            this.button_help.BackColor = System.Drawing.Color.Transparent;
            this.button_help.BackgroundImage = SytaTor.Properties.Resources.common_help;
            this.button_help.FlatAppearance.BorderSize = 0;
            this.button_help.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_help.Location = new System.Drawing.Point(875, 114);
            this.button_help.Name = "button_help";
            this.button_help.Size = new System.Drawing.Size(95, 32);
            this.button_help.TabIndex = 52;
            this.button_help.UseVisualStyleBackColor = false;
            this.button_help.MouseLeave += new System.EventHandler(this.button_help_MouseLeave);
            this.button_help.Click += new System.EventHandler(this.button_help_Click);
            this.button_help.MouseEnter += new System.EventHandler(this.button_help_MouseEnter);
            // 
            // NewItemManage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(992, 734);
            this.Controls.Add(this.textBox_remark);
            this.Controls.Add(this.button_help);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button_del);
            this.Controls.Add(this.button_addpage);
            this.Controls.Add(this.button_addgroup);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox_page);
            this.Controls.Add(this.textBox_name);
            this.Controls.Add(this.label_id);
            this.Controls.Add(this.label_name);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.textBox_id);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.button_save);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "NewItemManage";
            this.Text = "NewItemManage";
            this.groupBox_page.ResumeLayout(false);
            this.groupBox_page.PerformLayout();
            this.contextMenuOfTv.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
       
        /// <summary>
        /// The order of the steps matters. InitializeComponent must create the controls first.
        /// initItem must run before initData, because initData sets
        /// comboBox_pagestyle.SelectedIndex and that only works once initItem has bound the style
        /// list.
        /// </summary>
        public NewItemManage()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            common.InitShowHelp(button_help);

            this.Icon = SytaTor.Properties.Resources.server_listen;

            // The form paints itself through an off-screen buffer, which suits the full-size
            // background image set in initItem. Opaque is turned off so the background is still
            // drawn, and UpdateStyles applies the flags.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.Opaque, false);
            this.UpdateStyles();

            initItem();
            initData();

            // These menu texts replace the designer defaults with resource strings once the tree
            // and its data are in place.
            miNewNode.Text = SytaTor.Properties.Resources.str_insert_node;
            miNewMainMenu.Text = SytaTor.Properties.Resources.str_insert_main_menu;
            miDeleteNode.Text = SytaTor.Properties.Resources.str_del_node;
            miExpandAll.Text = SytaTor.Properties.Resources.str_expand_node;
            miCollaspeAll.Text = SytaTor.Properties.Resources.str_coll_node;
            ToolStripMenuItem_move.Text = SytaTor.Properties.Resources.str_move;
        }

        /// <summary>
        /// 初始化各页面控件的大小、按钮外观、多语文字和页面风格列表
        /// </summary>
        private void initItem()
        {
                // Every editor gets panel1's exact size, so whichever one is added to panel1 fills
                // it.
                gPage1.Width = panel1.Width;
                gPage1.Height = panel1.Height;
                gPage2.Width = panel1.Width;
                gPage2.Height = panel1.Height;
                gPage4.Width = panel1.Width;
                gPage4.Height = panel1.Height;
                gPage9.Width = panel1.Width;
                gPage9.Height = panel1.Height;
                gPage16.Width = panel1.Width;
                gPage16.Height = panel1.Height;
                gPagePic.Width = panel1.Width;
                gPagePic.Height = panel1.Height;
                gPageSoldout.Width = panel1.Width;
                gPageSoldout.Height = panel1.Height;
                gPageItemOrder.Width = panel1.Width;
                gPageItemOrder.Height = panel1.Height;
            // The form takes its size from the background image, with 30 pixels added to the
            // image's height.
            this.BackgroundImage = SytaTor.Properties.Resources.common_bkg;
            this.Width = SytaTor.Properties.Resources.common_bkg.Width;
            this.Height = SytaTor.Properties.Resources.common_bkg.Height+30;

            treeView1.ForeColor = Color.FromArgb(255,255,255);
            treeView1.BackColor = Color.FromArgb(10, 34, 60);

            button_help.Text = SytaTor.Properties.Resources.str_help;

            // The save and close buttons are moved and sized to their images. Their texts are
            // cleared so that only the image shows, and the hover handlers in common swap that
            // image.
            button_save.Left = 870;
            button_save.Top = 45;
            button_save.Width = SytaTor.Properties.Resources.save.Width;
            button_save.Height = SytaTor.Properties.Resources.save.Height;
            button_save.BackgroundImage = SytaTor.Properties.Resources.save;
            button_save.MouseLeave += new EventHandler(common.common_save_MouseLeave);
            button_save.MouseEnter += new EventHandler(common.common_save_MouseEnter);
            button_save.Text = "";

            button_close.Left = 930;
            button_close.Top = 45;
            button_close.Width = SytaTor.Properties.Resources.common_close.Width;
            button_close.Height = SytaTor.Properties.Resources.common_close.Height;
            button_close.BackgroundImage = SytaTor.Properties.Resources.common_close;
            button_close.MouseLeave += new EventHandler(common.common_close_MouseLeave);
            button_close.MouseEnter += new EventHandler(common.common_close_MouseEnter);
            button_close.Text = "";

            treeView1.PathSeparator = "  ->  ";
            // This runs after the form size is set from the background image, so CenterToScreen
            // centers the final size.
            reBuildForm();

            //多语
            this.Text = SytaTor.Properties.Resources.im_title;
            label1.Text = SytaTor.Properties.Resources.im_pagestyle;
            label2.Text = SytaTor.Properties.Resources.im_remark;
            label_id.Text = SytaTor.Properties.Resources.im_label_id;
            label_name.Text = SytaTor.Properties.Resources.im_label_name;
            groupBox_page.Text = SytaTor.Properties.Resources.im_pageinfo;
            button_del.Text = SytaTor.Properties.Resources.im_delete;

            button_addgroup.Text = SytaTor.Properties.Resources.newitem_btn_addgroup;
            button_addpage.Text = SytaTor.Properties.Resources.newitem_btn_addpage;
            toolStripMenuItem1.Text = SytaTor.Properties.Resources.newitem_rename;
            // Style list: the Id column holds the page_style code and the row order is only the
            // display order. For example, row 2 shows the 4-item style with Id 4, and row 3 shows
            // the 9-item style with Id 3. These Ids are the same codes that GetPageShow,
            // ChangePageStyle and saveToTable compare against.
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("Id", typeof(int)));
            dt.Columns.Add(new DataColumn("Name", typeof(String)));

            dt.Rows.Add(dt.NewRow());
            dt.Rows.Add(dt.NewRow());
            dt.Rows.Add(dt.NewRow());
            dt.Rows.Add(dt.NewRow());
            dt.Rows.Add(dt.NewRow());
            dt.Rows.Add(dt.NewRow());
            dt.Rows.Add(dt.NewRow());

            dt.Rows[0][0] = 0;
            dt.Rows[0][1] = SytaTor.Properties.Resources.str_1ppage;
            dt.Rows[1][0] = 1;
            dt.Rows[1][1] = SytaTor.Properties.Resources.str_2ppage;
            dt.Rows[2][0] = 4;
            dt.Rows[2][1] = SytaTor.Properties.Resources.str_4ppage;
            dt.Rows[3][0] = 3;
            dt.Rows[3][1] = SytaTor.Properties.Resources.str_9ppage;
            dt.Rows[4][0] = 7;
            dt.Rows[4][1] = SytaTor.Properties.Resources.str_16ppage;
            dt.Rows[5][0] = 8;
            dt.Rows[5][1] = SytaTor.Properties.Resources.str_picture;
            dt.Rows[6][0] = 6;
            dt.Rows[6][1] = SytaTor.Properties.Resources.str_board;

            // Once bound, SelectedValue yields the row's int Id. The handlers compare its
            // ToString() with code strings such as "7".
            comboBox_pagestyle.DataSource = dt;
            comboBox_pagestyle.DisplayMember = "Name";
            comboBox_pagestyle.ValueMember = "Id";


            treeView1.HideSelection = false;
        }

        private void treeView1_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// 窗口居中并调整树控件的位置和大小
        /// </summary>
        public void reBuildForm()
        {
            // The tree's fixed bounds replace the designer's, leaving space below the tree for the
            // add and delete buttons at y = 660.
            this.CenterToScreen();
            treeView1.Left = 16;
            treeView1.Top = 189;
            treeView1.Width = 240;
            treeView1.Height = 455;
        }

        /// <summary>
        /// Builds the style suffix shown after a page's label, so every place that names a page
        /// formats it the same way. It goes "  (" + count + item text + ")", so "7" gives "  (16" +
        /// str_page_item + ")". The board and picture codes use their own text with no count. An
        /// unknown code such as "-1" matches no branch and yields "  ()".
        /// </summary>
        private string GetPageShow(string typeStr)
        {
            string pageShow="  (";

            if (typeStr == "0")
            {
                pageShow = pageShow + "1" + SytaTor.Properties.Resources.str_page_item;
            }
            else if (typeStr == "1")
            {
                pageShow = pageShow + "2" + SytaTor.Properties.Resources.str_page_item;
            }
            else if (typeStr == "4")
            {
                pageShow = pageShow + "4" + SytaTor.Properties.Resources.str_page_item;
            }
            else if (typeStr == "3")
            {
                pageShow = pageShow + "9" + SytaTor.Properties.Resources.str_page_item;
            }
            else if (typeStr == "7")
            {
                pageShow = pageShow + "16" + SytaTor.Properties.Resources.str_page_item;
            }
            else if (typeStr == "6")
            {
                pageShow = pageShow + SytaTor.Properties.Resources.str_board;
            }
            else if (typeStr == "8")
            {
                pageShow = pageShow + SytaTor.Properties.Resources.str_page_pic;
            }

            pageShow = pageShow + ")";
            return pageShow;
        }
        private void initData()
        {
            // Rebuilds the whole tree from the database, so anything not yet saved to the tables
            // is dropped from the view.
            treeView1.Nodes.Clear();//先清空
            // The system group's Name is "-1". The add, delete, rename and save handlers check for
            // that value to treat this group and its children as fixed.
            TreeNode sys_node = new TreeNode();
            sys_node.Name = "-1";
            sys_node.Text = "---" + SytaTor.Properties.Resources.newitem_systree;
            //添加首页
            TreeNode node = new TreeNode();
            // System page Names are the codes that ChangeSysPage and SaveSysPage switch on, while
            // the number before "-" in the text is only the display order. For example, the
            // ranking page has Name "3" but text "2-…", and Name "2" shows as "4-…".
            node.Name="1";
            node.Text = "1-" + SytaTor.Properties.Resources.newitem_systree_firstpage;
            sys_node.Nodes.Add((TreeNode)(node.Clone()));
            //添加排行榜
            node = new TreeNode();
            node.Name = "3";
            node.Text = "2-" + SytaTor.Properties.Resources.newitem_systree_phb;
            sys_node.Nodes.Add((TreeNode)(node.Clone()));

            //推荐页
            node = new TreeNode();
            node.Name = "4";
            node.Text = "3-" + SytaTor.Properties.Resources.newitem_systree_tuijian;
            sys_node.Nodes.Add((TreeNode)(node.Clone()));

            node = new TreeNode();
            node.Name = "2";
            node.Text = "4-" + SytaTor.Properties.Resources.newitem_systree_backimg;
            sys_node.Nodes.Add((TreeNode)(node.Clone()));

            treeView1.Nodes.Add((TreeNode)(sys_node.Clone()));


            
            // Group nodes get Name = main_group_id and Text = "id-name". AfterSelect relies on
            // this layout when it cuts Name plus one character from the text to fill the name box.
            string strget = "select main_group_id,main_group_name from item_main_group order by main_group_id";
            DataTable dt = DbHelper.getTableFromSql(strget);
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    TreeNode menuTreeNode = new TreeNode();
                    menuTreeNode.Name = dt.Rows[i][0].ToString();
                    menuTreeNode.Text = menuTreeNode.Name + "-" + dt.Rows[i][1].ToString();

                    // One query per group loads that group's pages, ordered by page_id.
                    string strGetPage = "select * FROM menu_pages";
                    strGetPage = strGetPage + " WHERE group_id = " + dt.Rows[i][0].ToString()+" order by page_id";
                    DataTable dtPage = DbHelper.getTableFromSql(strGetPage);
                    if (dtPage != null && dtPage.Rows.Count > 0)
                    {
                        for (int j = 0; j < dtPage.Rows.Count; j++)
                        {
                            TreeNode childNode = new TreeNode();
                            childNode.Name = dtPage.Rows[j][0].ToString();
                            // Page text is "id-" + str_page + the style suffix. For example, page
                            // 305 with style 4 shows "305-<page>  (4<item>)".
                            childNode.Text = childNode.Name+"-"+SytaTor.Properties.Resources.str_page + GetPageShow(dtPage.Rows[j]["page_style"].ToString());

                            menuTreeNode.Nodes.Add((TreeNode)(childNode.Clone()));
                        }
                    }
                    treeView1.Nodes.Add((TreeNode)(menuTreeNode.Clone()));
                }
            }
            
            // The system group is always present, so this selects it. AfterSelect then makes it
            // curNode and hides the page panel.
            if (treeView1.Nodes.Count > 0)
            {
                treeView1.SelectedNode = treeView1.Nodes[0];
            }
            // The style list goes back to its first row, code 0.
            comboBox_pagestyle.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows the editor matching the style list's current value for curNode, passing the node's
        /// Name as the page id. panel1 is cleared first so only one editor is ever in it. If no
        /// value is selected, the panel is left empty and the node text is not touched.
        /// </summary>
        private void ChangePageStyle()
        {
            string strnodename;
            if (curNode == null) return;
            //先清空
            panel1.Controls.Clear();

            if (comboBox_pagestyle.SelectedValue == null) return;
            strnodename = curNode.Name;
            string strSelect = comboBox_pagestyle.SelectedValue.ToString();
            if (strSelect == "0")
            {
                gPage1.ShowItem(strnodename);
                panel1.Controls.Add(gPage1);
            }
            else if (strSelect == "1")
            {
                gPage2.ShowItem(strnodename);
                panel1.Controls.Add(gPage2);
            }
            else if (strSelect == "4")
            {
                gPage4.ShowItem(strnodename);
                panel1.Controls.Add(gPage4);
            }
            else if (strSelect == "3")
            {
                gPage9.ShowItem(strnodename);
                panel1.Controls.Add(gPage9);
            }
            else if (strSelect == "7")
            {
                gPage16.ShowItem(strnodename);
                panel1.Controls.Add(gPage16);

                // Only the 16-item branch forces a layout pass on the form after adding its
                // editor.
                this.ResumeLayout(false);
                this.PerformLayout();
            }
            else if (strSelect == "8")
            {
                gPagePic.ShowItem(strnodename);
                panel1.Controls.Add(gPagePic);
            }
            // The node text is refreshed from the selected code even when no branch matched. For
            // example, code 6 still gets the board suffix.
            curNode.Text = curNode.Name + "-" + SytaTor.Properties.Resources.str_page + GetPageShow(comboBox_pagestyle.SelectedValue.ToString());
        }


        private void comboBox_pagestyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangePageStyle();
        }

        /// <summary>
        /// change selectnode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            int ret;
            // Nodes are compared by Name and Level, not by reference. A different node first saves
            // the old one, and a -1 result from saveToTable puts the selection back and stops. The
            // same node returns early without reloading.
            if (curNode != null)
            {
                if (e.Node.Name != curNode.Name || e.Node.Level != curNode.Level)
                {
                    ret=saveToTable();
                    if (ret == -1)
                    {
                        treeView1.SelectedNode = curNode;
                        return;
                    }
                }
                else if (e.Node.Name == curNode.Name && e.Node.Level == curNode.Level)
                {//这里配置备份的节点属性异常,直接return
                    return;
                }
            }
            // curNode is set before anything is loaded, because ChangePageStyle and ChangeSysPage
            // both read it.
            curNode = e.Node;
            string strClassID = e.Node.Name;
            string sql = "";

            textBox_id.Text = e.Node.Name;
            string str_note = e.Node.Text;
            // Strips the "id-" prefix, so Name "3" with Text "3-Drinks" puts "Drinks" in the name
            // box. Page nodes also carry their style suffix here, but the box is disabled for
            // them.
            str_note = str_note.Substring(e.Node.Name.Length + 1);
            textBox_name.Text = str_note;
            textBox_name.Enabled = true;
            if (e.Node.Level == 1)
            {//显示detail ; click menu_page
                panel1.Visible = true;
                // System pages have no style, so the style box is hidden, the name is locked, and
                // the fixed editor for that page is shown.
                if (curNode.Parent.Name == "-1")
                {//系统生成
                    textBox_name.Enabled = false;
                    groupBox_page.Visible = false;
                    ChangeSysPage();//台面排行显示
                }
                else
                {
                    groupBox_page.Visible = true;
                    sql = "select * from menu_pages where page_id = " + strClassID;
                    DataTable dt = DbHelper.getTableFromSql(sql);
                    textBox_name.Enabled = false;
                    // When no row matches, the style list keeps its previous value and
                    // ChangePageStyle below shows that style.
                    if (dt.Rows.Count > 0)
                    {
                        // If this changes the selection, SelectedIndexChanged already runs
                        // ChangePageStyle. The explicit call below covers a style that did not
                        // change. The list's Ids are int: Mono finds no item for the text "4".
                        comboBox_pagestyle.SelectedValue = DbHelper.Convert2Int(dt.Rows[0]["page_style"].ToString());
                        textBox_remark.Text = dt.Rows[0]["remarks"].ToString();
                    }
                    ChangePageStyle();
                }
            }
            else if (e.Node.Level == 0)
            {//隐藏detail; click menu_group
                // Groups have no page editor. Their name stays editable unless the node is the
                // system group.
                groupBox_page.Visible = false;
                panel1.Visible = false;
                if (e.Node.Name == "-1")
                {
                    textBox_name.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Maps a system page's Name to its editor. Pages "1" and "2" both use gPagePic, through
        /// different methods. Pages "3" and "4" share gPageItemOrder and pass 1 or 2 to it. Any
        /// other Name leaves panel1 empty.
        /// </summary>
        private void ChangeSysPage()
        {
            panel1.Controls.Clear();
            string select = curNode.Name;
            if (select == "1")
            {
                gPagePic.ShowFirstPage();
                panel1.Controls.Add(gPagePic);
            }
            else if (select == "2")
            {//背景图
                gPagePic.ShowBckPage();
                panel1.Controls.Add(gPagePic);
            }
            else if (select == "3")
            {//排行榜
                gPageItemOrder.ShowItem(1);
                panel1.Controls.Add(gPageItemOrder);
            }
            else if (select == "4")
            {//推荐
                gPageItemOrder.ShowItem(2);
                panel1.Controls.Add(gPageItemOrder);
            }
            else if (select == "5")
            {//沽清
                gPageSoldout.ShowItem();
                panel1.Controls.Add(gPageSoldout);
            }
        }
        /// <summary>
        /// Save info to table
        /// </summary>
        /// <param></param>
        private int saveToTable()
        {
            // The result stays 0 on every path shown here. AfterSelect treats -1 as a refused
            // save.
            int saveok = 0;
            // This matches the initial detached curNode, whose Name is empty, so the first
            // selection saves nothing.
            if (curNode == null || curNode.Name == "")
            {
                return 0;
            }
            string sql = "";
            // For a real group, only the name is written, with each single quote doubled: Kid's
            // Menu becomes Kid''s Menu in the SQL literal.
            if (curNode.Level == 0)
            {
                if (curNode.Name != "-1")
                {
                    sql = "update item_main_group set main_group_name='" + textBox_name.Text.Replace("'", "''");
                    sql = sql + "' where main_group_id=" + curNode.Name;
                    DbHelper.ExecuteSQL(sql);
                }
            }
            else if (curNode.Level == 1)
            {
                string strSelect;
                // System pages are saved through SaveSysPage, which mirrors ChangeSysPage.
                if (curNode.Level == 1 && curNode.Parent.Name.Equals("-1"))
                {
                    SaveSysPage();//保存系统页面
                }
                else
                {
                    // The editor saved is the one for the style list's current value. Any change
                    // to that value has already swapped panel1 through ChangePageStyle, so this is
                    // the editor on screen. The page contents are saved first, then the style code
                    // is written to menu_pages.
                    if (comboBox_pagestyle.SelectedValue != null)
                    {
                        strSelect = comboBox_pagestyle.SelectedValue.ToString();
                        if (strSelect == "0")
                        {
                            gPage1.SaveToDb();
                        }
                        else if (strSelect == "1")
                        {
                            gPage2.SaveToDb();
                        }
                        else if (strSelect == "4")
                        {
                            gPage4.SaveToDb();
                        }
                        else if (strSelect == "3")
                        {
                            gPage9.SaveToDb();
                        }
                        else if (strSelect == "7")
                        {
                            gPage16.SaveToDb();
                        }
                        else if (strSelect == "8")
                        {
                            gPagePic.SaveToDb();
                        }

                        sql = "update menu_pages set page_style='";
                        sql = sql + comboBox_pagestyle.SelectedValue + "'";
                        sql = sql + " where page_id=" + curNode.Name;
                        DbHelper.ExecuteSQL(sql);
                        curNode.Text = curNode.Name + "-" + SytaTor.Properties.Resources.str_page + GetPageShow(comboBox_pagestyle.SelectedValue.ToString());
                    }
                }
            }
            // Only group nodes take their text from the name box, except the system group, whose
            // label is fixed. Page text carries the style suffix instead.
            if (curNode.Text != (curNode.Name + "-" + textBox_name.Text) && curNode.Level == 0 && curNode.Name != "-1")
            {
                curNode.Text = curNode.Name + "-" + textBox_name.Text;
            }
            return saveok;
        }

        /// <summary>
        /// Closes without calling saveToTable, so this handler writes nothing for curNode.
        /// </summary>
        private void button_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Saves the current node without changing the selection. The return value is not used
        /// here.
        /// </summary>
        private void button_save_Click(object sender, EventArgs e)
        {
            saveToTable();
        }
        /// <summary>
        /// Each system page Name is sent to the save method of the editor that ChangeSysPage showed
        /// for it. Pages "3" and "4" both call gPageItemOrder.SaveToDb.
        /// </summary>
        private void SaveSysPage()
        {   
            string str_select = curNode.Name;
            if (str_select == "1")
            {
                gPagePic.SaveFirstPage();
                
            }
            else if (str_select == "2")
            {
                gPagePic.SaveBckPage();
            }
            else if (str_select == "3")
            {
                gPageItemOrder.SaveToDb();
            }
            else if (str_select == "4")
            {
                gPageItemOrder.SaveToDb();
            }
            else if (str_select == "5")
            {
                gPageSoldout.SaveToDb();
            }
        }
        private void contextMenuOfTv_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // With no current node, the menu opens with whatever texts and visibility it had last
            // time.
            if (curNode == null) return;
            if (curNode.Level == 0)
            {
                miDeleteNode.Text = SytaTor.Properties.Resources.str_del_group;
            }
            else
            {
                miDeleteNode.Text = SytaTor.Properties.Resources.str_del_page;
            }
            // Rename is offered only for real groups, matching the nodes that BeforeLabelEdit lets
            // through.
            if (curNode.Level == 0 && curNode.Name != "-1")
            {//rename
                toolStripMenuItem1.Visible = true;
            }
            else
            {
                toolStripMenuItem1.Visible = false;
            }
            

            // Move is offered only for pages of real groups, and its target list is rebuilt each
            // time the menu opens.
            ToolStripMenuItem_move.Visible = false;
            if (curNode.Level != 1) return;
            if (curNode.Parent.Name == "-1") return;
            ToolStripMenuItem_move.Visible = true;
            ChangePage();
        }

        /// <summary>
        /// Fills the move submenu from item_main_group rather than from the tree. Each item's Name
        /// is the group id that MovePageDb looks up. The old items are cleared first, so repeated
        /// openings do not stack duplicates.
        /// </summary>
        private void ChangePage()
        {
            string sql = "select main_group_id,main_group_name from item_main_group order by main_group_id";

            DataTable dt = DbHelper.getTableFromSql(sql);

            ToolStripMenuItem_move.DropDownItems.Clear();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ToolStripMenuItem tsItems = new ToolStripMenuItem(); ;
                    tsItems.Name = dt.Rows[i]["main_group_id"].ToString();
                    tsItems.Text = dt.Rows[i]["main_group_id"].ToString() + "-" + dt.Rows[i]["main_group_name"].ToString();
                    tsItems.Click += new System.EventHandler(MovePageDb);
                    ToolStripMenuItem_move.DropDownItems.Add(tsItems);
                }
            }
        }

        /// <summary>
        /// Moves each selected page into the chosen group and gives it a fresh page id there. The
        /// steps run in a fixed order. The new id is taken from the target group's current
        /// children. The copy is added to the target before SaveMovedNode runs. The database rows are
        /// updated while nCopy still holds the old id. Only then is the node renamed.
        /// </summary>
        private void MovePageDb(object sender, System.EventArgs e)
        {
            if (curNode == null) return;
            if (curNode.Level != 1) return;
            ToolStripMenuItem tsItems = (ToolStripMenuItem)sender;
            string strClassID = tsItems.Name;
            TreeNode tnFrom = new TreeNode();
            TreeNode tnTo = null;
            tnFrom = curNode.Parent;

            // Moving a page into the group it is already in does nothing.
            if (tnFrom.Name == strClassID) return;
            // The target is found among the top-level nodes by Name. tnFrom, the current node's
            // parent, is used as the source for every selected entry.
            for (int i = 0; i < treeView1.Nodes.Count; i++)
            {
                if (treeView1.Nodes[i].Name == strClassID)
                {
                    tnTo = treeView1.Nodes[i];
                    break;
                }
            }
            

            TreeNode[] curSelectNodeArray = treeView1.SelectedNodes;
            for (int j = 0; j < curSelectNodeArray.Length; j++)
            {
                // GetMaxTreeChildId gives the base for the new id, for example 502 for group 5
                // holding 501 and 502. The copy made in the previous pass is renamed at the end of
                // that pass, so the next call already sees its new id.
                int maxPid = GetMaxTreeChildId(tnTo);
                maxPid = DbHelper.getId("menu_pages", "page_id", maxPid);

                curNode = curSelectNodeArray[j];
                //在任何情况下， MultiSelect 属性为 true ，应用程序所获得的将是 TreeNode[] 而不是 TreeNode 。
                treeView1.ShowSelectionState(curNode, false);
                TreeNode nCopy = (TreeNode)curNode.Clone();
                TreeNode nRemove = curNode;

                // The copy has to be in the tree before SaveMovedNode runs. A TreeNode with no parent has
                // Level 0, and SaveMovedNode only writes group_id for Level 1.
                tnTo.Nodes.Add(nCopy);
                // curNode is cleared before the node leaves the tree, so any selection change this
                // causes goes straight to loading in AfterSelect and skips saving the removed
                // node.
                curNode = null;
                tnFrom.Nodes.Remove(nRemove);
                SaveMovedNode(nCopy, tnTo);


                // nCopy.Name still holds the old id here. The page row and every menu item
                // pointing to that page through slu_id are moved to maxPid.
                string sql = "update menu_pages set page_id=" + maxPid;
                sql = sql + " where page_id=" + nCopy.Name;
                DbHelper.getTableFromSql(sql);

                sql = "update menu_item set slu_id=" + maxPid;
                sql = sql + " where slu_id=" + nCopy.Name;
                DbHelper.getTableFromSql(sql);

                // A picture page's picture (PagePic.ShowItem) follows the page to its new id.
                string picFile = "./file/image/_PAGE" + nCopy.Name + ".jpg";
                if (System.IO.File.Exists(picFile))
                {
                    // Any file already at the target name is deleted first, because File.Move
                    // throws when the destination exists.
                    System.IO.File.Delete("./file/image/_PAGE" + maxPid + ".jpg");
                    System.IO.File.Move(picFile, "./file/image/_PAGE" + maxPid + ".jpg");
                }
                // Renaming happens only after all the updates keyed by the old id. The style is
                // then read back under the new id, and a missing row falls back to "-1", which
                // gives the suffix "  ()".
                nCopy.Name = maxPid.ToString();
                string strselect = "select page_style from menu_pages where page_id=" + nCopy.Name;
                DataTable dt = DbHelper.getTableFromSql(strselect);
                string pagestyle = "-1";
                if (dt.Rows.Count > 0)
                {
                    pagestyle = dt.Rows[0][0].ToString();
                }
                nCopy.Text = nCopy.Name + "-" + SytaTor.Properties.Resources.str_page + GetPageShow(pagestyle);
            }
            treeView1.ClearPreviousSelection();
            
        }

        /// <summary>
        /// Sets the moved page's group_id to nTo's id. The query is built only when nFrom is at
        /// Level 1, which is why MovePageDb adds the copy to the target group before calling this.
        /// Returns an empty string on every path.
        /// </summary>
        public string SaveMovedNode(TreeNode nFrom, TreeNode nTo)
        {
            string strRet = "";
            if (nFrom.Level == 1)
            {
                strRet = "update menu_pages set group_id=" + nTo.Name;
                strRet = strRet + " where page_id =" + nFrom.Name;
            }

            DbHelper.ExecuteSQL(strRet);
            return "";
        }

        /// <summary>
        /// 查找指定节点下最大的节点id，若不存在子节点，则返回父节点id * 100
        /// </summary>
        /// <param name="tn">父节点</param>
        /// <returns>最大id</returns>
        private int GetMaxTreeChildId(TreeNode tn)
        {
            int maxID = int.Parse(tn.Name) * 100;
            for (int i = 0; i < tn.Nodes.Count; i++)
            {
                int nodeID = int.Parse(tn.Nodes[i].Name.ToString());
                if (nodeID > maxID)
                {
                    maxID = nodeID;
                }
            }
            return maxID;
        }

        private void miNewNode_Click(object sender, System.EventArgs e)
        {
            // With nothing selected, this adds a group instead of a page.
            TreeNode tnc = treeView1.SelectedNode;
            if (tnc == null)
            {
                miNewMainMenu_Click(sender, e);
            }
            else if ((tnc.Level == 0 && tnc.Name == "-1") || (tnc.Level == 1 && tnc.Parent.Name == "-1"))
            {
                return;
            }
            else
            {
                string sql = "";
                string strInsertid = "-1";

                int max = 1;
                // The group id times 100 is the base passed to DbHelper.getId, so group 3 gives
                // 300. When a page is selected, the base is computed again from its parent group.
                max = DbHelper.Convert2Int(tnc.Name) * 100;

                int newPageId;
                string str_note = SytaTor.Properties.Resources.str_new_node;
                //获取与节点层级相关的最大的ID，把该ID+1作为新插入ID
                if (tnc.Level == 0)
                {
                    str_note = SytaTor.Properties.Resources.str_page;
                    newPageId = DbHelper.getId("menu_pages", "page_id", max);
                    // A -1 result from DbHelper.getId aborts before anything is inserted.
                    if (newPageId == -1)
                    {
                        return;
                    }
                    // A new page is inserted with style 0 into the selected group.
                    sql = "insert into menu_pages(page_id,page_style,group_id)";
                    sql = sql + " values('" + newPageId + "',0,'" + tnc.Name + "')";
                }
                else if (tnc.Level == 1)
                {
                    // 当前是页面时在其父节点上添加页面
                    str_note = SytaTor.Properties.Resources.str_page;
                    newPageId = DbHelper.getId("menu_pages", "page_id", int.Parse(tnc.Parent.Name) * 100);
                    if (newPageId == -1)
                    {
                        return;
                    }
                    sql = "insert into menu_pages(page_id,page_style,group_id)";
                    sql = sql + " values('" + newPageId + "',0,'" + tnc.Parent.Name + "')";
                }
                else
                {
                    return;
                }

                // On failure, strInsertid stays "-1", so the tree gets no node for a row that was
                // not inserted.
                try
                {
                    DbHelper.ExecuteSQL(sql);
                    strInsertid = newPageId.ToString();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), SytaTor.Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // Selecting the new node fires AfterSelect, which saves the previous node, loads
                // the new row's style 0 and lets ChangePageStyle add the style suffix to the text
                // set here.
                if (strInsertid != "-1")
                {
                    TreeNode nt = new TreeNode(str_note);
                    nt.Name = strInsertid;
                    nt.Text = strInsertid + "-" + str_note;
                    if (tnc.Level == 1)
                    {
                        tnc.Parent.Nodes.Add(nt);
                    }
                    else
                    {
                        tnc.Nodes.Add(nt);
                    }
                    treeView1.SelectedNode = nt;
                }
            }
        }

        /// <summary>
        /// Adds a top-level group. Its id comes from DbHelper.getId with base 1 and its name is the
        /// default resource text. A -1 id aborts, and a failed insert adds no node. On success the
        /// new node is selected, which saves the previous node.
        /// </summary>
        private void miNewMainMenu_Click(object sender, System.EventArgs e)
        {
            string strInsertid = "-1";
            string sql = "";
            int max = DbHelper.getId("item_main_group", "main_group_id", 1);
            if (max == -1)
            {
                return;
            }
            sql = "insert into item_main_group(main_group_id,main_group_name)";
            sql = sql + " values('" + max + "','" + SytaTor.Properties.Resources.str_insert_class;
            sql = sql + "')";
            try
            {
                DbHelper.ExecuteSQL(sql);
                strInsertid = max.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), SytaTor.Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            if (strInsertid != "-1")
            {
                TreeNode nt = new TreeNode(SytaTor.Properties.Resources.str_insert_class);
                nt.Name = strInsertid;
                nt.Text = strInsertid + "-" + SytaTor.Properties.Resources.str_insert_class;
                treeView1.Nodes.Add(nt);
                treeView1.SelectedNode = nt;
            }
        }

        private void miDeleteNode_Click(object sender, System.EventArgs e)
        {
            // One confirmation covers every selected node. A return inside the loop stops at that
            // node, and the nodes handled before it stay deleted.
            if (MessageBox.Show(SytaTor.Properties.Resources.str_sure_del, SytaTor.Properties.Resources.login_note, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                TreeNode[] curSelectNodeArray = treeView1.SelectedNodes;
                string sql = "";
                for (int i = 0; i < curSelectNodeArray.Length; i++)
                {
                    //在任何情况下， MultiSelect 属性为 true ，应用程序所获得的将是 TreeNode[] 而不是 TreeNode 。
                    TreeNode curNodeToRemove = curSelectNodeArray[i];
                    switch (curNodeToRemove.Level)
                    {
                        // Level 2 removes a menu item together with its condiment_membership rows,
                        // deleting the membership rows first.
                        case 2:
                            sql = "delete from condiment_membership where menu_item_id=" + curNodeToRemove.Name;
                            DbHelper.ExecuteSQL(sql);
                            sql = "delete from menu_item where menu_item_id=" + curNodeToRemove.Name;
                            DbHelper.ExecuteSQL(sql);
                            break;
                        case 1:
                            // A page is refused if it belongs to the system group or still has
                            // children. Otherwise its row is deleted, menu items that pointed to
                            // it get slu_id 0, and its picture file is deleted; File.Delete does
                            // not throw when the file is absent.
                            if (curNodeToRemove.Parent.Name.Equals("-1")) return;//系统菜单不允许删除
                            if (curNodeToRemove.Nodes.Count > 0)
                            {
                                MessageBox.Show(SytaTor.Properties.Resources.str_del_note_error, SytaTor.Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            sql = "delete from menu_pages where page_id=" + curNodeToRemove.Name;
                            DbHelper.ExecuteSQL(sql);
                            sql = "update menu_item set slu_id=0 where slu_id=" + curNodeToRemove.Name.ToString();
                            DbHelper.ExecuteSQL(sql);
                            System.IO.File.Delete("./file/image/_PAGE" + curNodeToRemove.Name + ".jpg");
                            break;
                        case 0:
                            // A group is refused if it is the system group or still holds pages,
                            // so its row goes only once it is empty.
                            if (curNodeToRemove.Name.Equals("-1")) return;//系统菜单不允许删除
                            if (curNodeToRemove.Nodes.Count > 0)
                            {
                                MessageBox.Show(SytaTor.Properties.Resources.str_del_note_error, SytaTor.Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            sql = "delete from item_main_group where main_group_id=" + curNodeToRemove.Name;
                            DbHelper.ExecuteSQL(sql);
                            break;
                        default:
                            return;
                    }
                    curNode = null;// 清空当前节点,否则会出现先从表删除了数据,后保存时查询不到记录抛异常
                    curNodeToRemove.Remove();
                }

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
        /// In-place editing is allowed only for nodes that are neither pages nor the system group.
        /// </summary>
        private void treeView1_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            TreeNode nodeToEdit = e.Node;
            string nodeName = nodeToEdit.Name;
            if (nodeToEdit.Level == 1 || nodeName.Equals("-1"))
            {//禁止编辑页面和系统菜单
                e.CancelEdit = true;
            }
        }

        private void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            TreeNode nodeToEdit = e.Node;
            string strOldId = nodeToEdit.Name;
            string strNewName;
            string strNewId;//节点ID

            // A null label means the edit ended without a change, so nothing happens. An empty
            // label is refused.
            if (e.Label != null)
            {
                if (e.Label.Length <= 0)
                {
                    e.CancelEdit = true;
                    return;
                }
                else
                {
                    try
                    {
                        // The label must read "id-name" with at least one character before the
                        // first "-". "12-Drinks" passes, while "-Drinks" (index 0) and "Drinks"
                        // (index -1) are refused and editing is restarted.
                        if (e.Label.IndexOf("-") <= 0)
                        {
                            MessageBox.Show(SytaTor.Properties.Resources.str_note_wrong_idname, SytaTor.Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            e.CancelEdit = true;
                            e.Node.BeginEdit();
                            return;
                        }

                        strNewId = DbHelper.ToDBC(e.Label.Substring(0, e.Label.IndexOf("-")));

                        // The result is discarded. The call only makes a non-integer id throw into
                        // the catch below.
                        Convert.ToInt32(strNewId);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(SytaTor.Properties.Resources.str_note_wrong_idname, SytaTor.Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.CancelEdit = true;
                        e.Node.BeginEdit();
                        return;
                    }
                }
            }
            else//label为空,非编辑模式
            {
                return;
            }

            // A label equal to the current text changes nothing.
            if (e.Label == nodeToEdit.Text)
            {//no change 
                return;
            }

            strNewId = DbHelper.ToDBC(e.Label.Substring(0, e.Label.IndexOf("-")));
            strNewName = e.Label.Substring(e.Label.IndexOf("-") + 1);
            // The name is cut to its first 30 characters.
            if (strNewName.Length > 30)
            {
                strNewName = strNewName.Substring(0, 30);
            }
            // A new id is first checked against the table for curNode's level, and editing
            // restarts if a row already uses it. The level is read from curNode, which the rename
            // menu item puts into edit mode.
            if (strOldId != strNewId)
            {
                DataTable dt = new DataTable();
                string strget = "select * from ";
                if (curNode.Level == 0)
                {
                    strget += "item_main_group where main_group_id=";
                }
                else if (curNode.Level == 1)
                {
                    strget += "menu_pages where page_id=";
                }
                else if (curNode.Level == 2)
                {
                    strget += "menu_item where menu_item_id=";
                }
                strget += strNewId;
                dt = DbHelper.getTableFromSql(strget);
                if (dt.Rows.Count > 0)
                {
                    MessageBox.Show(SytaTor.Properties.Resources.str_id_exist, SytaTor.Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.CancelEdit = true;
                    e.Node.BeginEdit();
                    return;
                }
            }

            string sql;
            // For a group, the id and name change in item_main_group and its pages are re-pointed
            // through group_id. The page nodes keep their own ids.
            if (curNode.Level == 0)
            {
                sql = "update item_main_group set main_group_id=" + strNewId;
                sql = sql + ",main_group_name= '" + strNewName.Replace("'", "''");
                sql = sql + "' where main_group_id=" + strOldId;
                DbHelper.ExecuteSQL(sql);
                sql = "update menu_pages set group_id=" + strNewId;
                sql = sql + " where group_id=" + strOldId;
                DbHelper.ExecuteSQL(sql);
            }
            else if (curNode.Level == 1)
            {
                sql = "update menu_pages set page_id=" + strNewId;
                sql = sql + " where page_id=" + strOldId;
                DbHelper.ExecuteSQL(sql);
                sql = "update menu_item set slu_id=" + strNewId;
                sql = sql + " where slu_id=" + strOldId;
                DbHelper.ExecuteSQL(sql);
            }
            else if (curNode.Level == 2)
            {
                sql = "update menu_item set menu_item_id=" + strNewId;
                sql = sql + ",menu_item_name= '" + strNewName.Replace("'", "''");
                sql = sql + "' where menu_item_id=" + strOldId;
                DbHelper.ExecuteSQL(sql);
                sql = "update condiment_membership set menu_item_id=" + strNewId;
                sql = sql + " where menu_item_id=" + strOldId;
                DbHelper.ExecuteSQL(sql);
            }
            // The tree, the id and name boxes, and curNode are all updated to the new id.
            nodeToEdit.Name = strNewId;
            nodeToEdit.Text = curNode.Name + "-" + strNewName;
            textBox_id.Text = strNewId;
            textBox_name.Text = strNewName;
            treeView1.SelectedNode = nodeToEdit;
            curNode = nodeToEdit;

            // The text built above stays; the raw label would replace it.
            e.CancelEdit = true;
            e.Node.EndEdit(false);
        }

        /// <summary>
        /// BeforeLabelEdit still decides whether the edit may start.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (curNode != null)
            {
                curNode.BeginEdit();
            }
        }

        /// <summary>
        /// Passes a fixed help address to common.ShellExecute with no owner window.
        /// </summary>
        private void button_help_Click(object sender, EventArgs e)
        {
            common.ShellExecute(IntPtr.Zero, null, "http://www.help-site.example/helps.html?param=pos_pad/", "", "",1);
        }

        /// <summary>
        /// Swaps the help button image while the pointer is over it, and MouseLeave swaps it back.
        /// </summary>
        private void button_help_MouseEnter(object sender, EventArgs e)
        {
            button_help.BackgroundImage = SytaTor.Properties.Resources.common_help_in;
        }

        private void button_help_MouseLeave(object sender, EventArgs e)
        {
            button_help.BackgroundImage = SytaTor.Properties.Resources.common_help;
        }
    }
}
