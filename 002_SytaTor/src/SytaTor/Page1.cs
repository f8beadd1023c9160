/*
 * Shows and edits the single menu item assigned to one page id: its name, description and picture.
 * ShowItem looks up the first menu_item row whose slu_id equals the page id, and InitShowItem
 * fills the controls from that row. The buttons pick, clear or edit the item. Clicking the picture
 * stores a new image file and writes the picture column at once. Name, description and picture
 * loading can change freely, but the page assignment and description reach the database only when
 * SaveToDb runs, which needs ShowItem to have set gCurPage first.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data.Odbc;
using System.Media;
using PadManager;
namespace SytaTor
{
    public class Page1 : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label_itemname;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TextBox textBox_des;
        private System.Windows.Forms.Label label_description;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only element 0 is read or written here; it holds the shown item's menu_item_id, and ""
        /// means no item is selected.
        /// </summary>
        private string[] gItemListId;
        /// <summary>
        /// Set by ShowItem and used by SaveToDb; if SaveToDb ran first, its SQL would end in an
        /// empty page id.
        /// </summary>
        private string gCurPage ="";
        public Page1()
        {
            InitializeComponent();
            // Every slot starts as "" rather than null, so the == "" checks below work before any
            // item is chosen.
            gItemListId = new string[20];
            for (int i = 0; i < 20; i++)
            {
                gItemListId[i] = "";
            }
            // Runs after InitializeComponent because it replaces the designer texts with resource
            // strings.
            InitItem();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label9 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label_itemname = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.textBox_des = new System.Windows.Forms.TextBox();
            this.label_description = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label9.Location = new System.Drawing.Point(78, 147);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(390, 88);
            this.label9.TabIndex = 23;
            this.label9.Text = "            点此添加图片\r\n推荐像素：一页1个菜:800*600\r\n一页2个，一页4个：500*400";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label9.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.ErrorImage = null;
            this.pictureBox2.Location = new System.Drawing.Point(77, 40);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(400, 300);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 22;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // label_itemname
            // 
            this.label_itemname.Location = new System.Drawing.Point(54, 14);
            this.label_itemname.Name = "label_itemname";
            this.label_itemname.Size = new System.Drawing.Size(438, 23);
            this.label_itemname.TabIndex = 24;
            this.label_itemname.Text = "label1";
            this.label_itemname.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(141, 455);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 25;
            this.button1.Text = "选择菜品";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(347, 455);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 26;
            this.button2.Text = "清除菜品";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(235, 455);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 25;
            this.button3.Text = "编辑菜品";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // textBox_des
            // 
            this.textBox_des.Location = new System.Drawing.Point(116, 367);
            this.textBox_des.Multiline = true;
            this.textBox_des.Name = "textBox_des";
            this.textBox_des.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_des.Size = new System.Drawing.Size(320, 69);
            this.textBox_des.TabIndex = 27;
            // 
            // label_description
            // 
            this.label_description.AutoSize = true;
            this.label_description.Location = new System.Drawing.Point(114, 343);
            this.label_description.Name = "label_description";
            this.label_description.Size = new System.Drawing.Size(43, 17);
            this.label_description.TabIndex = 28;
            this.label_description.Text = "label1";
            // 
            // Page1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.Controls.Add(this.label_description);
            this.Controls.Add(this.textBox_des);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label_itemname);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.pictureBox2);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "Page1";
            this.Size = new System.Drawing.Size(590, 501);
            this.Load += new System.EventHandler(this.Page1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        void InitItem()
        {
            label_itemname.Text = "";
            label9.Text = SytaTor.Properties.Resources.im_pichint;
            button1.Text = SytaTor.Properties.Resources.page1_chooseitem;
            button2.Text = SytaTor.Properties.Resources.page1_delitem;
            button3.Text = SytaTor.Properties.Resources.page1_edititem;
            label_description.Text = SytaTor.Properties.Resources.page1_description;
        }

        public void ShowItem(string pageId)
        {
            gCurPage = pageId;

            // Reset everything first, so a page with no item shows the default image, the hint and
            // empty texts.
            label_itemname.Text = "";
            pictureBox2.Image = Properties.Resources._default;
            label9.Show();
            gItemListId[0] = "";
            textBox_des.Text = "";
            string strId = "";
            string sql;
            sql = "select * from menu_item where slu_id=" + pageId;

            DataTable dt = DbHelper.getTableFromSql(sql);
            if ((null != dt) && (dt.Rows.Count > 0))
            {
                // Only the first matching row is used, even if several items carry this slu_id.
                strId = dt.Rows[0]["menu_item_id"].ToString();
                gItemListId[0] = strId;
            }
            else
            {
                // With no row, the control keeps the cleared state set above.
                return;
            }
            InitShowItem(strId);
        }
        /// <summary>
        /// Fills the controls from one menu_item row but does not change gItemListId; callers set
        /// that themselves. If no row matches, the name, description and picture keep their
        /// previous values.
        /// </summary>
        private void InitShowItem(string strId)
        {
            string strSql = "select * from menu_item where menu_item_id = " + strId;

            DataTable dt = new DataTable();
            dt = DbHelper.getTableFromSql(strSql);
            if (dt.Rows.Count > 0)
            {
                label_itemname.Text = dt.Rows[0]["menu_item_name"].ToString();
                textBox_des.Text = dt.Rows[0]["description"].ToString();

                string file = dt.Rows[0]["picture"].ToString();
                try
                {
                   // The picture column holds only a file name, resolved against ./file/image
                   // under the current directory. A missing or unreadable file falls back to the
                   // default image with the hint shown.
                   pictureBox2.Load("./file/image/" + file);
                    label9.Hide();
                }
#pragma warning disable
                catch (Exception e)
                {
                     pictureBox2.Image = Properties.Resources._default;
                     label9.Show();
                }
            }
        }
        /// <summary>
        /// Also wired to label9's Click, so clicking the hint text over the picture opens the same
        /// dialog.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {

            // A picture can only be attached to a selected item, because it is stored on that
            // item's row.
            if (gItemListId[0] == "")
            {
                MessageBox.Show(SytaTor.Properties.Resources.str_select_item, SytaTor.Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.InitialDirectory = Directory.GetCurrentDirectory() + "\\file\\image";
            fileDialog.Filter = SytaTor.Properties.Resources.str_filter_file;
            fileDialog.FilterIndex = 1;
            fileDialog.RestoreDirectory = true;

            if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {

                    pictureBox2.Load(fileDialog.FileName);
                    label9.Hide();


                    //保存到item: only the file name is stored and read back from ./file/image, so a
                    // picture chosen elsewhere is copied there.
                    string strFilename = DbHelper.CopyToImageFolder(pictureBox2.ImageLocation);

                    if (gItemListId[0] != "")
                    {
                        string sql;
                        // The picture is written to the database immediately, unlike the
                        // description, which waits for SaveToDb.
                        sql = "update menu_item set picture='" + DbHelper.DbFormatStr(strFilename) + "' where menu_item_id=" + gItemListId[0];

                        DbHelper.getTableFromSql(sql);
                    }
                     
                    return;
                }


#pragma warning disable
                catch (Exception ex)
                {
                    label9.Show();
                }

            }
        }
         
        /// <summary>
        /// Moves the hint label onto the picture box and centres it. With the designer sizes,
        /// 400x300 and 390x88, it lands at (5, 106).
        /// </summary>
        private void Page1_Load(object sender, EventArgs e)
        {
            Point location = new Point(10, 10);

            location.X = (pictureBox2.Width - label9.Width) / 2;
            location.Y = (pictureBox2.Height - label9.Height) / 2;

            // Reparenting lets the Transparent background show the picture instead of the page
            // behind it.
            label9.Parent = pictureBox2;
            label9.Location = location;
            label9.BackColor = System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// ChooseItem leaves gSelectItem as "" when nothing was picked, and then the current item
        /// stays as it is.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            ChooseItem frmCI = new ChooseItem(0);
            frmCI.ShowDialog();
            if(frmCI.gSelectItem !="")
            {
                InitShowItem(frmCI.gSelectItem);
                gItemListId[0] = frmCI.gSelectItem;

            }

        }

        public void SaveToDb()
        {
            // First detach every item on this page, then reattach the selected one. A cleared page
            // therefore leaves no item pointing at it.
            string strCmd = "update menu_item set slu_id=0 where slu_id=" + gCurPage;

           DbHelper.getTableFromSql(strCmd);
            if (gItemListId[0] != "")
            {
                strCmd = "update menu_item set slu_id=" + gCurPage;
                strCmd += ",description='"+DbHelper.DbFormatStr(textBox_des.Text);
                strCmd += "' where menu_item_id=" + gItemListId[0];
               DbHelper.getTableFromSql(strCmd);
            }
        }

        /// <summary>
        /// Clears only the screen and the selection; the database changes when SaveToDb detaches
        /// the old item.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            gItemListId[0] = "";
            label_itemname.Text = "";
            pictureBox2.Image = Properties.Resources._default; 
            label9.Show();
            textBox_des.Text = "";
        }

        private void button3_Click(object sender, EventArgs e)
        {
            if (gItemListId[0] == "")
            {

                return;
            }
            EditItem frmEdit = new EditItem();
            frmEdit.ShowItemInfo( gItemListId[0]);
            frmEdit.ShowDialog();
            // Reload after the dialog closes so edits made there appear on this page.
            InitShowItem(gItemListId[0]);
        }

 

    }
}
