/*
 * A dialog lists menu items loaded from the database as a flat list of tree nodes. The user can
 * search the list by text, tick several items once check boxes are enabled, and pick one of three
 * radio options. On OK it stores the highlighted node's name, the ticked node names and a type
 * number in public fields, then closes. The constructor lays out the controls, replaces their text
 * with resource strings and loads the list according to its type argument.
 */
using PadManager.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SytaTor;

namespace PadManager
{
	public class ChooseItem : Form
	{
		private IContainer components;

		private TreeView treeView1;

		private Button button_ok;

		private TextBox textBox_query;

		private Button button_query;

		private Button button_cancel;

		private CheckBox checkBox1;

		private Label label_note;

		private RadioButton radioButton4;

		private RadioButton radioButton3;

		private RadioButton radioButton2;

		/// <summary>
		/// Holds the Name (the menu_item_id) of the node highlighted when OK is pressed. It stays
		/// empty on Cancel or when nothing is selected.
		/// </summary>
		public string gSelectItem = "";

		/// <summary>
		/// Filled on OK only when check boxes are on, and only from top-level nodes.
		/// </summary>
		public List<string> gItemList = new List<string>();

		/// <summary>
		/// Set on OK to 2 for radioButton3, 3 for radioButton4 and 1 otherwise. It keeps its
		/// default of 1 on Cancel.
		/// </summary>
		public int gSelectType = 1;

		/// <summary>
		/// A type of 0 loads a filtered list, as InitTree describes. Any other value loads every
		/// item whose item_type is not 1.
		/// </summary>
		public ChooseItem(int type)
		{
			this.InitializeComponent();
			base.Icon = Resources.pad;
			this.InitShow();
			this.InitTree(type);
			this.treeView1.HideSelection = false;
			this.treeView1.DrawMode = TreeViewDrawMode.OwnerDrawText;
			// The handler sets DrawDefault, so the control still draws each node itself.
			this.treeView1.DrawNode += new DrawTreeNodeEventHandler(this.treeView1_DrawNode);
		}

		/// <summary>
		/// Must be called before OK is pressed for gItemList to receive anything.
		/// </summary>
		public void SetMultiChoose()
		{
			this.treeView1.CheckBoxes = true;
		}

		private void treeView1_DrawNode(object sender, DrawTreeNodeEventArgs e)
		{
			e.DrawDefault = true;
		}

		private void InitShow()
		{
			base.Text = Resources.chooseitem_title;
			this.button_query.Width = Resources.query.Width;
			this.button_query.Height = Resources.query.Height;
			this.button_query.Text = "";
			this.button_query.BackgroundImage = Resources.query;
			this.button_ok.Text = Resources.ci_btn_ok;
			this.button_cancel.Text = Resources.ci_btn_cancel;
			this.checkBox1.Text = Resources.chooseitem_filteritem;
			this.label_note.Text = Resources.chooseitem_note;
			this.radioButton2.Text = Resources.im_rb_2;
			this.radioButton3.Text = Resources.im_rb_3;
			this.radioButton4.Text = Resources.im_rb_4;
			this.radioButton2.Checked = true;
		}

		private void InitTree(int type)
		{
			string cmdText = "select menu_item_id,menu_item_name,nlu from menu_item where item_type!=1";
			if (type == 0)
			{
				// Changing Checked here raises checkBox1_CheckedChanged, which calls InitTree
				// again with the same type. That nested call sees no change and loads the list,
				// and then this call clears it and loads it again.
				cmdText += " and slu_id not in (select page_id from menu_pages where page_id != 0)";
				this.checkBox1.Checked = true;
			}
			else
			{
				this.checkBox1.Checked = false;
			}
			this.treeView1.Nodes.Clear();
			DataTable table = DbHelper.getTableFromSql(cmdText);
			if (table != null && table.Rows.Count > 0)
			{
				for (int i = 0; i < table.Rows.Count; i++)
				{
					TreeNode treeNode = new TreeNode();
					treeNode.Name = table.Rows[i][0].ToString();
					// The text combines the id and the name, so id 12 with name Soup shows as
					// "12-Soup". The nlu value goes into Tag so the search can match it.
					treeNode.Text = treeNode.Name + "-" + table.Rows[i][1].ToString();
					treeNode.Tag = table.Rows[i]["nlu"].ToString();
					this.treeView1.Nodes.Add((TreeNode)treeNode.Clone());
				}
			}
			if (this.treeView1.Nodes.Count > 0)
			{
				// Selecting the first node gives query a starting point, because query returns
				// null when no node is selected.
				this.treeView1.SelectedNode = this.treeView1.Nodes[0];
			}
		}

