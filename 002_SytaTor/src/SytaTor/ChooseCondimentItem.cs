/*
 * Lists the menu items with item_type 1 that are not yet in the given condiment group as a flat
 * checkbox tree, lets the user search and tick them, and hands the ticked item ids back to the
 * caller. The constructor applies resource captions and images through InitShow, then fills the
 * tree through InitTree. The query button or Enter searches forward from the selected node and
 * wraps around to the start. OK copies the ids of checked nodes into gItemList and sets gIsOk
 * before closing, so the caller reads both fields after the form closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SytaTor.Properties;
namespace SytaTor
{
    /// <summary>
    /// 小料选择
    /// </summary>
    public partial class ChooseCondimentItem : Form
    {
        /// <summary>
        /// Filled only in button_ok_Click with the Name of each checked top-level node, which is
        /// its menu_item_id text, in tree order.
        /// </summary>
        public List<string> gItemList = new List<string>();    //已选中的菜名列表
        /// <summary>
        /// Only button_ok_Click sets this true; closing through Cancel or the window's close box
        /// leaves it false.
        /// </summary>
        public bool gIsOk = false;     //为“确定”
        /// <summary>
        /// Raw group id text; InitTree parses it as a long and uses -1 when it is not numeric.
        /// </summary>
        private string gGroupId = "-1";

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="groupId">小料组号</param>       
        public ChooseCondimentItem(string groupId)
        {
            
            // Controls must exist before InitShow and InitTree touch them, and gGroupId must be
            // set before InitTree builds its SQL.
            InitializeComponent();
            gGroupId = groupId;

            InitShow();
            //依次载入菜单信息
            InitTree();

            //下面两语句可不让选中树结点标签的蓝条消失
            treeView1.HideSelection = false;
            // Owner-draw mode routes each node through treeView1_DrawNode, which hands drawing
            // straight back to the system.
            treeView1.DrawMode = TreeViewDrawMode.OwnerDrawText;
            treeView1.DrawNode += new DrawTreeNodeEventHandler(treeView1_DrawNode);
        }

        /// <summary>
        /// 不让选中树结点标签的蓝条消失
        /// </summary>
        private void treeView1_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // Every node is drawn with the control's default rendering.
            e.DrawDefault = true;
        }
        
        private void InitShow()
        {
            // Sizing the button to the image dimensions makes the background image fill it
            // exactly.
            button_query.Width = Resources.cs_query.Width;
            button_query.Height = Resources.cs_query.Height;
            button_query.Text = Resources.btn_query;
            button_query.BackgroundImage = Resources.cs_query;
            button_ok.Text = Resources.ci_btn_ok;
            button_cancel.Text = Resources.ci_btn_cancel;
            this.Text = Resources.cci_title;
        }
        /// <summary>
        /// 依次载入菜单信息
        /// </summary>
        private void InitTree()
        {
            // Clearing first means a repeated call does not duplicate nodes.
            treeView1.Nodes.Clear();
            long groupIdValue;
            if (!long.TryParse(gGroupId, out groupIdValue))
                groupIdValue = -1;
            // Example: groupIdValue 5 gives "select * from menu_item where item_type=1 and
            // menu_item_id not in(select menu_item_id from condiment_membership where
            // condiment_groups_id=5) order by menu_item_id".
            string sqlcmd = "select * from menu_item where item_type=1 ";
            sqlcmd += "and menu_item_id not in(select menu_item_id from condiment_membership";
            sqlcmd += " where condiment_groups_id="+groupIdValue;
            sqlcmd += ") order by menu_item_id";
            DataTable dtblTemp = DbHelper.getTableFromSql(sqlcmd);
            if (dtblTemp != null && dtblTemp.Rows.Count > 0)
            {
                for (int i = 0; i < dtblTemp.Rows.Count; ++i)
                {
                    TreeNode tn = new TreeNode();
                    // Name is the id that OK returns; with id 12 and name Salt the Text shown
                    // becomes "12-Salt".
                    tn.Name = dtblTemp.Rows[i][0].ToString();       //item_id
                    tn.Text = tn.Name + "-" + dtblTemp.Rows[i]["menu_item_name"].ToString();
                    tn.ImageIndex = 0;
                    // Tag holds the nlu text, which query also searches.
                    tn.Tag = dtblTemp.Rows[i]["nlu"].ToString();         //nlu
                    //添加结点
                    treeView1.Nodes.Add((TreeNode)tn.Clone());
                }
            }
            if (treeView1.Nodes.Count > 0)
            {
                // Selecting the first node gives query a starting point. With no selection the
                // search returns nothing.
                treeView1.SelectedNode = treeView1.Nodes[0];
            }

        }

        /// <summary>
        /// 选框动作后的处理
        /// 使根节点框状态反映子节点选择情况
        /// 反之，点根节点框，则其子节点框的状态亦随之改变
        /// </summary>
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Setting Checked from code reports Action Unknown, so the changes made by
            // SetNodeCheckStatus and SetNodeStyle do not re-enter this handler.
            if (e.Action != TreeViewAction.Unknown)
            {
                SetNodeCheckStatus(e.Node, e.Node.Checked);
                SetNodeStyle(e.Node);
            }
        }

        /// <summary>
        /// 点归纳树中的根节点的选框，则其所有子节点框状态与根节点框相同
        /// </summary>
        private void SetNodeCheckStatus(TreeNode tn, Boolean Checked)
        {
            // Recurses so that every descendant, not only direct children, takes the new state.
            if (tn == null) return;
            foreach (TreeNode tmpTn in tn.Nodes)
            {
                tmpTn.Checked = Checked;
                SetNodeCheckStatus(tmpTn, Checked);
            }
        }

        /// <summary>
        /// 颜色设置。
        /// 若节点下所有子节点不存在选中状态，则取消选中并收起，前景为黑色；
        /// 若其子节点全部选中，则选中并展开，前景为黑色；
        /// 若其子节点部分选中，则选中，前景为灰色。
        /// </summary>
        private void SetNodeStyle(TreeNode Node)
        {
            // Counts only direct children; a node with no children is not restyled and just passes
            // the call to its parent.
            int n = 0;
            if (Node.Nodes.Count != 0)
            {
                foreach (TreeNode tmpTn in Node.Nodes)
                {
                    if (tmpTn.Checked) { n++; }
                }
                // Example: 3 children with 2 checked gives n = 2, so the node falls to the last
                // branch, stays checked and turns gray.
                if (n == Node.Nodes.Count)
                {
                    //全部选中
                    Node.Checked = true;
                    Node.ExpandAll();
                    Node.ForeColor = Color.Black;
                }
                else if (n == 0)
                {
                    //没选中
                    Node.Checked = false;
                    Node.Collapse();
                    Node.ForeColor = Color.Black;
                }
                else
                {
                    //部分选中
                    Node.Checked = true;
                    Node.ForeColor = System.Drawing.Color.Gray;
                }
            }
            // Walks up to the root so each ancestor recomputes its style from its own children.
            if(Node.Parent != null)
                SetNodeStyle(Node.Parent);
        }

        /// <summary>
        /// 确定按钮事件
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)       //确定
        {
            int i=0;

            // Only top-level nodes are read; checked children of a node are not collected.
            for (i = 0; i < treeView1.Nodes.Count; ++i)
            {
                if (treeView1.Nodes[i].Checked)
                {
                    gItemList.Add(treeView1.Nodes[i].Name);
                }
            }
            gIsOk = true;

            // The result is already in gItemList, so the tree is emptied and released before the
            // form closes.
            treeView1.Nodes.Clear();
            treeView1 = null;
            this.Close();         //脱离窗口
        }

        #region 按钮颜色及样式变化
        /// <summary>
        /// Each button swaps to its *_in image on mouse enter and back to the normal image on
        /// leave.
        /// </summary>
        private void button_query_MouseEnter(object sender, EventArgs e) 
        {
            
            button_query.BackgroundImage = Resources.cs_query_in;
        }
        private void button_query_MouseLeave(object sender, EventArgs e) 
        {
            button_query.BackgroundImage = Resources.cs_query;
        }
        private void button_ok_MouseEnter(object sender, EventArgs e) 
        {
            
            button_ok.BackgroundImage = Resources.cs_ok_in;
        }
        private void button_ok_MouseLeave(object sender, EventArgs e) 
        {
            button_ok.BackgroundImage = Resources.cs_ok;
        }
        private void button_cancel_MouseEnter(object sender, EventArgs e) 
        {
            button_cancel.BackgroundImage = Resources.cs_cancel_in;
        }
        private void button_cancel_MouseLeave(object sender, EventArgs e) 
        {
            button_cancel.BackgroundImage = Resources.cs_cancel;
        }
        #endregion

        /// <summary>
        /// 取消按钮事件
        /// </summary>
        private void button_cancel_Click(object sender, EventArgs e)
        {
            // Leaves gItemList and gIsOk untouched, so the caller sees gIsOk false.
            this.Close();
        }

        /// <summary>
        /// 查询按钮事件
        /// </summary>
        private void button_query_Click(object sender, EventArgs e)
        {
            string str = textBox_query.Text;

            // Whitespace-only input is ignored, but the untrimmed text is what query receives.
            if (str.Trim().Length <= 0)
                return ;

            try
            {
                // A match becomes the selected node, so the next search continues after it.
                TreeNode TN = query(treeView1.SelectedNode, str);
                if (TN != null)
                    treeView1.SelectedNode = TN;
            }
            catch (Exception ex)
            {
                ex.GetBaseException();
                // The full exception text is shown as a warning, titled with the login_note
                // resource.
                MessageBox.Show(ex.ToString(), Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Focus returns to the text box so the next query can be typed at once.
            this.ActiveControl = textBox_query;
            return ;

        }

        /// <summary>
        /// 从tn以后的结点查找，若无，则从根节点开始查找，返回找到的结点
        /// </summary>
        private TreeNode query(TreeNode tn, string str)
        {
            // Returns null for an empty tree, empty text or no selected node.
            if (treeView1.Nodes.Count == 0 || str.Length == 0 || tn == null)
            {
                return null;
            }

            int rind = 0;
            int sind = 0;
            int tind = 0;

            // Only the top-level index rind drives both passes below; for a deeper node it is the
            // index of that node's root ancestor.
            if (tn.Level == 0)
            {
                rind = treeView1.Nodes.IndexOf(tn);
            }
            else if (tn.Level == 1)
            {
                rind = treeView1.Nodes.IndexOf(tn.Parent);
                sind = treeView1.Nodes[rind].Nodes.IndexOf(tn);
            }
            else
            {
                rind = treeView1.Nodes.IndexOf(tn.Parent.Parent);
                sind = treeView1.Nodes[rind].Nodes.IndexOf(tn.Parent);
                tind = treeView1.Nodes[rind].Nodes[sind].Nodes.IndexOf(tn);
            }

            int i = rind + 1;
            int count = i;

            // First pass: the top-level nodes after rind, up to the end.
            while (count < treeView1.Nodes.Count)
            {
                // The query is uppercased but Text and Tag are compared as stored with
                // case-sensitive Contains; "salt" becomes "SALT" and matches Tag "SALT" but not
                // Text "12-salt".
                if ((treeView1.Nodes[count].Text.Contains(str.ToUpper()))
                    || (treeView1.Nodes[count].Tag.ToString().Contains(str.ToUpper())))//名字名字对上
                {
                    return treeView1.Nodes[count];
                }
                ++count;
            }

            // Second pass wraps from index 0 through rind inclusive, so the current node is tested
            // last; with a match only at the selected node, that node is returned again.
            i = rind;
            count = 0;
            while (count <= i)
            {
                if ((treeView1.Nodes[count].Text.Contains(str.ToUpper()))
                    || (treeView1.Nodes[count].Tag.ToString().Contains(str.ToUpper())))//名字名字对上
                {
                    return treeView1.Nodes[count];
                }
                ++count;
            }
            return null;

        }//end query()

        /// <summary>
        /// 查询框回车键事件
        /// </summary>
        private void textBox_query_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the Enter key; it runs the same search as the query button, then keeps focus
            // in the box.
            if (e.KeyChar == '\r')
            {
                button_query_Click(sender, e);
                ((TextBox)sender).Focus();
            }
        }
    }
}
