/*
 * Provides a window for editing condiment groups and the menu items that belong to each one,
 * backed by the condiment_groups and condiment_membership tables through DbHelper. Each group is
 * shown as a top-level tree node whose Name is the group id and whose Text is "id-name". Selecting
 * a node first writes the name of the previously shown group back to the database, then loads the
 * new group's id and name into the text boxes and its member items into the grid. Tree
 * context-menu entries add or delete groups, and label edits can change a group's id and name. The
 * grid buttons add members chosen in a ChooseCondimentItem dialog or remove selected members, and
 * the grid is reloaded afterwards. The field curNode is shared by all these handlers and marks the
 * group currently shown in the text boxes and grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;

namespace SytaTor
{
    public class itemCondiment : Form
    {
        private bool isChange;
        private MyTreeView treeView1;
        private System.Windows.Forms.TextBox textBox_name;
        private System.Windows.Forms.TextBox textBox_id;
        private System.Windows.Forms.Label label_id;
        private System.Windows.Forms.Label label_name;
        private System.Windows.Forms.GroupBox groupBox_info;
        private System.Windows.Forms.Button button_save;
        private System.Windows.Forms.Button button_close;
        private System.Windows.Forms.ContextMenuStrip contextMenuOfTv;
        private System.Windows.Forms.ToolStripMenuItem miNewNode;
        private System.Windows.Forms.ToolStripMenuItem miDeleteNode;
        private System.Windows.Forms.ToolStripMenuItem miExpandAll;
        private System.Windows.Forms.ToolStripMenuItem miCollaspeAll;
        private System.Windows.Forms.ToolStripSeparator MiSep2;
        private System.Windows.Forms.ToolStripMenuItem miShowPlusMinus;
        private System.Windows.Forms.Label label_fullpath;
        private System.Windows.Forms.Button button_del;
        private System.Windows.Forms.Button button_addYiyou;
        private DataGridView dataGridView1;
        /// <summary>
        /// The group whose data fills the text boxes and grid. It starts as a detached node with an
        /// empty Name, so the first selection sees a change and saveToTable returns early without
        /// writing.
        /// </summary>
        private TreeNode curNode = new TreeNode();
        private int gItemNum = 20;
        private System.ComponentModel.IContainer components = null;

        public itemCondiment()
        {
            // Controls must exist before any of the following lines touch them. initData selects
            // the first node, which raises AfterSelect, so the first group is already loaded when
            // the constructor finishes.
            this.InitializeComponent();
            Icon = SytaTor.Properties.Resources.server_listen;
            treeView1.nodeMoved = new MyTreeView.MoveNodeDelegate(SaveMovedNode);
            this.initItem();
            this.initData();
            // The designer adds only miNewNode and miDeleteNode to this menu, so items 0 and 1 are
            // those two.
            this.contextMenuOfTv.Items[0].Text = SytaTor.Properties.Resources.str_insert_node;
            this.contextMenuOfTv.Items[1].Text = SytaTor.Properties.Resources.str_del_node;

            // This runs after initItem and replaces the group box caption that initItem set.
            groupBox_info.Text = SytaTor.Properties.Resources.im_genral;
            // The handler is attached only after initData, so filling textBox_name for the first
            // selected group does not raise it.
            textBox_name.TextChanged += new System.EventHandler(textChanged);
        }

        void textChanged(object sender, EventArgs e)
        {
            isChange = true;
        }

        private void initItem()
        {
            // FullPath joins node texts with this separator. Every node here is added at the root,
            // so the path shown is just the node's own text.
            this.treeView1.PathSeparator = "  ->  ";
            ToolTip tooltip = new ToolTip();
            // All three tooltip delays are in milliseconds.
            tooltip.AutoPopDelay = 500;
            tooltip.InitialDelay = 500;
            tooltip.ReshowDelay = 500;
            tooltip.ShowAlways = true;
            tooltip.SetToolTip(textBox_id, "Id");
            tooltip.SetToolTip(textBox_name, "Name");


            this.Text = SytaTor.Properties.Resources.icondiment_title;
            this.label_id.Text = SytaTor.Properties.Resources.im_label_id;
            this.label_name.Text = SytaTor.Properties.Resources.im_label_name;
            this.groupBox_info.Text = SytaTor.Properties.Resources.im_gb_info;
            this.button_close.Text = SytaTor.Properties.Resources.btn_close;
            this.button_save.Text = SytaTor.Properties.Resources.btn_save;
            this.button_addYiyou.Text = SytaTor.Properties.Resources.im_choose;
            this.button_del.Text = SytaTor.Properties.Resources.im_delete;


        }

        /// <summary>
        /// Rebuilds the tree from condiment_groups. The first column is used as the node Name (the
        /// id), and the Text follows the "id-name" form that the other handlers split apart again.
        /// </summary>
        private void initData()
        {
            treeView1.Nodes.Clear();
            string sql = "select * from condiment_groups";
            DataTable dt = DbHelper.getTableFromSql(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    TreeNode t = new TreeNode();
                    t.Name = dt.Rows[i][0].ToString();
                    t.Text = t.Name + "-" + dt.Rows[i]["groups_name"].ToString();
                    this.treeView1.Nodes.Add((TreeNode)t.Clone());
                }
            }

            if (treeView1.Nodes.Count > 0)
            {
                // Setting SelectedNode raises AfterSelect, which loads this group into the text
                // boxes and grid.
                treeView1.SelectedNode = treeView1.Nodes[0];
            }
        }



        public string SaveMovedNode(TreeNode nFrom, TreeNode nTo)
        {
            return "";
        }

        /// <summary>
        /// The comparison uses Name and Level instead of reference equality, because nodes can be
        /// rebuilt or renamed while still standing for the same group.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Name != curNode.Name || e.Node.Level != curNode.Level)
            {
                // Stores the name typed for the group that is being left before curNode moves to
                // the new node. A result of -1 puts the selection back.
                int iCheckSave = this.saveToTable();
                if (iCheckSave == -1)
                {
                    treeView1.SelectedNode = curNode;
                    return;
                }

            }

            // Returns on a reselect of the same group, for example after the selection was put
            // back above, so the text boxes are not overwritten.
            if (e.Node.Name == curNode.Name && e.Node.Level == curNode.Level)
            {
                return;
            }


            curNode = e.Node;
            label_fullpath.Text = e.Node.FullPath;


            string sql = "";
            this.textBox_id.Text = e.Node.Name;
            string name = e.Node.Text;
            // Removes the "id-" prefix from the node text: a node with Name "12" and Text
            // "12-Sauces" gives Substring(3), which is "Sauces".
            name = name.Substring(e.Node.Name.Length + 1);
            this.textBox_name.Text = name;

            // The grid is loaded only when the group row still exists and the membership query
            // returns a table.
            sql = "select * from condiment_groups where groups_id=" + curNode.Name;
            DataTable dt = DbHelper.getTableFromSql(sql);
            if (dt.Rows.Count > 0)
            {
                sql = "select * from condiment_membership where condiment_groups_id=" + curNode.Name;
                DataTable dtGroup = DbHelper.getTableFromSql(sql);
                if (dtGroup != null)
                {
                    InitGroup(curNode.Name);
                }

            }


        }


        /// <summary>
        /// Binds the grid to the group's members by joining condiment_membership with menu_item.
        /// Column 0 is the group id, column 1 the item id and column 2 the item name, followed by
        /// price and unit; DeleteCondiment reads the item id from column 1, so the order of this
        /// select must not change.
        /// </summary>
        private void InitGroup(string groupId)
        {
            dataGridView1.DataSource = null;
            string sql = "select condiment_groups_id";
            // The column aliases come from localized resources and are placed inside single
            // quotes. Doubling any quote in them keeps each alias a valid quoted string.
            sql = sql + ",menu_item.menu_item_id as '" + SytaTor.Properties.Resources.condiment_dt_id.Replace("'", "''");
            sql = sql + "',menu_item_name as '" + SytaTor.Properties.Resources.condiment_dt_name.Replace("'", "''");
            sql = sql + "',price_1 as '" + SytaTor.Properties.Resources.condiment_dt_price.Replace("'", "''");
            sql = sql + "',unit_1 as '" + SytaTor.Properties.Resources.condiment_dt_unit.Replace("'", "''");
            sql = sql + "' from condiment_membership,menu_item";
            sql = sql + " where condiment_groups_id=" + groupId;
            sql = sql + " and menu_item.menu_item_id =condiment_membership.menu_item_id order by menu_item.menu_item_id";
            DataTable dtMembershipItems = DbHelper.getTableFromSql(sql);
            // The grid is bound to a copy of the table, not to the table DbHelper returned.
            dataGridView1.DataSource = dtMembershipItems.Copy();
            
            // Every row carries the same group id because of the where clause, so that column is
            // hidden.
            dataGridView1.Columns["condiment_groups_id"].Visible = false;
            dataGridView1.ReadOnly = true;
            dataGridView1.Columns[1].Width = 70;
            dataGridView1.Columns[2].Width = 265;






            dataGridView1.RowsDefaultCellStyle.BackColor = Color.FromArgb(200, 220, 150);
            dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = Color.Ivory;
            dataGridView1.BackgroundColor = Color.Ivory;
        }

        /// <summary>
        /// A right click moves the selection to the node under the pointer, so the context menu
        /// entries act on that node. Clicking an empty area gives null and clears the selection.
        /// </summary>
        private void treeView1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                //右键帮定
                TreeView tv = sender as TreeView;
                Point curPoint = tv.PointToClient(Control.MousePosition);
                TreeNode tn = tv.GetNodeAt(curPoint);
                treeView1.SelectedNode = tn;
            }
        }

        private void miNewNode_Click(object sender, EventArgs e)
        {
            TreeNode curTn = treeView1.SelectedNode;
            string sql = "";
            int newId = 1;
            if (curTn != null)
            {
                // The selected node's numeric id, or 1 when nothing is selected, is the third
                // argument to DbHelper.getId. A result of -1 is treated as failure and nothing is
                // inserted.
                newId = DbHelper.Convert2Int(curTn.Name);
            }
            newId = DbHelper.getId("condiment_groups", "groups_id", newId);
            if (newId == -1)
            {

            }
            else
            {
                sql = "insert into condiment_groups(groups_id,groups_name)";
                // The new row gets the resource default name, and the node text below uses the
                // same "id-name" form as initData.
                sql = sql + " values('" + newId + "','" + SytaTor.Properties.Resources.str_new_node + "')";
                DbHelper.ExecuteSQL(sql);
                if (newId != -1)
                {
                    TreeNode t = new TreeNode(SytaTor.Properties.Resources.str_new_node);
                    t.Name = newId.ToString();
                    t.Text = "" + newId + "-" + SytaTor.Properties.Resources.str_new_node;
                    treeView1.Nodes.Add(t);
                    treeView1.SelectedNode = t;
                }
            }


        }

        private void button_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void miDeleteNode_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(SytaTor.Properties.Resources.str_sure_del,
                             SytaTor.Properties.Resources.login_note, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                == DialogResult.Yes)
            {
                TreeNode curTn = treeView1.SelectedNode;
                if (curTn == null)
                {
                    return;
                }
                string sql = "";
                // Deletes the group row and then its memberships, after the user confirms, before
                // removing the node from the tree.
                sql = "delete from condiment_groups where groups_id=" + curTn.Name;
                DbHelper.ExecuteSQL(sql);
                sql = "delete from condiment_membership where condiment_groups_id=" + curTn.Name;
                DbHelper.ExecuteSQL(sql);
                curTn.Remove();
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

        private void miShowPlusMinus_Click(object sender, EventArgs e)
        {
            // Flips the menu check mark and mirrors it on the tree's plus/minus glyphs.
            this.miShowPlusMinus.Checked = !this.miShowPlusMinus.Checked;
            treeView1.ShowPlusMinus = this.miShowPlusMinus.Checked;
        }
        /// <summary>
        /// Writes textBox_name to the groups_name of curNode's group and rebuilds the node text as
        /// "id-name". It returns 0 without writing when there is no current group or its row is
        /// gone.
        /// </summary>
        private int saveToTable()
        {
            isChange = false;
            int res = 0;
            string id = curNode.Name;
            if (curNode == null || curNode.Name == "")
            {
                return 0;
            }
            DataTable dt = DbHelper.getTableFromSql("select * from condiment_groups where groups_id=" + id);
            if (dt.Rows.Count <= 0)
            {
                return 0;
            }
            string sql = "update condiment_groups set groups_name='";
            // Doubling single quotes keeps a typed apostrophe from ending the SQL string literal.
            sql = sql + this.textBox_name.Text.Replace("'", "''") + "'";
            sql = sql + " where groups_id=" + id;
            DbHelper.ExecuteSQL(sql);

            if (curNode.Name != this.textBox_id.Text)
            {
                curNode.Name = this.textBox_id.Text;
            }
            if (curNode.Text != curNode.Name + "-" + this.textBox_name.Text)
            {
                curNode.Text = curNode.Name + "-" + this.textBox_name.Text;
            }
            // TreeNode.FullPath throws when the node is not in a TreeView. Any exception here is
            // ignored and the label keeps its old text.
            try
            {
                label_fullpath.Text = curNode.FullPath;
            }
            catch (Exception)
            {

            }
            return res;


        }


        private void button_save_Click(object sender, EventArgs e)
        {
            saveToTable();
        }

        /// <summary>
        /// Parses an edited label of the form "id-name" and can change both the group's id and its
        /// name, moving its memberships to the new id.
        /// </summary>
        private void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            TreeNode nodeToEdit = e.Node;
            string oldId = nodeToEdit.Name;
            int idValue = 0;
            // A null Label means the edit ended without a change, so there is nothing to save.
            if (e.Label != null)
            {
                if (e.Label.Length <= 0)
                {
                    e.CancelEdit = true;
                    // Cancelling and calling BeginEdit again keeps the user in the editor instead
                    // of accepting an empty label.
                    e.Node.BeginEdit();
                    return;
                }
                else
                {
                    try
                    {
                        // IndexOf returns -1 when there is no dash and 0 when the label starts
                        // with one, so both "Spicy" and "-5-Spicy" are rejected.
                        if (e.Label.IndexOf("-") <= 0)
                        {
                            MessageBox.Show(SytaTor.Properties.Resources.str_note_wrong_idname,
                            SytaTor.Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            e.CancelEdit = true;
                            e.Node.BeginEdit();
                            return;
                        }
                        string tmpId = e.Label.Substring(0, e.Label.IndexOf("-"));
                        DbHelper.Convert2Int(tmpId);
                        // A prefix that is not an integer throws here and is caught below. For
                        // example, "7-Spicy" gives idValue 7.
                        idValue = int.Parse(tmpId);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(SytaTor.Properties.Resources.str_note_wrong_idname,
                            SytaTor.Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        e.CancelEdit = true;
                        e.Node.BeginEdit();
                        return;
                    }
                }
            }
            else
            {
                return;
            }

            // An unchanged label needs no database work.
            if (e.Label == nodeToEdit.Text)
            {
                return;
            }
            // The id is rewritten from the parsed number, so "007-Spicy" becomes id "7".
            string newId = idValue.ToString();
            string newName = e.Label.Substring(e.Label.IndexOf("-") + 1);
            // Truncation to 30 characters matches the MaxLength of textBox_name.
            if (newName.Length > 30)
            {
                newName = newName.Substring(0, 30);
            }
            string sql;
            // An id change is refused when another group already uses the new id, and the user is
            // returned to the editor.
            if (oldId != newId)
            {
                DataTable dt = new DataTable();
                sql = "select * from condiment_groups where groups_id=";
                sql = sql + newId;
                dt = DbHelper.getTableFromSql(sql);
                if (dt.Rows.Count > 0)
                {
                    MessageBox.Show(SytaTor.Properties.Resources.str_id_exist,
                             SytaTor.Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    e.CancelEdit = true;
                    e.Node.BeginEdit();
                    return;
                }
            }
            sql = "update condiment_groups set groups_id=" + newId;
            sql = sql + ",groups_name= '" + newName.Replace("'", "''");
            sql = sql + "' where groups_id=" + oldId;
            DbHelper.ExecuteSQL(sql);
            // Membership rows follow the group to its new id so that its items stay attached.
            sql = "update condiment_membership set condiment_groups_id=" + newId;
            sql = sql + " where condiment_groups_id=" + oldId;
            DbHelper.ExecuteSQL(sql);
            nodeToEdit.Name = newId;
            nodeToEdit.Text = this.curNode.Name + "-" + newName;
            this.textBox_id.Text = newId;
            this.textBox_name.Text = newName;
            treeView1.SelectedNode = nodeToEdit;
            this.curNode = nodeToEdit;
            // The text built above stays; the raw label would replace it.
            e.CancelEdit = true;
            e.Node.EndEdit(false);


            label_fullpath.Text = nodeToEdit.FullPath;
        }

        /// <summary>
        /// A double click on a node that is not expanded opens its label for editing.
        /// </summary>
        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {

            if (!e.Node.IsExpanded)
            {
                e.Node.BeginEdit();
            }
        }
        private void button_addYiyou_Click(object sender, EventArgs e)
        {
            this.ActiveControl = label_id;
            if (treeView1.SelectedNode==null)
            {
                return;
            }

            // The dialog is modal, so gItemList and gIsOk are read only after it closes.
            ChooseCondimentItem ccf = new ChooseCondimentItem(treeView1.SelectedNode.Name);
            ccf.ShowDialog();
            List<string> itemTmp = ccf.gItemList;
            if (itemTmp.Count>0 && curNode != null)
            {
                // Adds one membership row per chosen item id to the current group, using curNode,
                // which AfterSelect keeps equal to the selected node.
                for (int i = 0; i < itemTmp.Count; i++)
                {
                    string sql = "insert into condiment_membership(condiment_groups_id";
                    sql = sql + ",menu_item_id) values(" + curNode.Name + ",";
                    sql = sql + itemTmp[i] + ")";
                    DbHelper.getTableFromSql(sql);
                }
            }
            // The grid is reloaded only when the dialog reports OK.
            if (ccf.gIsOk)
            {
                InitGroup(treeView1.SelectedNode.Name);
            }
            
        }


        private void button_del_Click(object sender, EventArgs e)
        {
            DeleteCondiment();
        }

        /// <summary>
        /// Removes the selected grid rows from condiment_membership for the current group after the
        /// user confirms.
        /// </summary>
        private void DeleteCondiment()
        {
            this.ActiveControl = label_id;
            if (dataGridView1.SelectedRows.Count <= 0)
            {
                return;
            }
            if (MessageBox.Show(SytaTor.Properties.Resources.str_sure_del,
                             SytaTor.Properties.Resources.login_note, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                != DialogResult.Yes)
            {
                return;
            }
            // Goes from the last selected row to the first, because removing a row shrinks
            // SelectedRows and lower indices stay valid only when handled last.
            for (int i = dataGridView1.SelectedRows.Count - 1; i >= 0; --i)
            {
                // Cell 1 is the menu_item_id column defined by the select in InitGroup.
                string selectItemId = dataGridView1.SelectedRows[i].Cells[1].Value.ToString();
                string sql = "delete from condiment_membership where menu_item_id=" + selectItemId;
                sql = sql + " and condiment_groups_id=" + curNode.Name;
                DbHelper.getTableFromSql(sql);

                dataGridView1.Rows.Remove(dataGridView1.SelectedRows[i]);
            }
            // Under Mono, Rows.Remove on a bound grid can remove another row, so the group is
            // shown again from the file.
            InitGroup(curNode.Name);
        }
        /// <summary>
        /// Clean up any resources being used.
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
        /// Creates and lays out the controls and wires the event handlers. The tree is a MyTreeView
        /// with label editing turned on and the two-item context menu attached.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textBox_name = new System.Windows.Forms.TextBox();
            this.textBox_id = new System.Windows.Forms.TextBox();
            this.label_id = new System.Windows.Forms.Label();
            this.label_name = new System.Windows.Forms.Label();
            this.groupBox_info = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.button_del = new System.Windows.Forms.Button();
            this.button_addYiyou = new System.Windows.Forms.Button();
            this.button_save = new System.Windows.Forms.Button();
            this.button_close = new System.Windows.Forms.Button();
            this.contextMenuOfTv = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miNewNode = new System.Windows.Forms.ToolStripMenuItem();
            this.miDeleteNode = new System.Windows.Forms.ToolStripMenuItem();
            this.miExpandAll = new System.Windows.Forms.ToolStripMenuItem();
            this.miCollaspeAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MiSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.miShowPlusMinus = new System.Windows.Forms.ToolStripMenuItem();
            this.label_fullpath = new System.Windows.Forms.Label();
            this.treeView1 = new MyTreeView();
            this.groupBox_info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuOfTv.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox_name
            // 
            this.textBox_name.Location = new System.Drawing.Point(518, 127);
            this.textBox_name.MaxLength = 30;
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new System.Drawing.Size(175, 21);
            this.textBox_name.TabIndex = 1;
            // 
            // textBox_id
            // 
            this.textBox_id.Location = new System.Drawing.Point(304, 127);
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
            this.label_id.Location = new System.Drawing.Point(264, 130);
            this.label_id.Name = "label_id";
            this.label_id.Size = new System.Drawing.Size(21, 15);
            this.label_id.TabIndex = 2;
            this.label_id.Text = "ID:";
            // 
            // label_name
            // 
            this.label_name.AutoSize = true;
            this.label_name.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_name.Location = new System.Drawing.Point(469, 130);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(36, 15);
            this.label_name.TabIndex = 2;
            this.label_name.Text = "名称:";
            // 
            // groupBox_info
            // 
            this.groupBox_info.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.groupBox_info.Controls.Add(this.dataGridView1);
            this.groupBox_info.Controls.Add(this.button_del);
            this.groupBox_info.Controls.Add(this.button_addYiyou);
            this.groupBox_info.Location = new System.Drawing.Point(261, 159);
            this.groupBox_info.Name = "groupBox_info";
            this.groupBox_info.Size = new System.Drawing.Size(616, 511);
            this.groupBox_info.TabIndex = 2;
            this.groupBox_info.TabStop = false;
            this.groupBox_info.Text = "基本信息";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(19, 58);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(579, 430);
            this.dataGridView1.TabIndex = 50;
            // 
            // button_del
            // 
            this.button_del.BackgroundImage = global::SytaTor.Properties.Resources.item_delete_2;
            this.button_del.FlatAppearance.BorderSize = 0;
            this.button_del.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_del.Location = new System.Drawing.Point(409, 20);
            this.button_del.Name = "button_del";
            this.button_del.Size = new System.Drawing.Size(94, 32);
            this.button_del.TabIndex = 49;
            this.button_del.Text = "  删除";
            this.button_del.UseVisualStyleBackColor = true;
            this.button_del.Click += new System.EventHandler(this.button_del_Click);
            // 
            // button_addYiyou
            // 
            this.button_addYiyou.BackgroundImage = global::SytaTor.Properties.Resources.item_add;
            this.button_addYiyou.FlatAppearance.BorderSize = 0;
            this.button_addYiyou.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_addYiyou.Location = new System.Drawing.Point(294, 20);
            this.button_addYiyou.Name = "button_addYiyou";
            this.button_addYiyou.Size = new System.Drawing.Size(94, 32);
            this.button_addYiyou.TabIndex = 48;
            this.button_addYiyou.Text = "       选择已有";
            this.button_addYiyou.UseVisualStyleBackColor = true;
            this.button_addYiyou.Click += new System.EventHandler(this.button_addYiyou_Click);
            // 
            // button_save
            // 
            this.button_save.Location = new System.Drawing.Point(799, 26);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(75, 36);
            this.button_save.TabIndex = 3;
            this.button_save.Text = "保存";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // button_close
            // 
            this.button_close.Location = new System.Drawing.Point(799, 67);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(75, 38);
            this.button_close.TabIndex = 4;
            this.button_close.Text = "关闭";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // contextMenuOfTv
            // 
            this.contextMenuOfTv.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miNewNode,
            this.miDeleteNode});
            this.contextMenuOfTv.Name = "contextMenuOfTv";
            this.contextMenuOfTv.Size = new System.Drawing.Size(155, 48);
            // 
            // miNewNode
            // 
            this.miNewNode.Name = "miNewNode";
            this.miNewNode.Size = new System.Drawing.Size(154, 22);
            this.miNewNode.Text = "添加新节点(&N)";
            this.miNewNode.Click += new System.EventHandler(this.miNewNode_Click);
            // 
            // miDeleteNode
            // 
            this.miDeleteNode.Name = "miDeleteNode";
            this.miDeleteNode.Size = new System.Drawing.Size(154, 22);
            this.miDeleteNode.Text = "删除节点(&D)";
            this.miDeleteNode.Click += new System.EventHandler(this.miDeleteNode_Click);
            // 
            // miExpandAll
            // 
            this.miExpandAll.Name = "miExpandAll";
            this.miExpandAll.Size = new System.Drawing.Size(32, 19);
            // 
            // miCollaspeAll
            // 
            this.miCollaspeAll.Name = "miCollaspeAll";
            this.miCollaspeAll.Size = new System.Drawing.Size(32, 19);
            // 
            // MiSep2
            // 
            this.MiSep2.Name = "MiSep2";
            this.MiSep2.Size = new System.Drawing.Size(6, 6);
            // 
            // miShowPlusMinus
            // 
            this.miShowPlusMinus.Name = "miShowPlusMinus";
            this.miShowPlusMinus.Size = new System.Drawing.Size(32, 19);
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
            // treeView1
            // 
            this.treeView1.AllowDrop = true;
            this.treeView1.ContextMenuStrip = this.contextMenuOfTv;
            this.treeView1.HideSelection = false;
            this.treeView1.LabelEdit = true;
            this.treeView1.Location = new System.Drawing.Point(12, 26);
            this.treeView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treeView1.MultiSelect = false;
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedNodes = new System.Windows.Forms.TreeNode[0];
            this.treeView1.Size = new System.Drawing.Size(233, 566);
            this.treeView1.TabIndex = 0;
            this.treeView1.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseDoubleClick);
            this.treeView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseClick);
            this.treeView1.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_AfterLabelEdit);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // itemCondiment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(889, 715);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.groupBox_info);
            this.Controls.Add(this.label_name);
            this.Controls.Add(this.label_id);
            this.Controls.Add(this.textBox_id);
            this.Controls.Add(this.label_fullpath);
            this.Controls.Add(this.textBox_name);
            this.Controls.Add(this.treeView1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "itemCondiment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "itemManage";
            this.groupBox_info.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuOfTv.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


    }
}