		private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
		{
			// Changes made from code report Unknown, so the checks set by SetNodeCheckStatus and
			// SetNodeStyle do not run this handler again.
			if (e.Action != TreeViewAction.Unknown)
			{
				this.SetNodeCheckStatus(e.Node, e.Node.Checked);
				this.SetNodeStyle(e.Node);
			}
		}

		/// <summary>
		/// Recursively copies the parent's state to every descendant. Nodes built by InitTree have
		/// no children, so in practice only the clicked node changes.
		/// </summary>
		private void SetNodeCheckStatus(TreeNode tn, bool Checked)
		{
			if (tn == null)
			{
				return;
			}
			foreach (TreeNode treeNode in tn.Nodes)
			{
				treeNode.Checked = Checked;
				this.SetNodeCheckStatus(treeNode, Checked);
			}
		}

		/// <summary>
		/// When all children are checked, the node is checked and expanded. When none are, it is
		/// unchecked and collapsed. When only some are, it stays checked but turns gray. The same
		/// test then repeats for each ancestor up to the root.
		/// </summary>
		private void SetNodeStyle(TreeNode Node)
		{
			int checkedCount = 0;
			if (Node.Nodes.Count != 0)
			{
				foreach (TreeNode node in Node.Nodes)
				{
					if (node.Checked)
					{
						checkedCount++;
					}
				}
				if (checkedCount == Node.Nodes.Count)
				{
					Node.Checked = true;
					Node.ExpandAll();
					Node.ForeColor = Color.Black;
				}
				else if (checkedCount == 0)
				{
					Node.Checked = false;
					Node.Collapse();
					Node.ForeColor = Color.Black;
				}
				else
				{
					Node.Checked = true;
					Node.ForeColor = Color.Gray;
				}
			}
			if (Node.Parent != null)
			{
				this.SetNodeStyle(Node.Parent);
			}
		}

		private void button_ok_Click(object sender, EventArgs e)
		{
			if (this.treeView1.SelectedNode != null)
			{
				this.gSelectItem = this.treeView1.SelectedNode.Name;
			}
			if (this.treeView1.CheckBoxes)
			{
				for (int i = 0; i < this.treeView1.Nodes.Count; i++)
				{
					if (this.treeView1.Nodes[i].Checked)
					{
						this.gItemList.Add(this.treeView1.Nodes[i].Name);
					}
				}
			}
			if (this.radioButton3.Checked)
			{
				this.gSelectType = 2;
			}
			else if (this.radioButton4.Checked)
			{
				this.gSelectType = 3;
			}
			else
			{
				this.gSelectType = 1;
			}
			this.treeView1.Nodes.Clear();
			this.treeView1 = null;
			base.Close();
		}

		private void button_query_MouseEnter(object sender, EventArgs e)
		{
			this.button_query.BackgroundImage = Resources.query_in;
		}

		private void button_query_MouseLeave(object sender, EventArgs e)
		{
			this.button_query.BackgroundImage = Resources.query;
		}

		private void button_ok_MouseEnter(object sender, EventArgs e)
		{
			this.button_ok.BackgroundImage = Resources.cs_ok_in;
		}

		private void button_ok_MouseLeave(object sender, EventArgs e)
		{
			this.button_ok.BackgroundImage = Resources.cs_ok;
		}

		private void button_cancel_MouseEnter(object sender, EventArgs e)
		{
			this.button_cancel.BackgroundImage = Resources.cs_cancel_in;
		}

		private void button_cancel_MouseLeave(object sender, EventArgs e)
		{
			this.button_cancel.BackgroundImage = Resources.cs_cancel;
		}

