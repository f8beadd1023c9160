/*
 * Keeps the list of sold-out menu items in a grid and writes it back as the disable flag of
 * menu_item. ShowItem loads the rows whose disable is 1 into gDt and binds the grid to it. The
 * choose button appends rows for ids picked in a ChooseItem dialog, and the delete button drops
 * the selected rows. SaveToDb then sets disable to 1 for each id left in the grid and to 0 for
 * every other item, so the grid at save time is the whole sold-out set.
 */
namespace SytaTor
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using PadManager;

    public class PageSoldout : UserControl
    {
        private Button button_del;
        private Button button_choose;
        private DataGridView dgv;
        private Label label_note;
        /// <summary>
        /// Has no columns until ShowItem replaces it with a copy of its query result. The rows
        /// added in button_choose_Click fill its two columns by position, so ShowItem must have run
        /// first.
        /// </summary>
        private DataTable gDt = new DataTable();

        public PageSoldout()
        {
            this.InitializeComponent();
            this.InitItem();
        }

        private void button_choose_Click(object sender, EventArgs e)
        {
            ChooseItem frmCI = new ChooseItem(1);
            frmCI.SetMultiChoose();
            frmCI.ShowDialog();
            if (frmCI.gItemList.Count > 0)
            {
                // Each chosen id is looked up on its own; an id with no menu_item row adds
                // nothing.
                for (int i = 0; i < frmCI.gItemList.Count; i++)
                {
                    string sql = "select menu_item_id,menu_item_name from menu_item";
                    sql = sql + " where menu_item_id=" + frmCI.gItemList[i].ToString();
                    DataTable table = DbHelper.getTableFromSql(sql);
                    if (table.Rows.Count > 0)
                    {
                        this.gDt.Rows.Add(new object[] { table.Rows[0][0], table.Rows[0][1] });
                    }
                }
                this.dgv.DataSource = this.gDt;
            }
        }

        private void button_del_Click(object sender, EventArgs e)
        {
            // Goes from the last selected row back to the first so that each removal leaves the
            // indexes still to visit unchanged.
            for (int i = this.dgv.SelectedRows.Count - 1; i >= 0; i--)
            {
                this.dgv.Rows.Remove(this.dgv.SelectedRows[i]);
            }
        }

        private void InitItem()
        {
            this.button_choose.Text = Properties.Resources.page1_chooseitem;
            this.button_del.Text = Properties.Resources.page1_delitem;
            this.label_note.Text = Properties.Resources.str_max_soldout_num;
            DbHelper.SetDataView(this.dgv);
        }

        public void SaveToDb()
        {
            // Ids 3 and 7 give "(3,7,-1)". The -1 ends the comma list and keeps the IN list valid
            // when the grid is empty; then the first update marks nothing unless an item has id
            // -1, and the second sets every other item to 0.
            int count = this.dgv.Rows.Count;
            string ids = "";
            for (int i = 0; i < count; i++)
            {
                string id = this.dgv.Rows[i].Cells[0].Value.ToString();
                ids = ids + id + ",";
            }
            ids = "(" + ids + "-1)";
            string sql = "update menu_item set disable";
            sql = sql + " =1 where menu_item_id in " + ids;
            DbHelper.getTableFromSql(sql);
            string sqlOthers = "update menu_item set disable";
            sqlOthers = sqlOthers + " =0 where menu_item_id not in " + ids;
            DbHelper.getTableFromSql(sqlOthers);
        }

        public void ShowItem()
        {
            // The resource strings become the column aliases and so the grid headers. Widths 70
            // and 239 are set by index and follow the id, name order of this select.
            string sql = "select menu_item_id as '" + Properties.Resources.condiment_dt_id;
            sql = sql + "',menu_item_name as'" + Properties.Resources.condiment_dt_name + "' from menu_item where disable=1";
            DataTable table = DbHelper.getTableFromSql(sql);
            this.gDt = table.Copy();
            this.dgv.DataSource = this.gDt;
            this.dgv.ReadOnly = true;
            this.dgv.Columns[0].Width = 70;
            this.dgv.Columns[1].Width = 239;
            for (int i = 0; i < this.dgv.Columns.Count; i++)
            {
                this.dgv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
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

        private void InitializeComponent()
        {
            this.button_del = new Button();
            this.button_choose = new Button();
            this.dgv = new DataGridView();
            this.label_note = new Label();
            ((System.ComponentModel.ISupportInitialize) this.dgv).BeginInit();
            base.SuspendLayout();
            this.button_del.Location = new Point(336, 40);
            this.button_del.Name = "button_del";
            this.button_del.Size = new Size(75, 23);
            this.button_del.TabIndex = 4;
            this.button_del.Text = "button1";
            this.button_del.UseVisualStyleBackColor = true;
            this.button_del.Click += new EventHandler(this.button_del_Click);
            this.button_choose.Location = new Point(255, 40);
            this.button_choose.Name = "button_choose";
            this.button_choose.Size = new Size(75, 23);
            this.button_choose.TabIndex = 3;
            this.button_choose.Text = "button1";
            this.button_choose.UseVisualStyleBackColor = true;
            this.button_choose.Click += new EventHandler(this.button_choose_Click);
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Location = new Point(56, 83);
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.RowTemplate.Height = 23;
            this.dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new Size(355, 319);
            this.dgv.TabIndex = 5;
            this.label_note.AutoSize = true;
            this.label_note.Location = new Point(53, 14);
            this.label_note.Name = "label_note";
            this.label_note.Size = new Size(43, 17);
            this.label_note.TabIndex = 6;
            this.label_note.Text = "label1";
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Gainsboro;
            base.Controls.Add(this.label_note);
            base.Controls.Add(this.dgv);
            base.Controls.Add(this.button_del);
            base.Controls.Add(this.button_choose);
            this.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            base.Name = "PageSoldout";
            base.Size = new Size(437, 413);
            ((System.ComponentModel.ISupportInitialize) this.dgv).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
