/*
 * Main window that loads the config and print data into Common's globals, then builds a two-level
 * tree of template types and their files. Each type node's Tag holds its TemplateInfo and each
 * file node's Tag holds its TempInfo, and GetSelected reads both back from a selected file node.
 * Preview opens a modal PrintView on the file under the startup folder's templates directory,
 * using the type's paper width. Edit keeps one TemplateEdit in Common.gTeobj, closing any earlier
 * open editor before showing the new one. Double-clicking a node goes through the same edit path.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace PrintTemplateManager
{
    /// <summary>
    /// 主窗口：按模板类型列出 templates 目录下的模板文件，预览或编辑选中的模板
    /// </summary>
    public class PTMain : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label_title;
        private TreeView treeView_temp;
        private Button button_preview;
        private Button button_edit;

        public PTMain()
        {
            InitializeComponent();
            this.Text = Properties.Resources.ptmain_title;
            this.Icon = Properties.Resources.logmanage;
            this.label_title.Text = Properties.Resources.pmmain_label_title;
            this.button_preview.Text = Properties.Resources.te_btn_preview;
            // 读取配置与打印数据（文件名同 Program.CheckFile）
            Common.gConfigInfo = Common.GetCfgInfo("tmpcfg.cfg");
            // InitTree reads Common.gConfigInfo, so the config must be loaded before the tree is
            // built.
            Common.gDataInfo = Common.GetPrintData("mydata.pf");
            this.InitTree();
        }

        /// <summary>
        /// 模板类型（名称+宽度）下挂其模板文件（显示名称）
        /// </summary>
        private void InitTree()
        {
            this.treeView_temp.Nodes.Clear();
            for (int i = 0; i < Common.gConfigInfo.tempList.Count; i++)
            {
                TemplateInfo t = Common.gConfigInfo.tempList[i];
                // A type named "A" with width 80 is shown as "A (80)".
                TreeNode node = this.treeView_temp.Nodes.Add(t.name + " (" + t.width + ")");
                node.Tag = t;
                for (int j = 0; j < t.listTemp.Count; j++)
                {
                    TreeNode child = node.Nodes.Add(t.listTemp[j].displayName);
                    child.Tag = t.listTemp[j];
                }
            }
            this.treeView_temp.ExpandAll();
        }

        /// <summary>
        /// 选中的模板文件及其类型；未选中文件时返回 false
        /// </summary>
        private bool GetSelected(out TemplateInfo t, out TempInfo ti)
        {
            t = new TemplateInfo();
            ti = new TempInfo();
            TreeNode node = this.treeView_temp.SelectedNode;
            // Type nodes are roots with no parent, so selecting a type, or nothing, makes preview
            // and edit do nothing.
            if (node == null || node.Parent == null) return false;
            t = (TemplateInfo)node.Parent.Tag;
            ti = (TempInfo)node.Tag;
            return true;
        }

        public static string GetTplPath(TempInfo ti)
        {
            // For fileName "a.tpl" this gives StartupPath\templates\a.tpl; TemplateEdit uses the
            // same path for loading and saving.
            return Path.Combine(Path.Combine(Application.StartupPath, "templates"), ti.fileName);
        }

        private void button_preview_Click(object sender, EventArgs e)
        {
            TemplateInfo t;
            TempInfo ti;
            if (!GetSelected(out t, out ti)) return;
            PrintView pv = new PrintView();
            pv.SetParam(t.width, GetTplPath(ti));
            pv.ShowDialog(this);
            // ShowDialog returns only after the preview closes, so disposing here does not cut it
            // short.
            pv.Dispose();
        }

        private void button_edit_Click(object sender, EventArgs e)
        {
            TemplateInfo t;
            TempInfo ti;
            if (!GetSelected(out t, out ti)) return;
            // Opening a second template closes the first editor, including any edits it has not
            // saved.
            if (Common.gTeobj != null && !Common.gTeobj.IsDisposed)
            {
                Common.gTeobj.Close();
            }
            Common.gTeobj = new TemplateEdit(t, ti);
            Common.gTeobj.Show(this);
        }

        private void treeView_temp_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The double-clicked node is selected first because a double click may not have
            // changed the selection yet.
            this.treeView_temp.SelectedNode = e.Node;
            this.button_edit_Click(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label_title = new System.Windows.Forms.Label();
            this.treeView_temp = new System.Windows.Forms.TreeView();
            this.button_preview = new System.Windows.Forms.Button();
            this.button_edit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_title
            // 
            this.label_title.AutoSize = true;
            this.label_title.Font = new System.Drawing.Font(Common.gfontName, 14F, System.Drawing.FontStyle.Bold);
            this.label_title.Location = new System.Drawing.Point(12, 9);
            this.label_title.Name = "label_title";
            // 
            // treeView_temp
            // 
            this.treeView_temp.HideSelection = false;
            this.treeView_temp.Location = new System.Drawing.Point(12, 45);
            this.treeView_temp.Name = "treeView_temp";
            this.treeView_temp.Size = new System.Drawing.Size(300, 330);
            this.treeView_temp.TabIndex = 0;
            this.treeView_temp.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_temp_NodeMouseDoubleClick);
            // 
            // button_edit
            // 
            this.button_edit.Location = new System.Drawing.Point(325, 45);
            this.button_edit.Name = "button_edit";
            this.button_edit.Size = new System.Drawing.Size(100, 28);
            this.button_edit.TabIndex = 1;
            this.button_edit.Text = "编辑";
            this.button_edit.Click += new System.EventHandler(this.button_edit_Click);
            // 
            // button_preview
            // 
            this.button_preview.Location = new System.Drawing.Point(325, 85);
            this.button_preview.Name = "button_preview";
            this.button_preview.Size = new System.Drawing.Size(100, 28);
            this.button_preview.TabIndex = 2;
            this.button_preview.Click += new System.EventHandler(this.button_preview_Click);
            // 
            // PTMain
            // 
            this.ClientSize = new System.Drawing.Size(440, 390);
            this.Controls.Add(this.label_title);
            this.Controls.Add(this.treeView_temp);
            this.Controls.Add(this.button_edit);
            this.Controls.Add(this.button_preview);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "PTMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
