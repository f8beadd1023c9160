/*
 * Edits the ingredients table through a flat tree whose node Name is the row id and whose Text is
 * "id-name". initData adds one root node per row and selects the first. AfterSelect then saves the
 * node the fields belonged to through saveToTable before loading the new node's description and
 * picture; curNode tracks which node the fields show. Inline label edits can change both id and
 * name, and they rewrite the matching ingredient_id values in ingredients_membership. The context
 * menu inserts a row with an id from DbHelper.getId or deletes the selected row along with its
 * membership rows.
 */
namespace SytaTor
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class ingredients : Form
    {
        private MyTreeView treeView1;
        /// <summary>
        /// Starts as a node with an empty Name, so the save triggered by the first selection
        /// returns without writing anything.
        /// </summary>
        private TreeNode curNode = new TreeNode();
        private TextBox textBox_name;
        private TextBox textBox_id;
        private Label label_id;
        private Label label_name;
        private GroupBox groupBox_info;
        private Button button_save;
        private Button button_close;
        /// <summary>
        /// Set by textChanged when the name or detail box is edited, and cleared at the start of
        /// saveToTable.
        /// </summary>
        private bool isChange = false;
        private ContextMenuStrip contextMenuOfTv;
        private ToolStripMenuItem miNewNode;
        private ToolStripMenuItem miDeleteNode;
        private ToolStripSeparator Misep1;
        private ToolStripMenuItem miExpandAll;
        private ToolStripMenuItem miCollaspeAll;
        private ToolStripSeparator MiSep2;
        private ToolStripMenuItem miShowPlusMinus;
        private ToolStripMenuItem miShowLine;
        private PictureBox pictureBox2;
        private TextBox textBox_detail;
        private Label label_fullpath;
        private GroupBox groupBox1;

        public ingredients()
        {
            this.InitializeComponent();
            this.initItem();
            this.initData();
            // Items 0 and 1 are miNewNode and miDeleteNode, in the order InitializeComponent adds
            // them.
            this.contextMenuOfTv.Items[0].Text = Properties.Resources.str_insert_node;
            this.contextMenuOfTv.Items[1].Text = Properties.Resources.str_del_node;
            // Hooked after initData, so filling the boxes for the first selected node does not set
            // isChange.
            this.textBox_name.TextChanged += new EventHandler(this.textChanged);
            this.textBox_detail.TextChanged += new EventHandler(this.textChanged);
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void button_save_Click(object sender, EventArgs e)
        {
            this.saveToTable();
        }

        /// <summary>
        /// Writes the name, picture file name and description for curNode's row, keyed by the
        /// node's Name before the call. It then brings the node's Name and Text in line with the
        /// boxes. It returns 0 on each path here, and also when curNode has no Name.
        /// </summary>
        private int saveToTable()
        {
            this.isChange = false;
            int result = 0;
            string oldId = this.curNode.Name;
            if ((this.curNode == null) || (this.curNode.Name == ""))
            {
                return 0;
            }
            string sql = "update ingredients set name='";
            // Single quotes are doubled so the text stays inside the SQL literal; a name a'b is
            // written as 'a''b'.
            sql = sql + this.textBox_name.Text.Replace("'", "''") + "',";
            // Only the file name is stored. AfterSelect loads it from ./file/image/, so a picture
            // chosen elsewhere is copied into that folder first. GetFileName gives null when no
            // image location is set, hence the fallback to "".
            string fileName = DbHelper.CopyToImageFolder(this.pictureBox2.ImageLocation);
            sql = sql + " picture='" + (fileName ?? "").Replace("'", "''") + "',";
            sql = sql + " desc='" + this.textBox_detail.Text.Replace("'", "''") + "'";
            // The id is spliced without quotes, so Name must hold numeric text.
            sql = sql + " where id=" + oldId;
            DbHelper.ExecuteSQL(sql);
            // textBox_id is read-only and is only set from node names, so this normally leaves
            // Name unchanged.
            if (this.curNode.Name != this.textBox_id.Text)
            {
                this.curNode.Name = this.textBox_id.Text;
            }
            // The text is rebuilt as "id-name", so id 12 with name Salt gives "12-Salt".
            if (this.curNode.Text != (this.curNode.Name + "-" + this.textBox_name.Text))
            {
                this.curNode.Text = this.curNode.Name + "-" + this.textBox_name.Text;
            }
            // FullPath joins node texts with the "  ->  " separator set in initItem. The catch
            // keeps the return when FullPath fails, as it does for a node no longer in a tree.
            try
            {
                this.label_fullpath.Text = this.curNode.FullPath;
                return result;
            }
            catch (Exception)
            {
                return result;
            }
        }

        private void textChanged(object sender, EventArgs e)
        {
            this.isChange = true;
        }

        private void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            TreeNode node = e.Node;
            string oldId = node.Name;
            // e.Label is null when the edit was cancelled, and then nothing is changed.
            if (e.Label != null)
            {
                // Cancelling and reopening the edit keeps the old text and makes the user try
                // again.
                if (e.Label.Length <= 0)
                {
                    e.CancelEdit = true;
                    e.Node.BeginEdit();
                }
                else
                {
                    try
                    {
                        // The label needs a '-' after at least one character. IndexOf gives -1
                        // when there is no dash and 0 when the dash comes first, and both fail
                        // this check.
                        if (e.Label.IndexOf("-") <= 0)
                        {
                            MessageBox.Show(Properties.Resources.str_note_wrong_idname, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            e.CancelEdit = true;
                            e.Node.BeginEdit();
                            return;
                        }
                        // int.Parse throws for a non-numeric id part, and the catch then shows the
                        // same message. "12-Salt" passes, but "ab-Salt" fails.
                        string idText = e.Label.Substring(0, e.Label.IndexOf("-"));
                        DbHelper.Convert2Int(idText);
                        int.Parse(idText);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(Properties.Resources.str_note_wrong_idname, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        e.CancelEdit = true;
                        e.Node.BeginEdit();
                        return;
                    }
                    if (e.Label != node.Text)
                    {
                        // The split is at the first '-', so "12-Sea-Salt" gives id 12 and name
                        // "Sea-Salt". The name is cut to 30 characters, which matches
                        // textBox_name's MaxLength.
                        string newId = e.Label.Substring(0, e.Label.IndexOf("-"));
                        string newName = e.Label.Substring(e.Label.IndexOf("-") + 1);
                        if (newName.Length > 30)
                        {
                            newName = newName.Substring(0, 30);
                        }
                        // The id-taken check runs only when the id changes. An existing row with
                        // the new id blocks the rename.
                        if (oldId != newId)
                        {
                            DataTable table = new DataTable();
                            string query = "select * from ingredients where id=";
                            query = query + newId;
                            table = DbHelper.getTableFromSql(query);
                            if (table.Rows.Count > 0)
                            {
                                MessageBox.Show(Properties.Resources.str_id_exist, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                e.CancelEdit = true;
                                e.Node.BeginEdit();
                                return;
                            }
                        }
                        // The ingredients row is updated by its old id first. The membership rows
                        // are then re-pointed from the old id to the new one, so their links
                        // follow the rename.
                        string sql = "update ingredients set id=" + newId;
                        sql = sql + ",name= '" + newName.Replace("'", "''");
                        sql = sql + "' where id=" + oldId;
                        DbHelper.ExecuteSQL(sql);
                        sql = "update ingredients_membership set ingredient_id=" + newId;
                        sql = sql + " where ingredient_id=" + oldId;
                        DbHelper.ExecuteSQL(sql);
                        node.Name = newId;
                        node.Text = this.curNode.Name + "-" + newName;
                        this.textBox_id.Text = newId;
                        this.textBox_name.Text = newName;
                        this.treeView1.SelectedNode = node;
                        this.curNode = node;
                        // The text built above stays; the raw label would replace it.
                        e.CancelEdit = true;
                        e.Node.EndEdit(false);
                        this.label_fullpath.Text = this.curNode.FullPath;
                    }
                }
            }
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Runs only when the selection reaches a node with another Name or Level than curNode,
            // and it saves curNode before anything is loaded.
            if ((e.Node.Name != this.curNode.Name) || (e.Node.Level != this.curNode.Level))
            {
                if (this.saveToTable() == -1)
                {
                    this.treeView1.SelectedNode = this.curNode;
                    return;
                }
                // saveToTable can rename curNode from textBox_id, so the comparison is made again
                // after the save.
                if ((e.Node.Name == this.curNode.Name) && (e.Node.Level == this.curNode.Level))
                {
                    return;
                }
                this.curNode = e.Node;
                this.label_fullpath.Text = e.Node.FullPath;
                string sql = "";
                this.textBox_id.Text = e.Node.Name;
                string text = e.Node.Text;
                // The name is the text after the "id-" prefix: Name "12" with Text "12-Salt" skips
                // 3 characters and gives "Salt".
                text = text.Substring(e.Node.Name.Length + 1);
                this.textBox_name.Text = text;
                sql = "select * from ingredients where id=" + this.curNode.Name;
                DataTable table = DbHelper.getTableFromSql(sql);
                // With no matching row, the description and picture keep the previous node's
                // values.
                if (table.Rows.Count > 0)
                {
                    this.textBox_detail.Text = table.Rows[0]["desc"].ToString();
                    string pictureFile = table.Rows[0]["picture"].ToString();
                    try
                    {
                        // A missing or unreadable file clears the picture instead of failing the
                        // selection.
                        this.pictureBox2.Load("./file/image/" + pictureFile);
                    }
                    catch (Exception)
                    {
                        this.pictureBox2.Image = null;
                    }
                }
            }
        }

        private void treeView1_MouseClick(object sender, MouseEventArgs e)
        {
            // A right click selects the node under the cursor so the context menu acts on it. On
            // empty space GetNodeAt gives null, and the selection is cleared.
            if (e.Button == MouseButtons.Right)
            {
                TreeView view = sender as TreeView;
                Point point = view.PointToClient(Control.MousePosition);
                TreeNode nodeAt = view.GetNodeAt(point);
                this.treeView1.SelectedNode = nodeAt;
            }
        }

        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only a collapsed node enters label edit on double-click.
            if (!e.Node.IsExpanded)
            {
                e.Node.BeginEdit();
            }
        }

        private void initData()
        {
            this.treeView1.Nodes.Clear();
            string sql = "select * from ingredients";
            DataTable table = DbHelper.getTableFromSql(sql);
            if ((table != null) && (table.Rows.Count > 0))
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    // Name comes from the first column and Text from it plus "-" and the name
                    // column. Selecting the first node afterwards runs AfterSelect to fill the
                    // boxes.
                    TreeNode node = new TreeNode();
                    node.Name = table.Rows[i][0].ToString();
                    node.Text = node.Name + "-" + table.Rows[i]["name"].ToString();
                    this.treeView1.Nodes.Add((TreeNode) node.Clone());
                }
            }
            if (this.treeView1.Nodes.Count > 0)
            {
                this.treeView1.SelectedNode = this.treeView1.Nodes[0];
            }
        }

        private void initItem()
        {
            // This separator appears in label_fullpath through FullPath.
            this.treeView1.PathSeparator = "  ->  ";
            ToolTip toolTip = new ToolTip { 
                AutoPopDelay = 500,
                InitialDelay = 500,
                ReshowDelay = 500,
                ShowAlways = true
            };
            toolTip.SetToolTip(this.textBox_id, "Id");
            toolTip.SetToolTip(this.textBox_name, "Name");
            this.Text = "原料管理";
            this.button_close.Text = Properties.Resources.btn_close;
            this.button_save.Text = Properties.Resources.btn_save;
        }

        private void miCollaspeAll_Click(object sender, EventArgs e)
        {
            this.treeView1.CollapseAll();
        }

        private void miDeleteNode_Click(object sender, EventArgs e)
        {
            // Nothing happens when no node is selected or the user answers No. The node is removed
            // only after both deletes have run.
            if (this.treeView1.SelectedNode != null && MessageBox.Show(Properties.Resources.str_sure_del, Properties.Resources.login_note, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                TreeNode selectedNode = this.treeView1.SelectedNode;
                string sql = "";
                sql = "delete from ingredients where id=" + selectedNode.Name;
                DbHelper.ExecuteSQL(sql);
                sql = "delete from ingredients_membership where ingredient_id=" + selectedNode.Name;
                DbHelper.ExecuteSQL(sql);
                selectedNode.Remove();
            }
        }

        private void miExpandAll_Click(object sender, EventArgs e)
        {
            this.treeView1.ExpandAll();
        }

        private void miNewNode_Click(object sender, EventArgs e)
        {
            // The selected node's id is the start value passed to getId, or 0 when nothing is
            // selected.
            TreeNode selectedNode = this.treeView1.SelectedNode;
            string sql = "";
            int beginId = 1;
            if (selectedNode != null)
            {
                beginId = DbHelper.Convert2Int(selectedNode.Name);
            }
            else
            {
                beginId = 0;
            }
            // A -1 from getId means no row and no node are added.
            int id = DbHelper.getId("ingredients", "id", beginId);
            if (id != -1)
            {
                sql = "insert into ingredients(id,name)";
                sql = sql + " values('" + id + "','" + Properties.Resources.str_new_node + "')";
                DbHelper.ExecuteSQL(sql);
                if (id != -1)
                {
                    // The node is added at root level and selected, which runs AfterSelect and
                    // saves the node that was current before.
                    TreeNode node = new TreeNode(Properties.Resources.str_new_node);
                    node.Name = id.ToString();
                    node.Text = id + "-" + Properties.Resources.str_new_node;
                    this.treeView1.Nodes.Add(node);
                    this.treeView1.SelectedNode = node;
                }
            }
        }

        private void miShowLine_Click(object sender, EventArgs e)
        {
            // The check mark and the tree's line display are flipped together.
            this.miShowLine.Checked = !this.miShowLine.Checked;
            this.treeView1.ShowLines = this.miShowLine.Checked;
        }

        private void miShowPlusMinus_Click(object sender, EventArgs e)
        {
            this.miShowPlusMinus.Checked = !this.miShowPlusMinus.Checked;
            this.treeView1.ShowPlusMinus = this.miShowPlusMinus.Checked;
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = Directory.GetCurrentDirectory() + @"\file\image";
            dialog.Filter = Properties.Resources.str_filter_file;
            dialog.FilterIndex = 1;
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // A failed load restores the previous ImageLocation. The picture reaches the
                // database only on the next saveToTable.
                string old = this.pictureBox2.ImageLocation;
                try
                {
                    this.pictureBox2.Load(dialog.FileName);
                }
                catch (Exception)
                {
                    this.pictureBox2.ImageLocation = old;
                }
            }
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The context menu gets miNewNode, miDeleteNode, a separator and miShowLine in that order,
        /// and the captions set in the constructor by index rely on it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textBox_name = new TextBox();
            this.textBox_id = new TextBox();
            this.label_id = new Label();
            this.label_name = new Label();
            this.groupBox_info = new GroupBox();
            this.groupBox1 = new GroupBox();
            this.textBox_detail = new TextBox();
            this.pictureBox2 = new PictureBox();
            this.button_save = new Button();
            this.button_close = new Button();
            this.contextMenuOfTv = new ContextMenuStrip(this.components);
            this.miNewNode = new ToolStripMenuItem();
            this.miDeleteNode = new ToolStripMenuItem();
            this.Misep1 = new ToolStripSeparator();
            this.miExpandAll = new ToolStripMenuItem();
            this.miCollaspeAll = new ToolStripMenuItem();
            this.MiSep2 = new ToolStripSeparator();
            this.miShowPlusMinus = new ToolStripMenuItem();
            this.miShowLine = new ToolStripMenuItem();
            this.label_fullpath = new Label();
            this.treeView1 = new MyTreeView();
            this.groupBox_info.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) this.pictureBox2).BeginInit();
            this.contextMenuOfTv.SuspendLayout();
            base.SuspendLayout();
            this.textBox_name.Location = new Point(518, 127);
            this.textBox_name.MaxLength = 30;
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new Size(175, 21);
            this.textBox_name.TabIndex = 1;
            this.textBox_id.Location = new Point(304, 127);
            this.textBox_id.Name = "textBox_id";
            this.textBox_id.ReadOnly = true;
            this.textBox_id.Size = new Size(137, 21);
            this.textBox_id.TabIndex = 0;
            this.label_id.AutoSize = true;
            this.label_id.BackColor = SystemColors.ControlLightLight;
            this.label_id.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label_id.Location = new Point(264, 130);
            this.label_id.Name = "label_id";
            this.label_id.Size = new Size(21, 15);
            this.label_id.TabIndex = 2;
            this.label_id.Text = "ID:";
            this.label_name.AutoSize = true;
            this.label_name.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label_name.Location = new Point(469, 130);
            this.label_name.Name = "label_name";
            this.label_name.Size = new Size(36, 15);
            this.label_name.TabIndex = 2;
            this.label_name.Text = "名称:";
            this.groupBox_info.BackColor = SystemColors.ControlLightLight;
            this.groupBox_info.Controls.Add(this.groupBox1);
            this.groupBox_info.Controls.Add(this.pictureBox2);
            this.groupBox_info.Location = new Point(261, 159);
            this.groupBox_info.Name = "groupBox_info";
            this.groupBox_info.Size = new Size(616, 434);
            this.groupBox_info.TabIndex = 2;
            this.groupBox_info.TabStop = false;
            this.groupBox_info.Text = "基本信息";
            this.groupBox1.Controls.Add(this.textBox_detail);
            this.groupBox1.Location = new Point(6, 253);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(604, 175);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "描述信息";
            this.textBox_detail.Location = new Point(18, 28);
            this.textBox_detail.MaxLength = 100;
            this.textBox_detail.Multiline = true;
            this.textBox_detail.Name = "textBox_detail";
            this.textBox_detail.Size = new Size(569, 130);
            this.textBox_detail.TabIndex = 0;
            this.pictureBox2.Location = new Point(146, 20);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(268, 202);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new EventHandler(this.pictureBox2_Click);
            this.button_save.Location = new Point(799, 26);
            this.button_save.Name = "button_save";
            this.button_save.Size = new Size(75, 36);
            this.button_save.TabIndex = 3;
            this.button_save.Text = "保存";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Click += new EventHandler(this.button_save_Click);
            this.button_close.Location = new Point(799, 67);
            this.button_close.Name = "button_close";
            this.button_close.Size = new Size(75, 38);
            this.button_close.TabIndex = 4;
            this.button_close.Text = "关闭";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new EventHandler(this.button_close_Click);
            this.contextMenuOfTv.Items.AddRange(new ToolStripItem[] { this.miNewNode, this.miDeleteNode, this.Misep1, this.miShowLine });
            this.contextMenuOfTv.Name = "contextMenuOfTv";
            this.contextMenuOfTv.Size = new Size(165, 148);
            this.miNewNode.Name = "miNewNode";
            this.miNewNode.Size = new Size(164, 22);
            this.miNewNode.Text = "添加新节点(&N)";
            this.miNewNode.Click += new EventHandler(this.miNewNode_Click);
            this.miDeleteNode.Name = "miDeleteNode";
            this.miDeleteNode.Size = new Size(164, 22);
            this.miDeleteNode.Text = "删除节点(&D)";
            this.miDeleteNode.Click += new EventHandler(this.miDeleteNode_Click);
            this.Misep1.Name = "Misep1";
            this.Misep1.Size = new Size(161, 6);
            this.miShowLine.Checked = true;
            this.miShowLine.CheckState = CheckState.Checked;
            this.miShowLine.Name = "miShowLine";
            this.miShowLine.Size = new Size(164, 22);
            this.miShowLine.Text = "显示连线(&P)";
            this.miShowLine.Click += new EventHandler(this.miShowLine_Click);
            this.label_fullpath.AutoSize = true;
            this.label_fullpath.BackColor = SystemColors.ControlLightLight;
            this.label_fullpath.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label_fullpath.Location = new Point(40, 7);
            this.label_fullpath.Name = "label_fullpath";
            this.label_fullpath.Size = new Size(35, 15);
            this.label_fullpath.TabIndex = 2;
            this.label_fullpath.Text = "path:";
            this.treeView1.AllowDrop = true;
            this.treeView1.ContextMenuStrip = this.contextMenuOfTv;
            this.treeView1.HideSelection = false;
            this.treeView1.LabelEdit = true;
            this.treeView1.Location = new Point(12, 26);
            this.treeView1.Margin = new Padding(3, 4, 3, 4);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new Size(233, 566);
            this.treeView1.TabIndex = 0;
            this.treeView1.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseDoubleClick);
            this.treeView1.MouseClick += new MouseEventHandler(this.treeView1_MouseClick);
            this.treeView1.AfterLabelEdit += new NodeLabelEditEventHandler(this.treeView1_AfterLabelEdit);
            this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
            base.AutoScaleDimensions = new SizeF(7f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlLightLight;
            base.ClientSize = new Size(889, 605);
            base.Controls.Add(this.button_close);
            base.Controls.Add(this.button_save);
            base.Controls.Add(this.groupBox_info);
            base.Controls.Add(this.label_name);
            base.Controls.Add(this.label_id);
            base.Controls.Add(this.textBox_id);
            base.Controls.Add(this.label_fullpath);
            base.Controls.Add(this.textBox_name);
            base.Controls.Add(this.treeView1);
            this.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.Margin = new Padding(3, 4, 3, 4);
            base.Name = "ingredients";
            this.Text = "itemManage";
            this.groupBox_info.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) this.pictureBox2).EndInit();
            this.contextMenuOfTv.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