		private void button_cancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void button_query_Click(object sender, EventArgs e)
		{
			string text = this.textBox_query.Text;
			// Input made only of spaces is ignored, but a non-empty query is searched without
			// trimming.
			if (text.Trim().Length <= 0)
			{
				return;
			}
			try
			{
				TreeNode treeNode = this.query(this.treeView1.SelectedNode, text);
				if (treeNode != null)
				{
					this.treeView1.SelectedNode = treeNode;
				}
			}
			catch (Exception ex)
			{
				ex.GetBaseException();
				MessageBox.Show(ex.ToString(), Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Searches with wraparound, starting just after the selected node and matching the
		/// upper-cased query inside node Text or Tag with a case-sensitive Contains. With 5 nodes
		/// and index 2 selected, start is 3, the first loop checks 3 and 4, and the second loop
		/// checks 0 to 3. That means a match on the selected node can select it again.
		/// </summary>
		private TreeNode query(TreeNode tn, string text)
		{
			if (this.treeView1.Nodes.Count == 0 || text.Length == 0 || tn == null)
			{
				return null;
			}
			int start = 0;
			if (tn.Level == 0)
			{
				start = this.treeView1.Nodes.IndexOf(tn) + 1;
			}
			for (int i = start; i < this.treeView1.Nodes.Count; i++)
			{
				if (this.treeView1.Nodes[i].Text.Contains(text.ToUpper()) || this.treeView1.Nodes[i].Tag.ToString().Contains(text.ToUpper()))
				{
					return this.treeView1.Nodes[i];
				}
			}
			for (int i = 0; i <= start && i < this.treeView1.Nodes.Count; i++)
			{
				if (this.treeView1.Nodes[i].Text.Contains(text.ToUpper()) || this.treeView1.Nodes[i].Tag.ToString().Contains(text.ToUpper()))
				{
					return this.treeView1.Nodes[i];
				}
			}
			return null;
		}

		private void textBox_query_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter runs the search and returns focus to the box.
			if (e.KeyChar == '\r')
			{
				this.button_query_Click(sender, e);
				((TextBox)sender).Focus();
			}
		}

		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			// The check box is created hidden, so only the Checked changes made by InitTree reach
			// this handler.
			if (this.checkBox1.Checked)
			{
				this.InitTree(0);
				return;
			}
			this.InitTree(1);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The placeholder texts set here are replaced by InitShow.
		/// </summary>
		private void InitializeComponent()
		{
			this.treeView1 = new TreeView();
			this.button_ok = new Button();
			this.textBox_query = new TextBox();
			this.button_query = new Button();
			this.button_cancel = new Button();
			this.checkBox1 = new CheckBox();
			this.label_note = new Label();
			this.radioButton4 = new RadioButton();
			this.radioButton3 = new RadioButton();
			this.radioButton2 = new RadioButton();
			base.SuspendLayout();
			this.treeView1.HideSelection = false;
			this.treeView1.Location = new Point(30, 115);
			this.treeView1.Name = "treeView1";
			this.treeView1.Size = new Size(491, 310);
			this.treeView1.TabIndex = 2;
			this.treeView1.AfterCheck += new TreeViewEventHandler(this.treeView1_AfterCheck);
			this.button_ok.BackColor = Color.Transparent;
			this.button_ok.BackgroundImage = Resources.cs_ok;
			this.button_ok.FlatAppearance.BorderSize = 0;
			this.button_ok.FlatStyle = FlatStyle.Flat;
			this.button_ok.Location = new Point(266, 431);
			this.button_ok.Name = "button_ok";
			this.button_ok.Size = new Size(102, 36);
			this.button_ok.TabIndex = 3;
			this.button_ok.Text = "确定";
			this.button_ok.UseVisualStyleBackColor = false;
			this.button_ok.MouseLeave += new EventHandler(this.button_ok_MouseLeave);
			this.button_ok.Click += new EventHandler(this.button_ok_Click);
			this.button_ok.MouseEnter += new EventHandler(this.button_ok_MouseEnter);
			this.textBox_query.Location = new Point(126, 26);
			this.textBox_query.Name = "textBox_query";
			this.textBox_query.Size = new Size(160, 21);
			this.textBox_query.TabIndex = 0;
			this.textBox_query.KeyPress += new KeyPressEventHandler(this.textBox_query_KeyPress);
			this.button_query.BackColor = Color.Transparent;
			this.button_query.FlatAppearance.BorderSize = 0;
			this.button_query.FlatStyle = FlatStyle.Flat;
			this.button_query.ForeColor = Color.White;
			this.button_query.Location = new Point(324, 24);
			this.button_query.Name = "button_query";
			this.button_query.Size = new Size(75, 23);
			this.button_query.TabIndex = 1;
			this.button_query.UseVisualStyleBackColor = false;
			this.button_query.MouseLeave += new EventHandler(this.button_query_MouseLeave);
			this.button_query.Click += new EventHandler(this.button_query_Click);
			this.button_query.MouseEnter += new EventHandler(this.button_query_MouseEnter);
			this.button_cancel.BackColor = Color.Transparent;
			this.button_cancel.BackgroundImage = Resources.cs_cancel;
			this.button_cancel.FlatAppearance.BorderSize = 0;
			this.button_cancel.FlatStyle = FlatStyle.Flat;
			this.button_cancel.Location = new Point(404, 431);
			this.button_cancel.Name = "button_cancel";
			this.button_cancel.Size = new Size(102, 36);
			this.button_cancel.TabIndex = 4;
			this.button_cancel.Text = "button1";
			this.button_cancel.UseVisualStyleBackColor = false;
			this.button_cancel.MouseLeave += new EventHandler(this.button_cancel_MouseLeave);
			this.button_cancel.Click += new EventHandler(this.button_cancel_Click);
			this.button_cancel.MouseEnter += new EventHandler(this.button_cancel_MouseEnter);
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new Point(30, 442);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new Size(96, 16);
			this.checkBox1.TabIndex = 5;
			this.checkBox1.Text = "过滤已选菜品";
			this.checkBox1.UseVisualStyleBackColor = true;
			this.checkBox1.Visible = false;
			this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
			this.label_note.AutoSize = true;
			this.label_note.Location = new Point(124, 59);
			this.label_note.Name = "label_note";
			this.label_note.Size = new Size(41, 12);
			this.label_note.TabIndex = 6;
			this.label_note.Text = "label1";
			this.radioButton4.AutoSize = true;
			this.radioButton4.Location = new Point(459, 93);
			this.radioButton4.Name = "radioButton4";
			this.radioButton4.Size = new Size(47, 16);
			this.radioButton4.TabIndex = 9;
			this.radioButton4.TabStop = true;
			this.radioButton4.Text = "套餐";
			this.radioButton4.UseVisualStyleBackColor = true;
			this.radioButton3.AutoSize = true;
			this.radioButton3.Location = new Point(294, 93);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new Size(59, 16);
			this.radioButton3.TabIndex = 8;
			this.radioButton3.TabStop = true;
			this.radioButton3.Text = "时价菜";
			this.radioButton3.UseVisualStyleBackColor = true;
			this.radioButton2.AutoSize = true;
			this.radioButton2.Location = new Point(126, 93);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new Size(59, 16);
			this.radioButton2.TabIndex = 7;
			this.radioButton2.TabStop = true;
			this.radioButton2.Text = "调味品";
			this.radioButton2.UseVisualStyleBackColor = true;
			base.AutoScaleMode = AutoScaleMode.None;
			base.ClientSize = new Size(591, 494);
			base.Controls.Add(this.radioButton4);
			base.Controls.Add(this.radioButton3);
			base.Controls.Add(this.radioButton2);
			base.Controls.Add(this.label_note);
			base.Controls.Add(this.checkBox1);
			base.Controls.Add(this.button_cancel);
			base.Controls.Add(this.button_query);
			base.Controls.Add(this.textBox_query);
			base.Controls.Add(this.button_ok);
			base.Controls.Add(this.treeView1);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "ChooseItem";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "ChooseItem";
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
