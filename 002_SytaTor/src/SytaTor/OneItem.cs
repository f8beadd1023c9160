using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using PadManager;

namespace SytaTor
{
    /// <summary>
    /// One dish slot of Page2, Page4 and Page9: the dish's name and picture, with buttons to choose,
    /// clear and edit it, as Page1 does for its one dish. "" in gItemId means the slot is empty.
    /// </summary>
    public class OneItem : UserControl
    {
        private Label label_itemname;
        private PictureBox pictureBox1;
        private Button button_choose;
        private Button button_clear;
        private Button button_edit;

        private string gItemId = "";
        private string gCurPage = "";

        /// <summary>
        /// The slot's size follows the number of slots on its page, so that they fit the page's grid.
        /// </summary>
        public OneItem(int pageNum)
        {
            Size size = new Size(300, 420);
            if (pageNum == 4) size = new Size(280, 215);
            else if (pageNum == 9) size = new Size(190, 150);

            label_itemname = new Label();
            pictureBox1 = new PictureBox();
            button_choose = new Button();
            button_clear = new Button();
            button_edit = new Button();
            SuspendLayout();
            BackColor = Color.WhiteSmoke;
            Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            Size = size;

            label_itemname.SetBounds(0, 0, size.Width, 20);
            label_itemname.TextAlign = ContentAlignment.MiddleCenter;
            pictureBox1.SetBounds(0, 20, size.Width, size.Height - 46);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;

            int w = (size.Width - 8) / 3;
            button_choose.SetBounds(2, size.Height - 25, w, 23);
            button_edit.SetBounds(4 + w, size.Height - 25, w, 23);
            button_clear.SetBounds(6 + 2 * w, size.Height - 25, w, 23);
            button_choose.Text = SytaTor.Properties.Resources.page1_chooseitem;
            button_clear.Text = SytaTor.Properties.Resources.page1_delitem;
            button_edit.Text = SytaTor.Properties.Resources.page1_edititem;
            button_choose.Click += new EventHandler(button_choose_Click);
            button_clear.Click += new EventHandler(button_clear_Click);
            button_edit.Click += new EventHandler(button_edit_Click);

            Controls.Add(label_itemname);
            Controls.Add(pictureBox1);
            Controls.Add(button_choose);
            Controls.Add(button_edit);
            Controls.Add(button_clear);
            ResumeLayout(false);
            ClearItem();
        }

        /// <summary>
        /// Empties the slot on screen; the database follows on the page's SaveToDb.
        /// </summary>
        public void ClearItem()
        {
            gItemId = "";
            label_itemname.Text = "";
            pictureBox1.Image = SytaTor.Properties.Resources._default;
        }

        public void ShowItem(string pageId)
        {
            gCurPage = pageId;
        }

        /// <summary>
        /// Puts the dish in the slot and shows its name and its picture from ./file/image.
        /// </summary>
        public void InitShowItem(string itemId)
        {
            DataTable dt = new DataTable();
            SQLiteCommand cmd = new SQLiteCommand("select * from menu_item where menu_item_id=@id", DbHelper.getConn());
            cmd.Parameters.AddWithValue("@id", itemId);
            new SQLiteDataAdapter(cmd).Fill(dt);
            if (dt.Rows.Count == 0) return;
            gItemId = itemId;
            label_itemname.Text = dt.Rows[0]["menu_item_name"].ToString();
            try
            {
                pictureBox1.Load("./file/image/" + dt.Rows[0]["picture"].ToString());
            }
            catch (Exception)
            {
                pictureBox1.Image = SytaTor.Properties.Resources._default;
            }
        }

        /// <summary>
        /// Writes the dish back to the page with a priority that falls with the slot, so that the
        /// page's "order by slu_priority desc" returns the slots in their order. An empty slot
        /// writes nothing.
        /// </summary>
        public void SaveToDb(int slot)
        {
            if (gItemId == "") return;
            SQLiteCommand cmd = new SQLiteCommand("update menu_item set slu_id=@page,slu_priority=@priority where menu_item_id=@id", DbHelper.getConn());
            cmd.Parameters.AddWithValue("@page", gCurPage);
            cmd.Parameters.AddWithValue("@priority", 20 - slot);
            cmd.Parameters.AddWithValue("@id", gItemId);
            cmd.ExecuteNonQuery();
            cmd.Dispose();
        }

        private void button_choose_Click(object sender, EventArgs e)
        {
            ChooseItem frmCI = new ChooseItem(0);
            frmCI.ShowDialog();
            // An empty gSelectItem leaves the slot unchanged.
            if (frmCI.gSelectItem != "")
            {
                InitShowItem(frmCI.gSelectItem);
            }
        }

        private void button_clear_Click(object sender, EventArgs e)
        {
            ClearItem();
        }

        private void button_edit_Click(object sender, EventArgs e)
        {
            if (gItemId == "") return;
            EditItem frmEdit = new EditItem();
            frmEdit.ShowItemInfo(gItemId);
            frmEdit.ShowDialog();
            // Reloads so changes made in the edit dialog show here.
            InitShowItem(gItemId);
        }
    }
}
