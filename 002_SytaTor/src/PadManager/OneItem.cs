/*
 * A dish card for ItemPage. ShowItem fills it from one menu_item row and keeps the dish and page
 * ids. The edit and delete buttons hand those ids back to the owning ItemPage. Editing opens
 * EditItem modally and then has the owner reload the whole page; deleting asks first and leaves
 * the removal to the owner.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SytaTor;

namespace PadManager
{
    /// <summary>
    /// 菜品卡片：ItemPage 每 140 像素放一张，显示菜名、价格和图片，可编辑、删除。
    /// </summary>
    public class OneItem : UserControl
    {
        private PictureBox pictureBox1;
        private Label label_name;
        private Label label_price;
        private Button button_edit;
        private Button button_del;

        ItemPage gOwner;
        /// <summary>
        /// Both ids stay empty until ShowItem runs, so a click before that passes an empty id.
        /// </summary>
        string gItemId = "";
        string gSluId = "";

        public OneItem(ItemPage owner)
        {
            gOwner = owner;
            InitializeComponent();
            button_edit.Text = SytaTor.Properties.Resources.page1_edititem;
            button_del.Text = Properties.Resources.im_delete.Trim();
        }

        /// <summary>
        /// row 为 select * from menu_item 的一行；图片在 ./file/image 下，没有时显示默认图片。
        /// </summary>
        public void ShowItem(DataRow row, string sluId)
        {
            gSluId = sluId;
            gItemId = row["menu_item_id"].ToString();
            label_name.Text = gItemId + "-" + row["menu_item_name"].ToString();
            // Only price_1 is shown: a price of 12.5 appears as the price label text followed by
            // "1: 12.5".
            label_price.Text = SytaTor.Properties.Resources.im_label_price + "1: " + row["price_1"].ToString();
            try
            {
                // The relative path resolves against the current directory. Load throws for a
                // missing file or an unusable picture value, and the catch falls back to the
                // default image.
                pictureBox1.Load("./file/image/" + row["picture"].ToString());
            }
            catch (Exception)
            {
                pictureBox1.Image = Properties.Resources._default;
            }
        }

        private void button_edit_Click(object sender, EventArgs e)
        {
            EditItem tmpEdit = new EditItem();
            tmpEdit.ShowItemInfo(gItemId);
            tmpEdit.ShowDialog();
            // Runs once ShowDialog returns, whether or not the edit was saved, so the list reloads
            // every time.
            gOwner.InitShowItem(gSluId);
        }

        private void button_del_Click(object sender, EventArgs e)
        {
            // Only Yes deletes; No leaves the dish and the list unchanged.
            if (MessageBox.Show(Properties.Resources.str_sure_del, Properties.Resources.login_note, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                gOwner.DeleteItem(gItemId);
            }
        }

        private void InitializeComponent()
        {
            pictureBox1 = new PictureBox();
            label_name = new Label();
            label_price = new Label();
            button_edit = new Button();
            button_del = new Button();
            SuspendLayout();
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Location = new Point(10, 10);
            pictureBox1.Size = new Size(192, 108);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            label_name.AutoSize = true;
            label_name.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            label_name.Name = "label_name";
            label_name.Location = new Point(220, 15);
            label_price.AutoSize = true;
            label_price.Name = "label_price";
            label_price.Location = new Point(220, 50);
            button_edit.Name = "button_edit";
            button_edit.Location = new Point(400, 90);
            button_edit.Size = new Size(90, 28);
            button_edit.Click += new EventHandler(button_edit_Click);
            button_del.Name = "button_del";
            button_del.Location = new Point(500, 90);
            button_del.Size = new Size(90, 28);
            button_del.Click += new EventHandler(button_del_Click);
            Controls.Add(pictureBox1);
            Controls.Add(label_name);
            Controls.Add(label_price);
            Controls.Add(button_edit);
            Controls.Add(button_del);
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            Name = "OneItem";
            Size = new Size(600, 130);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
