/*
 * Edits a two-level menu tree stored in database tables. Level-0 nodes are main groups from
 * item_main_group, and level-1 nodes are pages from menu_item_slu, linked by major_group. A fixed
 * first node named "-1" shows the ItemOrder panel instead. Every node keeps its id in Name and
 * "id-name" in Text, and selection, saving and label editing all parse that form. The curNode
 * field holds the node on screen: selecting another node saves curNode through saveToTable, then
 * loads the new node's name, its time window from menu_hide and, for groups, three flags from
 * extra_menu_type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data.Odbc;
using SytaTor;

namespace PadManager
{
    public class ItemManage : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBox_name;
        private System.Windows.Forms.Label label_id;
        private System.Windows.Forms.Label label_name;
        private System.Windows.Forms.Button button_close;
        private System.Windows.Forms.TextBox textBox_id;
        private System.Windows.Forms.Button button_save;
        private System.Windows.Forms.Button button_del;
        private System.Windows.Forms.ContextMenuStrip contextMenuOfTv;
        private System.Windows.Forms.ToolStripMenuItem miNewNode;
        private System.Windows.Forms.ToolStripMenuItem miNewMainMenu;
        private System.Windows.Forms.ToolStripMenuItem miDeleteNode;
        private System.Windows.Forms.ToolStripSeparator Misep1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_move;
        private System.Windows.Forms.ToolStripMenuItem miExpandAll;
        private System.Windows.Forms.ToolStripMenuItem miCollaspeAll;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.DateTimePicker dateTimePicker_start;
        private System.Windows.Forms.DateTimePicker dateTimePicker_end;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label_menu_type;
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// Reads one INI value into retVal; initItem passes an empty default, so a missing key
        /// leaves the buffer holding that default.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, System.Text.StringBuilder retVal, int size, string filePath);
        public ItemManage():this(0)
        { }
        /// <summary>
        /// Starts as a blank node with an empty Name, so the first selection finds nothing to save.
        /// It is set to null before a node is deleted or moved, so the following AfterSelect loads
        /// the next node without saving the old one.
        /// </summary>
        private TreeNode curNode = new TreeNode();
        private int cid;
        /// <summary>
        /// One ItemPage instance is reused for every page; ShowItemBySluid reloads it with the
        /// chosen page id and puts it back into panel1.
        /// </summary>
        ItemPage gItemPage = new ItemPage();
        /// <summary>
        /// Shared ItemOrder panel shown for the "-1" node; its SaveToDb is what saveToTable calls
        /// for that node and for nodes under it.
        /// </summary>
        ItemOrder gPageItemOrder = new ItemOrder();
        public ItemManage(int cid)
        {
            this.cid = cid;
            // Controls must exist before initItem and initData touch them, so InitializeComponent
            // runs first.
            InitializeComponent();
            this.Icon = PadManager.Properties.Resources.pad;
            // User-painted, double-buffered form, so the background image is redrawn off screen
            // and repainted whole on resize.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.Opaque, false);
            this.UpdateStyles();
            // initItem adds the three custom-menu entries before initData fills the tree, so any
            // AfterSelect raised while filling can already set checkedListBox1 items 0 to 2.
            initItem();
            initData();
            miNewNode.Text = PadManager.Properties.Resources.str_insert_node;
            miNewMainMenu.Text = PadManager.Properties.Resources.str_insert_main_menu;
            miDeleteNode.Text = PadManager.Properties.Resources.str_del_node;
            miExpandAll.Text = PadManager.Properties.Resources.str_expand_node;
            miCollaspeAll.Text = PadManager.Properties.Resources.str_coll_node;
            ToolStripMenuItem_move.Text = PadManager.Properties.Resources.str_move;
        }
        private void initItem()
        {
            this.checkBox1.Text = PadManager.Properties.Resources.str_is_show_item;
            // Sizes ItemOrder to fill panel1, where ShowTuijianItem places it.
            gPageItemOrder.Width = this.panel1.Width;
            gPageItemOrder.Height = this.panel1.Height;
            this.BackgroundImage = PadManager.Properties.Resources.common_bkg;
            this.Width = PadManager.Properties.Resources.common_bkg.Width;
            this.Height = PadManager.Properties.Resources.common_bkg.Height + 30;
            this.treeView1.ForeColor = Color.FromArgb(255, 255, 255);
            this.treeView1.BackColor = Color.FromArgb(10,34,60);
            // Positions and sizes set here override the designer values from InitializeComponent.
            // For example, treeView1 moves from (25,126) to (16,189).
            button_save.Left = 870;
            button_save.Top = 45;
            button_save.Width = PadManager.Properties.Resources.save.Width;
            button_save.Height = PadManager.Properties.Resources.save.Height;
            button_save.BackgroundImage = PadManager.Properties.Resources.save;
            button_save.MouseLeave += new EventHandler(common.common_save_MouseLeave);
            button_save.MouseEnter += new EventHandler(common.common_save_MouseEnter);
            button_save.Text = "";
            button_close.Left = 930;
            button_close.Top = 45;
            button_close.Width = PadManager.Properties.Resources.common_close.Width;
            button_close.Height = PadManager.Properties.Resources.common_close.Height;
            button_close.BackgroundImage = PadManager.Properties.Resources.common_close;
            button_close.MouseLeave += new EventHandler(common.common_close_MouseLeave);
            button_close.MouseEnter += new EventHandler(common.common_close_MouseEnter);
            this.button_close.Text = "";
            treeView1.PathSeparator = "  ->  ";
            this.CenterToScreen();
            this.treeView1.Left = 16;
            this.treeView1.Top = 189;
            this.treeView1.Width = 240;
            this.treeView1.Height = 455;
            this.Text = PadManager.Properties.Resources.im_title;
            this.label_id.Text = PadManager.Properties.Resources.im_label_id;
            this.label_name.Text = PadManager.Properties.Resources.im_label_name;
            this.label2.Text = PadManager.Properties.Resources.text_label_img_limit;
            this.button_del.Text = PadManager.Properties.Resources.im_delete;
            this.toolStripMenuItem1.Text = PadManager.Properties.Resources.newitem_rename;
            treeView1.HideSelection = false;
            
            label_menu_type.Text = PadManager.Properties.Resources.label_item_type;
            // One 255-character buffer is reused; each GetPrivateProfileString call overwrites it
            // before it is read.
            System.Text.StringBuilder temps = new System.Text.StringBuilder(255);
            // Each label comes from the VERSION section's CUSTOMER_MENU1 to CUSTOMER_MENU3 keys
            // and falls back to the resource label plus its number. For example, a missing
            // CUSTOMER_MENU2 gives label_item_type_checkbox + "2". Indexes 0, 1 and 2 map to
            // columns menu_1, menu_2 and menu_3 of extra_menu_type.
            GetPrivateProfileString("VERSION", "CUSTOMER_MENU1", "", temps, 255, ".//version.ini");
            checkedListBox1.Items.Add((temps.ToString() == "") ? (PadManager.Properties.Resources.label_item_type_checkbox + "1") : (temps.ToString()));
            GetPrivateProfileString("VERSION", "CUSTOMER_MENU2", "", temps, 255, ".//version.ini");
            checkedListBox1.Items.Add((temps.ToString() == "") ? (PadManager.Properties.Resources.label_item_type_checkbox + "2") : (temps.ToString()));
            GetPrivateProfileString("VERSION", "CUSTOMER_MENU3", "", temps, 255, ".//version.ini");
            checkedListBox1.Items.Add((temps.ToString() == "") ? (PadManager.Properties.Resources.label_item_type_checkbox + "3") : (temps.ToString()));
            // All three start unchecked; AfterSelect clears them again on each node change.
            checkedListBox1.SetItemChecked(0, false);
            checkedListBox1.SetItemChecked(1, false);
            checkedListBox1.SetItemChecked(2, false);
        }
        private void treeView1_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {

            e.DrawDefault = true;
        }
        /// <summary>
        /// Rebuilds the whole tree from the database: the "-1" node first, with no children added
        /// here, then each main group in id order with its pages in slu_id order.
        /// </summary>
        private void initData()
        {
            treeView1.Nodes.Clear();

            TreeNode node = new TreeNode();
            node.Name = "-1";
            node.Text = "---" + PadManager.Properties.Resources.newitem_systree;
            treeView1.Nodes.Add((TreeNode)node.Clone());
            DataTable dtMainGroup = DbHelper.getTableFromSql("select main_group_id,main_group_name from item_main_group order by main_group_id");

            if (dtMainGroup != null && dtMainGroup.Rows.Count > 0)
            {
                for (int k = 0; k < dtMainGroup.Rows.Count; k++)
                {
                    TreeNode parent = new TreeNode();
                    // Name carries the raw id and Text carries "id-name". For example, id 3 named
                    // Drinks gives Text "3-Drinks", and AfterSelect later strips "3-" back off.
                    parent.Name = dtMainGroup.Rows[k][0].ToString();
                    parent.Text = parent.Name + "-" + dtMainGroup.Rows[k][1].ToString();

                    // Pages are fetched with one query per group, filtered by major_group.
                    DataTable dtMenuSlu = DbHelper.getTableFromSql("select * FROM menu_item_slu" + " WHERE major_group = " + dtMainGroup.Rows[k][0].ToString() + " order by slu_id");
                    if (dtMenuSlu != null && dtMenuSlu.Rows.Count > 0)
                    {
                        for (int j = 0; j < dtMenuSlu.Rows.Count; j++)
                        {
                            TreeNode child = new TreeNode();
                            // The page id is taken from the first column of select *, and the name
                            // from the slu_name column.
                            child.Name = dtMenuSlu.Rows[j][0].ToString();
                            child.Text = child.Name + "-" + dtMenuSlu.Rows[j]["slu_name"].ToString();
                            parent.Nodes.Add((TreeNode)child.Clone());
                        }
                    }
                    treeView1.Nodes.Add((TreeNode)parent.Clone());
                }
            }
            // Selecting the "-1" node starts the form on the ItemOrder panel once AfterSelect
            // handles it.
            if (treeView1.Nodes.Count > 0)
            {
                treeView1.SelectedNode = treeView1.Nodes[0];
            }
        }
        /// <summary>
        /// Writes the on-screen fields for curNode back to the database, choosing the tables by
        /// node level. The name comes from textBox_name, and the time window comes from checkBox1
        /// and the two pickers.
        /// </summary>
        private int saveToTable()
        {
            int result = 0;

            // A null curNode, or the initial blank one, has nothing to save.
            if (this.curNode == null || this.curNode.Name == "") return 0;

            string show = "0";
            if (this.checkBox1.Checked) show = "1";

            string strSql = "";
            // A real group renames its row, rewrites its menu_hide row and rewrites its
            // extra_menu_type flags.
            if (this.curNode.Level == 0 && this.curNode.Name != "-1")
            {
                strSql = "update item_main_group set main_group_name='" + common.DbFormatStr(this.textBox_name.Text);
                strSql = strSql + "' where main_group_id=" + this.curNode.Name;
                DbHelper.ExecuteSQL(strSql);
                // Unchecked means no time window, so the group's row is only deleted. Checked
                // deletes and then inserts, so at most one level-0 row per key_id remains, holding
                // the picker texts in HH:mm:ss form.
                if (show == "0")
                    strSql = "delete from menu_hide where level=0 and key_id=" + this.curNode.Name;
                else
                {
                    strSql = "delete from menu_hide where level=0 and key_id=" + this.curNode.Name;
                    DbHelper.ExecuteSQL(strSql);

                    strSql = "insert into menu_hide(level,key_id,time_start,time_end) values(0," + this.curNode.Name + ",\"" + this.dateTimePicker_start.Text + "\",\"" + this.dateTimePicker_end.Text + "\")";
                }
                DbHelper.ExecuteSQL(strSql);

                // Flags are replaced as a whole: one delete, then one insert with 1 for each
                // checked entry. For example, only the second box checked gives values (id,0,1,0).
                strSql = "delete from extra_menu_type where menu_id=" + this.curNode.Name;
                DbHelper.ExecuteSQL(strSql);
                strSql = "insert into extra_menu_type(menu_id, menu_1, menu_2,menu_3) values (" + this.curNode.Name;
                strSql = strSql + "," + ((this.checkedListBox1.GetItemChecked(0)) ? 1 : 0);
                strSql = strSql + "," + ((this.checkedListBox1.GetItemChecked(1)) ? 1 : 0);
                strSql = strSql + "," + ((this.checkedListBox1.GetItemChecked(2)) ? 1 : 0);
                strSql = strSql + ")";
                DbHelper.ExecuteSQL(strSql);
            }
            else if (this.curNode.Name == "-1")
            {
                // The system node shows the featured-dish list, whose order is saved here; its
                // "---" label is not an "id-name" label, so the check below must not rewrite it.
                gPageItemOrder.SaveToDb();
                return result;
            }
            else if (this.curNode.Level == 1)
            {
                // Children of "-1" save through the shared ItemOrder. Real pages rename in
                // menu_item_slu and rewrite their level-1 menu_hide row the same way groups do.
                if (this.curNode.Level == 1 && this.curNode.Parent.Name.Equals("-1"))
                {
                    gPageItemOrder.SaveToDb();
                }
                else
                {
                    strSql = "update menu_item_slu set slu_name='";
                    strSql = strSql + common.DbFormatStr(this.textBox_name.Text) + "'";
                    strSql = strSql + " where slu_id=" + this.curNode.Name;
                    DbHelper.ExecuteSQL(strSql);

                    // The page label is updated here because the check at the end rewrites only
                    // level-0 labels.
                    this.curNode.Text = this.curNode.Name + "-" + this.textBox_name.Text;

                    if (show == "0")
                        strSql = "delete from menu_hide where level=1 and key_id=" + this.curNode.Name;
                    else
                    {
                        strSql = "delete from menu_hide where level=1 and key_id=" + this.curNode.Name;
                        DbHelper.ExecuteSQL(strSql);

                        strSql = "insert into menu_hide(level,key_id,time_start,time_end) values(1," + this.curNode.Name + ",\"" + this.dateTimePicker_start.Text + "\",\"" + this.dateTimePicker_end.Text + "\")";
                    }
                    DbHelper.ExecuteSQL(strSql);
                }
            }

            // Keeps a renamed group's tree label in "id-name" form. For example, Name "3" and name
            // box "Food" give "3-Food".
            if (!(this.curNode.Text == this.curNode.Name + "-" + this.textBox_name.Text))
            {
                if (this.curNode.Level == 0)
                {
                    this.curNode.Text = this.curNode.Name + "-" + this.textBox_name.Text;

                }
            }
            return result;
        }
        private void button_close_Click(object sender, EventArgs e)
        {
            this.Close();
            return;
        }

        /// <summary>
        /// Saves the node on screen on request; choosing another node saves the same way through
        /// AfterSelect.
        /// </summary>
        private void button_save_Click(object sender, EventArgs e)
        {
            saveToTable();
            DbHelper.UpdateZipRes(null);   
        }
        /// <summary>
        /// Loads the page's items into the shared ItemPage and makes it panel1's only control.
        /// </summary>
        private void ShowItemBySluid(string sluid)
        {
            gItemPage.InitShowItem(sluid);
            panel1.Controls.Clear();
            this.panel1.Controls.Add(gItemPage);
        }
        /// <summary>
        /// Replaces panel1's content with the shared ItemOrder and shows it.
        /// </summary>
        private void ShowTuijianItem()
        {
            panel1.Controls.Clear();
            gPageItemOrder.ShowItem(1);
            this.panel1.Controls.Add(gPageItemOrder);
            this.panel1.Visible = true;
        }
        /// <summary>
        /// Saves the node being left, then loads the new one into the form. Reselecting a node with
        /// the same Name and Level does nothing. When curNode is null, as after a delete or move,
        /// nothing is saved.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.panel2.Visible = false;;
            this.label2.Visible = false;
            if (this.curNode != null && (e.Node.Name != curNode.Name || e.Node.Level != curNode.Level))
            {
                if (saveToTable() == -1)
                {
                    treeView1.SelectedNode = this.curNode;
                    return;
                }
            }
            else if (this.curNode != null && e.Node.Name == curNode.Name && e.Node.Level == curNode.Level)
            {
                return ;
            }
            // The flags are cleared first, so a page, or a group with no extra_menu_type row,
            // shows all three unchecked.
            checkedListBox1.SetItemChecked(0,false);
            checkedListBox1.SetItemChecked(1,false);
            checkedListBox1.SetItemChecked(2, false);
            this.curNode = e.Node;
            this.textBox_id.Text = e.Node.Name;
            string name = e.Node.Text;
            // Strips the "id-" prefix from Text. For example, Name "12" and Text "12-Soups" give
            // "Soups". For "-1", the Name length 2 plus one covers exactly the three-dash prefix.
            name = name.Substring(e.Node.Name.ToString().Length + 1);
            this.textBox_name.Text = name;
            this.textBox_name.Enabled = true;
            DataTable tbTemp = new DataTable();
            if (e.Node.Level == 1)
            {
                this.panel1.Visible = true;
                // Children of "-1" leave panel1 as it was and skip loading a time window; their
                // name box is disabled.
                if (this.curNode.Parent.Name == "-1")
                {
                    this.textBox_name.Enabled = false;
                    return;
                }
                else
                {
                    ShowItemBySluid(e.Node.Name);
                }
                this.panel2.Visible = false;
                this.label2.Visible = true;
                this.textBox_name.Enabled = true;
                // A menu_hide row means a time window is set, so the checkbox and pickers show it.
                // Otherwise the pickers reset to the full day, 00:00:00 to 23:59:59, and are
                // disabled.
                tbTemp = DbHelper.getTableFromSql("select * from menu_hide where level=1 and key_id=" + e.Node.Name);
                if (tbTemp != null && tbTemp.Rows.Count > 0)
                {
                    checkBox1.Checked = true;
                    dateTimePicker_start.Enabled = true;
                    dateTimePicker_end.Enabled = true;
                    dateTimePicker_start.Text = tbTemp.Rows[0]["time_start"].ToString();
                    dateTimePicker_end.Text = tbTemp.Rows[0]["time_end"].ToString();
                }
                else
                {
                    checkBox1.Checked = false;
                    dateTimePicker_start.Enabled = false;
                    dateTimePicker_end.Enabled = false;
                    dateTimePicker_start.Text = "00:00:00";
                    dateTimePicker_end.Text = "23:59:59";
                }
            }
            else if (e.Node.Level == 0)
            {
                // Groups hide the page panel and show the custom-menu flags. For "-1", the
                // ItemOrder panel is shown and the flags are hidden.
                this.panel1.Visible = false;
                this.panel2.Visible = true;
                this.label2.Visible = false;
                if (e.Node.Name == "-1")
                {
                    ShowTuijianItem();
                    this.panel2.Visible = false;
                    this.textBox_name.Enabled = false;
                }
                // Flags load only while panel2 is visible, which rules out "-1". A stored "1"
                // checks the matching entry.
                if (panel2.Visible)
                {
                    tbTemp = DbHelper.getTableFromSql("select * from extra_menu_type where menu_id=" + e.Node.Name);
                    if (tbTemp != null && tbTemp.Rows.Count > 0)
                    {
                        checkedListBox1.SetItemChecked(0, tbTemp.Rows[0]["menu_1"].ToString() == "1");
                        checkedListBox1.SetItemChecked(1, tbTemp.Rows[0]["menu_2"].ToString() == "1");
                        checkedListBox1.SetItemChecked(2, tbTemp.Rows[0]["menu_3"].ToString() == "1");
                    }
                }
                // The time window is loaded for every level-0 node, "-1" included.
                tbTemp = DbHelper.getTableFromSql("select * from menu_hide where level=0 and key_id=" + e.Node.Name);
                if (tbTemp != null && tbTemp.Rows.Count > 0)
                {
                    checkBox1.Checked = true;
                    dateTimePicker_start.Enabled = true;
                    dateTimePicker_end.Enabled = true;
                    dateTimePicker_start.Text = tbTemp.Rows[0]["time_start"].ToString();
                    dateTimePicker_end.Text = tbTemp.Rows[0]["time_end"].ToString();
                }
                else
                {
                    checkBox1.Checked = false;
                    dateTimePicker_start.Enabled = false;
                    dateTimePicker_end.Enabled = false;
                    dateTimePicker_start.Text = "00:00:00";
                    dateTimePicker_end.Text = "23:59:59";
                }
            }
        }

        /// <summary>
        /// Blocks label editing of the "-1" node and of any node under it, so only real groups and
        /// pages can be renamed.
        /// </summary>
        private void treeView1_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            TreeNode node = e.Node;
            if (node.Name.Equals("-1"))
            {
                e.CancelEdit = true;
                return;
            }
            if (node.Level == 1 && node.Parent.Name.Equals("-1"))
            {
                e.CancelEdit = true;
                return;
            }
        }

        /// <summary>
        /// Handles a finished label edit typed as "id-name": it validates the text, writes the new
        /// id into the database and carries it into dependent rows. Tables are chosen by curNode's
        /// level, so the edited node is expected to be the current selection.
        /// </summary>
        private void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            TreeNode node = e.Node;
            string oldId = node.Name;
            string newId = "";
            string strSql = "";
            string labelText = "";

            //inputname 不为空时
            if (e.Label != null)
            {
                //取菜单id，判断是否有非法字符，
                if (e.Label.Length <= 0)
                {
                    // An empty label is rejected outright.
                    e.CancelEdit = true;
                    return;
                }
                try
                {
                    labelText = e.Label;
                    // The dash must be present and must not come first, so "-5" and "Soups" are
                    // both rejected. A rejection reopens the editor.
                    if (labelText.IndexOf("-") <= 0)
                    {
                        MessageBox.Show(PadManager.Properties.Resources.str_note_wrong_idname, PadManager.Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.CancelEdit = true;
                        e.Node.BeginEdit();
                        return;
                    }
                    // The id part goes through DbHelper.ToDBC and must parse as an int. For
                    // example, "15-Soups" passes, while "A5-Soups" lands in the catch and reopens
                    // the editor.
                    newId = DbHelper.ToDBC(labelText.Substring(0, labelText.IndexOf("-")));
                    Convert.ToInt32(newId);
                }
                catch (Exception)
                {
                    MessageBox.Show(PadManager.Properties.Resources.str_note_wrong_idname, PadManager.Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.CancelEdit = true;
                    e.Node.BeginEdit();
                    return;
                }
            }
            else
                return;
            // An unchanged label writes nothing.
            if (e.Label == node.Text) return;

            newId = DbHelper.ToDBC(labelText.Substring(0, labelText.IndexOf("-")));
            string name = labelText.Substring(labelText.IndexOf("-") + 1);
            // Names longer than 30 characters are cut to their first 30.
            if (name.Length > 30) name = name.Substring(0, 30);

            // Only a changed id needs the uniqueness check against its own table; a clash reopens
            // the editor.
            if (oldId != newId)
            {
                DataTable tb = new DataTable();
                strSql = "select * from ";
                if (curNode.Level == 0)
                {
                    strSql = strSql + "item_main_group where main_group_id=";
                }
                else if (curNode.Level == 1)
                {
                    strSql = strSql + "menu_item_slu where slu_id=";
                }

                strSql = strSql + newId;
                tb = DbHelper.getTableFromSql(strSql);
                if (tb.Rows.Count > 0)
                {
                    MessageBox.Show(PadManager.Properties.Resources.str_id_exist, PadManager.Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.CancelEdit = true;
                    e.Node.BeginEdit();
                    return;
                }
            }
            // A new group id is carried to its pages through major_group, and a new page id is
            // carried to its menu items through slu.
            if (curNode.Level == 0)
            {
                strSql = "update item_main_group set main_group_id=" + newId;
                strSql = strSql + ",main_group_name= '" + common.DbFormatStr(name);
                strSql = strSql + "' where main_group_id=" + oldId;
                DbHelper.ExecuteSQL(strSql);
                strSql = "update menu_item_slu set major_group=" + newId;
                strSql = strSql + " where major_group=" + oldId;
                DbHelper.ExecuteSQL(strSql);
            }
            else if (curNode.Level == 1)
            {
                strSql = "update menu_item_slu set slu_id=" + newId;
                strSql = strSql + " where slu_id=" + oldId;
                DbHelper.ExecuteSQL(strSql);

                strSql = "update menu_item set slu=" + newId;
                strSql = strSql + " where slu=" + oldId;
                DbHelper.ExecuteSQL(strSql);
            }
            // The node's time window and, for a group, its custom menu flags follow it to the new id.
            SQLiteCommand cmd = new SQLiteCommand("update menu_hide set key_id=@new where level=@level and key_id=@old", DbHelper.getConn());
            // Appending a second statement lets one ExecuteNonQuery update both tables with the
            // same @new and @old values.
            if (curNode.Level == 0) cmd.CommandText += ";update extra_menu_type set menu_id=@new where menu_id=@old";
            cmd.Parameters.AddWithValue("@new", newId);
            cmd.Parameters.AddWithValue("@old", oldId);
            cmd.Parameters.AddWithValue("@level", curNode.Level);
            cmd.ExecuteNonQuery();
            // The node, both text boxes and curNode are all pointed at the new id and name.
            node.Name = newId;
            node.Text = curNode.Name + "-" + name;  

            textBox_id.Text = newId;
            textBox_name.Text = name;
            treeView1.SelectedNode = node;
            curNode = node;
            // The text built above stays; the raw label would replace it.
            e.CancelEdit = true;
            e.Node.EndEdit(false);
        }
        /// <summary>
        /// Starts label editing on the current node; BeforeLabelEdit still refuses "-1" and the
        /// nodes under it.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (this.curNode != null)
            {
                curNode.BeginEdit();
            }
        }
        /// <summary>
        /// Adds a page under the selected group, or as a sibling under the selected page's group.
        /// With nothing selected, it adds a main group instead.
        /// </summary>
        private void miNewNode_Click(object sender, EventArgs e)
        {
            // This local hides the curNode field and holds the tree's current selection.
            TreeNode curNode = treeView1.SelectedNode;
            if (curNode == null)
            {
                this.miNewMainMenu_Click(sender, e);
                return;
            }
            if ((curNode.Level == 0 && curNode.Name == "-1") || (curNode.Level == 1 && curNode.Parent.Name == "-1")) return;
            string strsql = "";
            string newNodeId = "-1";
            DbHelper.Convert2Int(curNode.Name);
            int newId = -1;
            string defaultStr = PadManager.Properties.Resources.str_new_node;

            if (curNode.Level == 0)
            {
                defaultStr = PadManager.Properties.Resources.str_insert_slu;
                // A -1 from DbHelper.getId aborts before anything is inserted.
                newId = DbHelper.getId("menu_item_slu", "slu_id", 1);
                if (newId == -1) return;
                strsql = "insert into menu_item_slu(slu_id,slu_name,major_group)";
                strsql = strsql + " values('" + newId + "','" + common.DbFormatStr(PadManager.Properties.Resources.str_insert_slu) + "','" + curNode.Name + "')";
            }
            else if (curNode.Level == 1)
            {
                defaultStr = PadManager.Properties.Resources.str_insert_slu;
                newId = DbHelper.getId("menu_item_slu", "slu_id", 1);
                if (newId == -1) return;
                strsql = "insert into menu_item_slu(slu_id,slu_name,major_group)";
                strsql = strsql + " values('" + newId + "','" + common.DbFormatStr(PadManager.Properties.Resources.str_insert_slu) + "','" + curNode.Parent.Name + "')";

            }
            else return;

            // newNodeId stays "-1" when the insert throws, so a tree node is added only for a
            // row that was inserted.
            try
            {
                DbHelper.ExecuteSQL(strsql);
                newNodeId = newId.ToString();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.ToString(), PadManager.Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            if (newNodeId != "-1")
            {

                // The new node follows the "id-name" form and is then selected, which runs the
                // usual save-then-load in AfterSelect.
                TreeNode newNode = new TreeNode(defaultStr);
                newNode.Name = newNodeId;
                newNode.Text = newNodeId + "-" + defaultStr;

                if (curNode.Level == 1) curNode.Parent.Nodes.Add(newNode);
                else curNode.Nodes.Add(newNode);
                treeView1.SelectedNode = newNode;
            }
        }
        /// <summary>
        /// Inserts a main group with the id from DbHelper.getId and the default class name, then
        /// adds and selects its node at the end of the tree.
        /// </summary>
        private void miNewMainMenu_Click(object sender, EventArgs e)
        {
            string newNodeId = "-1";
            string strsql = "";
            int newId = DbHelper.getId("item_main_group", "main_group_id", 1);
            if (newId == -1) return;
            strsql = "insert into item_main_group(main_group_id,main_group_name)";
            strsql = strsql + " values('" + newId + "','" + PadManager.Properties.Resources.str_insert_class + "')";

            try
            {
                DbHelper.ExecuteSQL(strsql);
                newNodeId = newId.ToString();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.ToString(), PadManager.Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            if (newNodeId != "-1")
            {
                TreeNode newNode = new TreeNode(PadManager.Properties.Resources.str_insert_class);
                newNode.Name = newNodeId;
                newNode.Text = newNodeId + "-" + PadManager.Properties.Resources.str_insert_class;
                treeView1.Nodes.Add(newNode);
                treeView1.SelectedNode = newNode;
            }
        }
        /// <summary>
        /// After confirmation, deletes the selected group or page. The "-1" node and its children
        /// are left alone, and a group that still has pages in the tree is refused. Deleting a page
        /// removes its menu_item rows first.
        /// </summary>
        private void miDeleteNode_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show(PadManager.Properties.Resources.str_sure_del, PadManager.Properties.Resources.login_note, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                TreeNode curNode = treeView1.SelectedNode;
                switch (curNode.Level)
                {
                    case 0:
                        if (curNode.Name.Equals("-1")) return;
                        if (curNode.Nodes.Count > 0)
                        {
                            MessageBox.Show(PadManager.Properties.Resources.str_del_note_error, PadManager.Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        DbHelper.ExecuteSQL("delete from item_main_group where main_group_id=" + curNode.Name);
                        break;
                    case 1:
                        if (curNode.Parent.Name.Equals("-1")) return;
                        if (curNode.Nodes.Count > 0)
                        {
                            MessageBox.Show(PadManager.Properties.Resources.str_del_note_error, PadManager.Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        DbHelper.ExecuteSQL("delete from menu_item where slu=" + curNode.Name.ToString());
                        DbHelper.ExecuteSQL("delete from menu_item_slu where slu_id=" + curNode.Name);
                        break;
                    default:
                        return;
                }
                // The field is cleared before removal so that an AfterSelect raised by the removal
                // loads the next node without saving the deleted one.
                this.curNode = null;
                curNode.Remove();
            }
        }
        private void miExpandAll_Click(object sender, EventArgs e)
        {
            treeView1.ExpandAll();
        }
        private void miCollaspeAll_Click(object sender, EventArgs e)
        {
            treeView1.CollapseAll();
        }
        /// <summary>
        /// Fits the context menu to curNode, the last selected node, not the node under the
        /// pointer. The delete text depends on the level, rename shows only for real groups, and
        /// move shows only for real pages.
        /// </summary>
        private void contextMenuOfTv_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.curNode == null) return;
            if (this.curNode.Level == 0)
            {
                this.miDeleteNode.Text = PadManager.Properties.Resources.str_del_group;
            }
            else
            {
                this.miDeleteNode.Text = PadManager.Properties.Resources.str_del_page;
            }
            if (this.curNode.Level == 0 && this.curNode.Name != "-1")
            { this.toolStripMenuItem1.Visible = true; }
            else
            { this.toolStripMenuItem1.Visible = false; }
            this.ToolStripMenuItem_move.Visible = false;
            if (this.curNode.Level != 1) return;
            if (this.curNode.Parent.Name == "-1") return;
            this.ToolStripMenuItem_move.Visible = true;
            // The move submenu is rebuilt on each opening, so it lists the groups as they are at
            // that moment.
            this.ChangePage();
        }
        /// <summary>
        /// Clears and refills the move submenu with one entry per main group; each entry's Name is
        /// the group id that MovePageDb reads.
        /// </summary>
        private void ChangePage()
        {
            DataTable dtMainGroup = DbHelper.getTableFromSql("select main_group_id,main_group_name from item_main_group order by main_group_id");
            this.ToolStripMenuItem_move.DropDownItems.Clear();
            if (dtMainGroup != null && dtMainGroup.Rows.Count > 0)
            {
                for (int k = 0; k < dtMainGroup.Rows.Count; k++)
                {
                    ToolStripMenuItem tmsi = new ToolStripMenuItem();
                    tmsi.Name = dtMainGroup.Rows[k]["main_group_id"].ToString();
                    tmsi.Text = dtMainGroup.Rows[k]["main_group_id"].ToString() + "-" + dtMainGroup.Rows[k]["main_group_name"].ToString();
                    tmsi.Click += new EventHandler(this.MovePageDb);
                    this.ToolStripMenuItem_move.DropDownItems.Add(tmsi);
                }
            }
        }
        /// <summary>
        /// Moves the current page under the chosen group, both in the tree and in menu_item_slu.
        /// Nothing happens if the page is already in that group.
        /// </summary>
        private void MovePageDb(object sender, EventArgs e)
        {
            if (this.curNode == null) return;
            if (this.curNode.Level != 1) return;
            string move_to_name = ((ToolStripMenuItem)sender).Name;
            TreeNode n_parent = new TreeNode();
            TreeNode targetNode = null;
            n_parent=this.curNode.Parent ;
            if (n_parent.Name == move_to_name) return;
            // The target is found among the top-level nodes by matching the entry's Name to a
            // group id.
            for (int i = 0; i < this.treeView1.Nodes.Count; i++)
            {
                if (this.treeView1.Nodes[i].Name == move_to_name)
                { targetNode = this.treeView1.Nodes[i]; break; }
            }
            int maxChildPage = GetMaxTreeChildId(targetNode);
            maxChildPage = DbHelper.getId("menu_pages", "page_id", maxChildPage);
            this.curNode = this.treeView1.SelectedNode;
            // The page is added as a clone under the target, then the original is removed. curNode
            // is cleared first, so the removal does not trigger a save of the page.
            TreeNode copy = (TreeNode)this.curNode.Clone();
            TreeNode original = this.curNode;
            targetNode.Nodes.Add(copy);
            this.curNode = null;
            n_parent.Nodes.Remove(original);
            SaveMovedNode(copy, targetNode);
           }
        /// <summary>
        /// Points the page's major_group at the target group's id. Only level-1 nodes build an
        /// update, and the returned string is always empty.
        /// </summary>
        public string SaveMovedNode(TreeNode nFrom, TreeNode nTo)
        {
               string strSql = "";
               if (nFrom.Level == 1)
               {
                   strSql = "update menu_item_slu set major_group=" + nTo.Name;
                    strSql = strSql + " where slu_id =" + nFrom.Name;
               }
          
            DbHelper.ExecuteSQL(strSql);
            return "";
        }
        /// <summary>
        /// 获得树节点中的子节点的最大Id，maxChildId为此菜单下页id里面最大的
        /// </summary>
        /// <param name="tn"></param>
        private int GetMaxTreeChildId(TreeNode tn)
        {
            // Starts at the group id times 100 and keeps the largest child id. For example, group
            // 3 with pages 250 and 310 gives 310, and with only page 120 gives 300. Every Name
            // involved must parse as an int.
            int maxChildId = int.Parse(tn.Name) * 100;
            for (int i = 0; i < tn.Nodes.Count; i++)
            {
                int id = int.Parse(tn.Nodes[i].Name.ToString());
                if (id > maxChildId)
                {
                    maxChildId = id;
                }
            }
            return maxChildId;//返回此菜单中子菜单中的页面id最大的一个
        }

        /// <summary>
        /// The pickers can be edited only while a time window is wanted; saveToTable reads the
        /// checkbox, not the pickers' enabled state.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            dateTimePicker_start.Enabled=checkBox1.Checked;
            dateTimePicker_end.Enabled=checkBox1.Checked;
        }

        /// <summary>
        /// Disposing components also disposes the context menu, which InitializeComponent created
        /// inside that container.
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
        /// Designer layout and event wiring, including AfterSelect, the two label-edit events and
        /// the context-menu handlers. initItem later overrides several positions, sizes, texts and
        /// images set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBox_name = new System.Windows.Forms.TextBox();
            this.label_id = new System.Windows.Forms.Label();
            this.label_name = new System.Windows.Forms.Label();
            this.button_close = new System.Windows.Forms.Button();
            this.textBox_id = new System.Windows.Forms.TextBox();
            this.button_save = new System.Windows.Forms.Button();
            this.button_del = new System.Windows.Forms.Button();
            this.contextMenuOfTv = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miNewNode = new System.Windows.Forms.ToolStripMenuItem();
            this.miNewMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.miDeleteNode = new System.Windows.Forms.ToolStripMenuItem();
            this.Misep1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_move = new System.Windows.Forms.ToolStripMenuItem();
            this.miExpandAll = new System.Windows.Forms.ToolStripMenuItem();
            this.miCollaspeAll = new System.Windows.Forms.ToolStripMenuItem();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.dateTimePicker_start = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_end = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label_menu_type = new System.Windows.Forms.Label();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.contextMenuOfTv.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(324, 186);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(623, 508);
            this.panel1.TabIndex = 1;
            // 
            // textBox_name
            // 
            this.textBox_name.AcceptsReturn = true;
            this.textBox_name.Location = new System.Drawing.Point(618, 35);
            this.textBox_name.MaxLength = 50;
            this.textBox_name.Multiline = true;
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.ReadOnly = true;
            this.textBox_name.Size = new System.Drawing.Size(192, 44);
            this.textBox_name.TabIndex = 14;
            // 
            // label_id
            // 
            this.label_id.AutoSize = true;
            this.label_id.BackColor = System.Drawing.Color.Transparent;
            this.label_id.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_id.Location = new System.Drawing.Point(319, 40);
            this.label_id.Name = "label_id";
            this.label_id.Size = new System.Drawing.Size(21, 15);
            this.label_id.TabIndex = 16;
            this.label_id.Text = "ID:";
            // 
            // label_name
            // 
            this.label_name.AutoSize = true;
            this.label_name.BackColor = System.Drawing.Color.Transparent;
            this.label_name.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_name.Location = new System.Drawing.Point(535, 38);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(36, 15);
            this.label_name.TabIndex = 15;
            this.label_name.Text = "名称:";
            // 
            // button_close
            // 
            this.button_close.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_close.Location = new System.Drawing.Point(843, 61);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(75, 36);
            this.button_close.TabIndex = 12;
            this.button_close.Text = "关闭";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // textBox_id
            // 
            this.textBox_id.Location = new System.Drawing.Point(359, 37);
            this.textBox_id.Name = "textBox_id";
            this.textBox_id.ReadOnly = true;
            this.textBox_id.Size = new System.Drawing.Size(137, 23);
            this.textBox_id.TabIndex = 13;
            // 
            // button_save
            // 
            this.button_save.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_save.Location = new System.Drawing.Point(843, 20);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(75, 36);
            this.button_save.TabIndex = 11;
            this.button_save.Text = "保存";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // button_del
            // 
            this.button_del.BackColor = System.Drawing.Color.Transparent;
            this.button_del.BackgroundImage = PadManager.Properties.Resources.item_delete_2;
            this.button_del.FlatAppearance.BorderSize = 0;
            this.button_del.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_del.Location = new System.Drawing.Point(83, 662);
            this.button_del.Name = "button_del";
            this.button_del.Size = new System.Drawing.Size(94, 32);
            this.button_del.TabIndex = 54;
            this.button_del.Text = "  删除";
            this.button_del.UseVisualStyleBackColor = false;
            this.button_del.Visible = false;
            this.button_del.Click += new System.EventHandler(this.miDeleteNode_Click);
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
            this.contextMenuOfTv.Size = new System.Drawing.Size(165, 164);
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
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(164, 22);
            this.toolStripMenuItem1.Text = "重命名";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // ToolStripMenuItem_move
            // 
            this.ToolStripMenuItem_move.Name = "ToolStripMenuItem_move";
            this.ToolStripMenuItem_move.Size = new System.Drawing.Size(164, 22);
            this.ToolStripMenuItem_move.Text = "移动到";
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
            // treeView1
            // 
            this.treeView1.ContextMenuStrip = this.contextMenuOfTv;
            this.treeView1.HideSelection = false;
            this.treeView1.LabelEdit = true;
            this.treeView1.Location = new System.Drawing.Point(25, 126);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(236, 530);
            this.treeView1.TabIndex = 0;
            this.treeView1.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_BeforeLabelEdit);
            this.treeView1.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_AfterLabelEdit);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.BackColor = System.Drawing.Color.Transparent;
            this.checkBox1.Location = new System.Drawing.Point(324, 99);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(89, 21);
            this.checkBox1.TabIndex = 55;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = false;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // dateTimePicker_start
            // 
            this.dateTimePicker_start.AllowDrop = true;
            this.dateTimePicker_start.CustomFormat = "HH:mm:ss";
            this.dateTimePicker_start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_start.Location = new System.Drawing.Point(538, 97);
            this.dateTimePicker_start.Name = "dateTimePicker_start";
            this.dateTimePicker_start.ShowUpDown = true;
            this.dateTimePicker_start.Size = new System.Drawing.Size(75, 23);
            this.dateTimePicker_start.TabIndex = 56;
            this.dateTimePicker_start.Value = new System.DateTime(2017, 11, 4, 0, 0, 0, 0);
            // 
            // dateTimePicker_end
            // 
            this.dateTimePicker_end.CustomFormat = "HH:mm:ss";
            this.dateTimePicker_end.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_end.Location = new System.Drawing.Point(643, 96);
            this.dateTimePicker_end.Name = "dateTimePicker_end";
            this.dateTimePicker_end.ShowUpDown = true;
            this.dateTimePicker_end.Size = new System.Drawing.Size(75, 23);
            this.dateTimePicker_end.TabIndex = 57;
            this.dateTimePicker_end.Value = new System.DateTime(2017, 11, 4, 23, 59, 59, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(619, 102);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(18, 17);
            this.label1.TabIndex = 58;
            this.label1.Text = "--";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.label_menu_type);
            this.panel2.Controls.Add(this.checkedListBox1);
            this.panel2.Location = new System.Drawing.Point(322, 122);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(625, 40);
            this.panel2.TabIndex = 59;
            // 
            // label_menu_type
            // 
            this.label_menu_type.AutoSize = true;
            this.label_menu_type.Location = new System.Drawing.Point(3, 15);
            this.label_menu_type.Name = "label_menu_type";
            this.label_menu_type.Size = new System.Drawing.Size(56, 17);
            this.label_menu_type.TabIndex = 1;
            this.label_menu_type.Text = "专有菜单";
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(232)))), ((int)(((byte)(226)))));
            this.checkedListBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new System.Drawing.Point(101, 13);
            this.checkedListBox1.MultiColumn = true;
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(521, 18);
            this.checkedListBox1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(325, 165);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(219, 17);
            this.label2.TabIndex = 60;
            this.label2.Text = "推荐比例16:9，单张图片建议不超过1M";
            // 
            // ItemManage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(982, 724);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTimePicker_end);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.dateTimePicker_start);
            this.Controls.Add(this.textBox_name);
            this.Controls.Add(this.button_del);
            this.Controls.Add(this.label_id);
            this.Controls.Add(this.label_name);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.textBox_id);
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.treeView1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ItemManage";
            this.Text = "ItemManage";
            this.contextMenuOfTv.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
