using System;
using System.Drawing;
using System.Windows.Forms;

namespace SytaTor
{
    /// <summary>
    /// One entry of Page16's list: a dish's main row (itemParent "0") or one of its extra units
    /// (itemParent = the dish id).
    /// </summary>
    public class ItemInfo16
    {
        public string itemId = "";
        public string itemName = "";
        public string itemUnit = "";
        public string itemParent = "0";
    }

    /// <summary>
    /// One row of Page16: name and unit, and on a dish's main row the buttons that remove it from
    /// the list (owner.DeleteItem) or edit it (EditItem, then owner.EditItemInfo).
    /// </summary>
    public class Item16 : UserControl
    {
        private Page16 gOwner;
        private string gItemId = "";
        private Label label_name;
        private Label label_unit;
        private Button button_del;
        private Button button_edit;

        public Item16(Page16 owner)
        {
            gOwner = owner;
            label_name = new Label();
            label_unit = new Label();
            button_del = new Button();
            button_edit = new Button();
            SuspendLayout();
            BackColor = Color.WhiteSmoke;
            Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            Size = new Size(470, 26);
            label_name.SetBounds(4, 0, 230, 26);
            label_name.TextAlign = ContentAlignment.MiddleLeft;
            label_unit.SetBounds(236, 0, 70, 26);
            label_unit.TextAlign = ContentAlignment.MiddleLeft;
            button_edit.SetBounds(310, 1, 75, 24);
            button_del.SetBounds(390, 1, 75, 24);
            button_edit.Text = SytaTor.Properties.Resources.page1_edititem;
            button_del.Text = SytaTor.Properties.Resources.page1_delitem;
            button_edit.Click += new EventHandler(button_edit_Click);
            button_del.Click += new EventHandler(button_del_Click);
            Controls.Add(label_name);
            Controls.Add(label_unit);
            Controls.Add(button_edit);
            Controls.Add(button_del);
            ResumeLayout(false);
        }

        public void SetParam(string itemId, string itemName, string itemUnit, string itemParent)
        {
            gItemId = itemId;
            bool mainRow = itemParent == "0";
            // A unit row shows only its unit under the dish's main row.
            label_name.Text = mainRow ? itemName : "";
            label_unit.Text = itemUnit;
            button_edit.Visible = mainRow;
            button_del.Visible = mainRow;
        }

        private void button_del_Click(object sender, EventArgs e)
        {
            gOwner.DeleteItem(gItemId);
        }

        private void button_edit_Click(object sender, EventArgs e)
        {
            EditItem frmEdit = new EditItem();
            frmEdit.ShowItemInfo(gItemId);
            frmEdit.ShowDialog();
            gOwner.EditItemInfo(gItemId);
        }
    }
}
