/*
 * Lists the menu items whose show_type is above zero, highest slu_priority first, and lets the
 * user reorder them by dragging rows, add items through a ChooseItem dialog, or drop one from the
 * list. ShowItem loads the list and must run before the other actions. Reordering only changes the
 * in-memory table and sets gOrderChanged, and SaveToDb then writes the new order back as
 * slu_priority. Adding and deleting write show_type to the database at once. selectionIdx is
 * shared by the mouse, drop and selection handlers so that the row just clicked or moved stays
 * selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SytaTor;

namespace PadManager
{
    public partial class ItemOrder : UserControl
    {
        /// <summary>
        /// Index of the row to keep selected, or -1 for none; it is reset before rebinding and
        /// deleting so that dgv_SelectionChanged does not select a row that is going away.
        /// </summary>
        int selectionIdx = -1;
        /// <summary>
        /// Set by a drop in the list; SaveToDb writes the order only then.
        /// </summary>
        bool gOrderChanged = false;
        int gType = 1;
        /// <summary>
        /// Table bound to the grid; ShowItem replaces it with a new copy, and button_del_Click
        /// removes rows from it directly.
        /// </summary>
        DataTable gDt = new DataTable();

        public ItemOrder()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it sets texts and grid styling on controls
            // created there.
            InitItem();
        }

        void InitItem()
        {
            button_choose.Text = Properties.Resources.page1_chooseitem;
            button_del.Text = Properties.Resources.page1_delitem;
            label_note.Visible = false;
            DbHelper.SetDataView(dgv);
        }

        public void ShowItem(int type)
        {
            gType = type;
            // Under Mono, rebinding raises SelectionChanged while the old rows go.
            selectionIdx = -1;
            dgv.ClearSelection();
            gOrderChanged = false;
            // Empties the table still bound to the grid before a new one replaces it.
            gDt.Rows.Clear();

            string filterColumn = "hot";
            if (gType == 2)
            {
                filterColumn = "recommend";
            }


            filterColumn = "show_type";

            DataTable dtAll = new DataTable();



            // Columns are aliased with resource strings, and the CASE turns show_type 1, 2 or 3
            // into a label; any other positive value shows as an empty type. The filter uses
            // show_type, since filterColumn was reassigned just above.
            dtAll = DbHelper.getTableFromSql("select menu_item_id as '" +
                Properties.Resources.condiment_dt_id + "',menu_item_name as'" +
                Properties.Resources.condiment_dt_name + "'," +
                " (CASE show_type WHEN 1 THEN '" +
                Properties.Resources.im_rb_2 +
                "' WHEN 2 THEN '" + Properties.Resources.im_rb_3 +
                "' WHEN 3 THEN '" + Properties.Resources.im_rb_4 +
                "' END)AS '" + Properties.Resources.im_type2 + "'" +
                " from menu_item where " + filterColumn + ">0" +
                " order by slu_priority desc");

            gDt = dtAll.Copy();
            dgv.DataSource = gDt;

            dgv.ReadOnly = true;

            // Columns exist only after DataSource is set, so the widths must follow the binding;
            // column 0 holds the id that SaveToDb and button_del_Click read.
            dgv.Columns[0].Width = 70;
            dgv.Columns[1].Width = 280; 

            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                // Keeps display order equal to table order, which dgv_DragDrop's InsertAt and
                // SaveToDb's row loop both depend on.
                dgv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }


        }

        /// <summary>
        /// 按表格里的顺序写 slu_priority：第一行最大，ShowItem 的 order by slu_priority desc 读回同样顺序
        /// </summary>
        public void SaveToDb()
        {
            if (!gOrderChanged)
            {
                return;
            }
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                SQLiteCommand cmd = new SQLiteCommand("update menu_item set slu_priority=@p where menu_item_id=@id", DbHelper.getConn());
                // Priority counts down from the row count; with 3 rows the first gets 3, the
                // second 2 and the last 1.
                cmd.Parameters.AddWithValue("@p", dgv.Rows.Count - i);
                cmd.Parameters.AddWithValue("@id", dgv.Rows[i].Cells[0].Value);
                cmd.ExecuteNonQuery();
            }
        }

        private void dgv_SelectionChanged(object sender, EventArgs e)
        {
            // Reselects the remembered row whenever the grid changes the selection itself; when
            // the remembered row is the last one, the grid's own selection is left in place.
            if (dgv.Rows.Count > 0 &&
            selectionIdx > -1 &&
            selectionIdx < dgv.Rows.Count - 1)
         {
            if (dgv.Rows.Count <= selectionIdx)
            {
                 selectionIdx = dgv.Rows.Count - 1;
            }
             dgv.Rows[selectionIdx].Selected = true;
         }
        }

        private void dgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A header click gives RowIndex -1 and leaves the remembered row unchanged.
            if (e.RowIndex >= 0)
            {
                 selectionIdx = e.RowIndex;
            }
        }

        private void dgv_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A drag starts from a row (its header or a cell: Mono raises no CellMouseMove over the
            // row header) with a single left press.
            if (e.Clicks < 2 && e.Button == MouseButtons.Left && e.RowIndex > -1)
            {
                 // Passes the row object itself as the drag data, which dgv_DragDrop reads back;
                 // DoDragDrop returns only when the drag ends.
                 dgv.DoDragDrop(dgv.Rows[e.RowIndex], DragDropEffects.Move);
            }

        }



        private void dgv_DragDrop(object sender, DragEventArgs e)
        {
            int index = GetRowFromPoint(e.X, e.Y);

            // A drop that lands on no visible row leaves the order untouched.
            if (index < 0)
            {
                return;
            }

            if (e.Data.GetDataPresent(typeof(DataGridViewRow)))
            {
                DataGridViewRow draggedRow = (DataGridViewRow)e.Data.GetData(typeof(DataGridViewRow));

                // The source DataRow is taken before the insert, so it can be removed afterwards
                // whatever its new position.
                DataRow originalRow = ((DataRowView)draggedRow.DataBoundItem).Row;

                DataRow newRow = ((DataTable)dgv.DataSource).NewRow();
                for (int i = 0; i < draggedRow.Cells.Count; i++)
                {
                    newRow[i] = draggedRow.Cells[i].Value;
                }

                // Removing the original shifts later rows up by one. Moving row 1 onto row 4
                // inserts at 4, then removes row 1, so the copy ends at 3. Moving row 4 onto row 1
                // leaves the copy at 1.
                selectionIdx = draggedRow.Index < index ? index - 1 : index;
                gOrderChanged = true;

                ((DataTable)dgv.DataSource).Rows.InsertAt(newRow, index);

                ((DataTable)dgv.DataSource).Rows.Remove(originalRow);

                // Clearing the selection raises SelectionChanged, which selects selectionIdx, so
                // the moved row ends up selected.
                dgv.ClearSelection();

            }
        }

        private void dgv_DragEnter(object sender, DragEventArgs e)
        {
            // Every drag over the grid is accepted as a move; dgv_DragDrop decides whether the
            // drop position is a row.
            e.Effect = DragDropEffects.Move;
        }

        private int GetRowFromPoint(int x, int y)
        {
            // Drag coordinates are in screen space, so each row rectangle is converted to the
            // screen before the hit test; hidden rows have an empty rectangle and never match.
            for (int i = 0; i < dgv.RowCount; i++)
            {
                Rectangle rec = dgv.GetRowDisplayRectangle(i, false);
                if (dgv.RectangleToScreen(rec).Contains(x, y))
                {
                    return i;
                }
            }
            return -1;
        }

        private void button_choose_Click(object sender, EventArgs e)
        {

            ChooseItem tmpChoose = new ChooseItem(1);

            tmpChoose.SetMultiChoose();
            tmpChoose.ShowDialog();

            // The chosen ids and their type are read from the dialog after it closes; an empty
            // choice changes nothing.
            if (tmpChoose.gItemList.Count > 0)
            {
                for (int i = 0; i < tmpChoose.gItemList.Count; i++)
                {
                    DbHelper.getTableFromSql("select menu_item_id,menu_item_name from menu_item" +
                        " where menu_item_id=" + tmpChoose.gItemList[i].ToString());

                    DbHelper.getTableFromSql("update menu_item set show_type=" + tmpChoose.gSelectType + "" +
                         "  where menu_item_id = " + tmpChoose.gItemList[i].ToString());
                }

                // Reloading resets gOrderChanged, so any drag order not yet saved is lost.
                ShowItem(1);
            }

        }

        private void button_del_Click(object sender, EventArgs e)
        {

            // Setting show_type to 0 keeps the dish out of the next listing. The bound rows are
            // taken first and removed from the table, as dgv_DragDrop does: under Mono,
            // dgv.Rows.Remove on a bound grid removes another row.
            List<DataRow> delRows = new List<DataRow>();
            // With MultiSelect off there is at most one selected row.
            for (int i = dgv.SelectedRows.Count - 1; i >= 0; i--)
            {
               
                DbHelper.getTableFromSql( "update menu_item set show_type=0" +
                            "  where menu_item_id = " + dgv.SelectedRows[i].Cells[0].Value.ToString());

                delRows.Add(((DataRowView)dgv.SelectedRows[i].DataBoundItem).Row);
            }
            // Stops dgv_SelectionChanged from selecting a row while the selection clears and the
            // rows are removed.
            selectionIdx = -1;
            dgv.ClearSelection();
            foreach (DataRow row in delRows)
            {
                gDt.Rows.Remove(row);
            }
        }
    }
}
