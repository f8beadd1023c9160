/*
 * A WinForms dialog edits one menu_item row of a SQLite table. The caller opens a row with
 * ShowItemInfo, or with AddItem, which first inserts a placeholder row and then calls
 * ShowItemInfo. ShowItemInfo copies the row's columns into the controls and records the row id in
 * gItemId. Save rebuilds every editable column from the controls into a single UPDATE keyed by
 * that id, and closes the form only if that succeeds. Picking a picture goes through a file
 * dialog, and typing a name regenerates the mnemonic code.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SytaTor
{
    public partial class EditItem : Form
    {
        /// <summary>
        /// Row id of the item being edited, set by ShowItemInfo and used by the save button as the
        /// WHERE key; it stays empty until an item is shown.
        /// </summary>
        string gItemId = "";
        public EditItem()
        {
            // InitItem sets text and bindings on the designer's controls, so the controls must
            // exist before it runs.
            InitializeComponent();
            InitItem();
        }


        /// <summary>
        /// 窗体初始化
        /// </summary>
        private void InitItem()
        {
            // Replaces the designer's fixed captions with resource strings, binds the
            // required-condiment list, and attaches DbHelper's key filter to the numeric fields.
            string strSql;
            DataTable tb;
            this.Text = Properties.Resources.im_title;
            this.button_close.Text = Properties.Resources.btn_close;
            this.button_save.Text = Properties.Resources.btn_save;
            this.label_name.Text = Properties.Resources.im_label_name;
            this.label_nlu.Text = Properties.Resources.im_label_nlu;
            this.groupBox_info.Text = Properties.Resources.im_genral;
            this.label8.Text = Properties.Resources.im_coursetype;
            this.label_require_condiment.Text = Properties.Resources.im_label_requirecondiment;
            this.label7.Text = Properties.Resources.im_label_priority;
            this.radioButton1.Text = Properties.Resources.im_rb_1;
            this.radioButton2.Text = Properties.Resources.im_rb_2;
            this.radioButton3.Text = Properties.Resources.im_rb_3;
            this.radioButton4.Text = Properties.Resources.im_rb_4;
            this.radioButton5.Text = Properties.Resources.im_rb_5;
            this.label_price1.Text = Properties.Resources.im_label_price+"1:";
            this.label_price2.Text = Properties.Resources.im_label_price + "2:";
            this.label_price3.Text = Properties.Resources.im_label_price + "3:";
            this.label_price4.Text = Properties.Resources.im_label_price + "4:";
            this.label_unit1.Text = Properties.Resources.im_label_unit + "1:";
            this.label_unit2.Text = Properties.Resources.im_label_unit + "2:";
            this.label_unit3.Text = Properties.Resources.im_label_unit + "3:";
            this.label_unit4.Text = Properties.Resources.im_label_unit + "4:";
            this.groupBox_type.Text = Properties.Resources.im_reconmend;
            this.label5.Text = Properties.Resources.im_hot;
            this.label6.Text = Properties.Resources.im_chief;
            this.checkBox_disable.Text = Properties.Resources.im_soldout;
            this.groupBox2.Text = Properties.Resources.im_type2;
            this.groupBox1.Text = Properties.Resources.im_desc;
            this.groupBox_price_info.Text = Properties.Resources.im_priceinfo;
            this.label8.Text = Properties.Resources.im_coursetype;

            this.label9.Text = Properties.Resources.im_pichint;
            strSql = "select * from condiment_groups";
            tb = DbHelper.getTableFromSql(strSql);
            // If the query returns null the combo box gets no data source, so its SelectedValue
            // stays null and SaveItem writes condiment '0'.
            if (tb != null)
            {
                comboBox_require_condiment.DataSource = tb;
                comboBox_require_condiment.DisplayMember = "groups_name";
                // With ValueMember set to groups_id, assigning SelectedValue in ShowItemInfo
                // selects the group by its id, not by its list position.
                comboBox_require_condiment.ValueMember = "groups_id";
            }
            // The same KeyPress handler is attached to the four price boxes and the display-order
            // box, but not to the unit or name boxes.
            textBox_price1.KeyPress += new KeyPressEventHandler(DbHelper.textBox_KeyPress);
            textBox_price2.KeyPress += new KeyPressEventHandler(DbHelper.textBox_KeyPress);
            textBox_price3.KeyPress += new KeyPressEventHandler(DbHelper.textBox_KeyPress);
            textBox_price4.KeyPress += new KeyPressEventHandler(DbHelper.textBox_KeyPress);
            textBox_slupriori.KeyPress += new KeyPressEventHandler(DbHelper.textBox_KeyPress);
        }


        /// <summary>
        /// 显示菜品详细内容
        /// </summary>
        /// <param name="strId"></param>
        public void ShowItemInfo(string strId)
        {
            // The id is recorded before the query, so gItemId is set even if no row matches.
            gItemId =strId;
            string strSql;
            DataTable tb = new DataTable();
            strSql = "select * from menu_item where menu_item_id = " + strId;
            tb = DbHelper.getTableFromSql(strSql);
            // When no row matches, the controls keep whatever values they held before.
            if (tb.Rows.Count > 0)
            {
                groupBox_info.Visible = true;
                textBox_id.Text = tb.Rows[0]["menu_item_id"].ToString();
                // Setting the name fires textBox_name_TextChanged, which overwrites the mnemonic
                // box; the next line then restores the stored mnemonic, so these two assignments
                // must stay in this order.
                textBox_name.Text = tb.Rows[0]["menu_item_name"].ToString();
                textBox_nlu.Text = tb.Rows[0]["nlu"].ToString();
                textBox_slupriori.Text = tb.Rows[0]["slu_priority"].ToString();
                // A hot or recommend value that the combo boxes reject is ignored, and the
                // previous selection is kept.
                try
                {
                    comboBox_hot.Text = tb.Rows[0]["hot"].ToString();
                    comboBox_recommend.Text = tb.Rows[0]["recommend"].ToString();
                }
                catch (Exception) { }
                // A condiment that is not a number selects no group; a course type that is not a
                // number clears the course type.
                try
                {
                    comboBox_require_condiment.SelectedValue = DbHelper.Convert2Int(tb.Rows[0]["condiment"].ToString());
                    string strCourseType = tb.Rows[0]["course_item_type"].ToString();
                    comboBox1.SelectedIndex = Convert.ToInt16(strCourseType);
                }
                catch (Exception) { comboBox1.SelectedIndex = -1; }


                string disable = tb.Rows[0]["disable"].ToString();
                // Only the exact string "1" marks the item as sold out; any other value, including
                // empty, clears the box.
                if (disable == "1")
                    checkBox_disable.Checked = true;
                else
                    checkBox_disable.Checked = false;
                string type = tb.Rows[0]["item_type"].ToString();
                // Maps the stored item_type to a radio button: "1"→radioButton2, "2"→radioButton3,
                // "3"→radioButton4, "4"→radioButton5, and anything else→radioButton1. SaveItem
                // writes the same mapping back, so change the two together.
                if (type == "1")
                    radioButton2.Checked = true;
                else if (type == "2")
                    radioButton3.Checked = true;
                else if (type == "3")
                    radioButton4.Checked = true;
                else if (type == "4")
                    radioButton5.Checked = true;
                else
                    radioButton1.Checked = true;

                string strPic = tb.Rows[0]["picture"].ToString();
                try
                {
                    // Only a file name is stored, so it is resolved under ./file/image relative to
                    // the working directory; setting pictureBox2's ImageLocation this way is what
                    // SaveItem later reads back.
                    pictureBox2.Load("./file/image/" + strPic);
                    label9.Hide();
                }
                catch (Exception)
                {
                    // If the load throws, the built-in default image is shown along with the
                    // click-to-add hint label.
                    pictureBox2.Image = Properties.Resources._default;
                    label9.Show();
                }

                // When the stored condiment id matches no bound group, the selection is null, and
                // the leftover text is cleared so that no group appears selected.
                if (comboBox_require_condiment.SelectedValue == null)
                {
                    comboBox_require_condiment.Text = "";
                }
                textBox_price1.Text = tb.Rows[0]["price_1"].ToString();
                textBox_price2.Text = tb.Rows[0]["price_2"].ToString();
                textBox_price3.Text = tb.Rows[0]["price_3"].ToString();
                textBox_price4.Text = tb.Rows[0]["price_4"].ToString();

                textBox_unit1.Text = tb.Rows[0]["unit_1"].ToString();
                textBox_unit2.Text = tb.Rows[0]["unit_2"].ToString();
                textBox_unit3.Text = tb.Rows[0]["unit_3"].ToString();
                textBox_unit4.Text = tb.Rows[0]["unit_4"].ToString();

                textBox_dsc.Text = tb.Rows[0]["description"].ToString();
            }
        }

        /// <summary>
        /// 新增菜品：在小类 sluId 下插入一行新菜品并显示，保存时再写入其余内容
        /// </summary>
        public void AddItem(string sluId)
        {
            // Asks DbHelper for a new id in menu_item_id; a result of -1 aborts before anything is
            // inserted.
            int newId = DbHelper.getId("menu_item", "menu_item_id", 0);
            if (newId == -1) return;
            // Only the id, a placeholder name and the parent slu are written here; every other
            // column is filled when the user saves.
            SQLiteCommand cmd = new SQLiteCommand("insert into menu_item(menu_item_id,menu_item_name,slu) values(@id,@name,@slu)", DbHelper.getConn());
            cmd.Parameters.AddWithValue("@id", newId);
            cmd.Parameters.AddWithValue("@name", Properties.Resources.str_new_node);
            cmd.Parameters.AddWithValue("@slu", sluId);
            cmd.ExecuteNonQuery();
            // ShowItemInfo sets gItemId, so a later save updates this new row.
            ShowItemInfo(newId.ToString());
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string Esc(string value)
        {
            // Null becomes an empty string and each single quote is doubled, so it's becomes
            // it''s, which SQLite reads back as one quote inside a quoted literal.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 保存菜品
        /// </summary>
        /// <param name="strItemId">菜品ID</param>
        /// <returns>1 表示成功 -1 表示失败</returns>
        private int SaveItem(string strItemId)
        {
            // The id and any non-empty prices are parsed only to reject text that is not a number.
            // Any failure shows a warning and returns -1 before the UPDATE is built.
            int itemId = 0;
            float price1, price2, price3, price4;
            try
            {
                itemId = Convert.ToInt32(this.textBox_id.Text);
                if (textBox_price1.Text != "")
                    price1 = Convert.ToSingle(textBox_price1.Text);
                if (textBox_price2.Text != "")
                    price2 = Convert.ToSingle(textBox_price2.Text);
                if (textBox_price3.Text != "")
                    price3 = Convert.ToSingle(textBox_price3.Text);
                if (textBox_price4.Text != "")
                    price4 = Convert.ToSingle(textBox_price4.Text);
            }
            catch (Exception)
            {
                MessageBox.Show(Properties.Resources.str_note_wrong_number
                    , Properties.Resources.login_note
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Warning);
                return -1;
            }
            // Every clause ends with a comma except the last one (unit_4), which is followed by
            // WHERE. A new column must be added before that last clause.
            string name = textBox_name.Text.Replace("'", "''");
            string strSql = "update menu_item set menu_item_name='" + name + "',";
            strSql += " nlu='" + Esc(textBox_nlu.Text) + "',";
            strSql += " hot='" + Esc(comboBox_hot.Text) + "',";
            strSql += " recommend='" + Esc(comboBox_recommend.Text) + "',";
            // Only the file name is stored, and loading resolves it under ./file/image, so a picture
            // chosen elsewhere is copied there. With no picture loaded, ImageLocation is null,
            // GetFileName returns null and Esc stores an empty string.
            string imagename = DbHelper.CopyToImageFolder(pictureBox2.ImageLocation);
            strSql += " picture='" + Esc(imagename) + "',";
            // With no group selected, condiment is written as '0' instead of being left unchanged.
            if (comboBox_require_condiment.SelectedValue != null)
            {
                strSql += " condiment='" + Esc(comboBox_require_condiment.SelectedValue.ToString()) + "',";
            }
            else
                strSql += " condiment='0',";
            // SelectedIndex is stored as the course type, so item 0 in comboBox1 is stored as '0'.
            // With no selection the column is set to SQL null.
            if (comboBox1.SelectedIndex >= 0)
            {
                strSql += " course_item_type='" + comboBox1.SelectedIndex + "',";
            }
            else
                //如果没有选择，默认是普通主菜
                strSql += " course_item_type=null,";
            strSql += " description='" + Esc(textBox_dsc.Text) + "',";
            // Writes '1' or '0', which is the form ShowItemInfo tests for when it reads disable
            // back.
            if (checkBox_disable.Checked)
            {
                strSql += " disable='1',";
            }
            else
                strSql += " disable='0',";
            // The inverse of the mapping in ShowItemInfo. For example, with radioButton3 checked
            // the column becomes '2', which later reloads as radioButton3 again.
            if (radioButton3.Checked)
            {
                strSql += " item_type='2',";
            }
            else if (radioButton2.Checked)
            {
                strSql += " item_type='1',";
            }
            else if (radioButton4.Checked)
            {
                strSql += " item_type='3',";
            }
            else if (radioButton5.Checked)
            {
                strSql += " item_type='4',";
            }
            else
                strSql += " item_type='0',";
            // Prices and units are stored as the raw, quoted text, so an empty price box writes an
            // empty string and not zero.
            strSql += " slu_priority='" + Esc(textBox_slupriori.Text) + "',";
            strSql += " price_1='" + Esc(textBox_price1.Text) + "',";
            strSql += " price_2='" + Esc(textBox_price2.Text) + "',";
            strSql += " price_3='" + Esc(textBox_price3.Text) + "',";
            strSql += " price_4='" + Esc(textBox_price4.Text) + "',";
            strSql += " unit_1='" + Esc(textBox_unit1.Text) + "',";
            strSql += " unit_2='" + Esc(textBox_unit2.Text) + "',";
            strSql += " unit_3='" + Esc(textBox_unit3.Text) + "',";
            strSql += " unit_4='" + Esc(textBox_unit4.Text) + "'";
            // The row is chosen by the id passed in, not by the id parsed from textBox_id above.
            strSql += " where menu_item_id = " + strItemId;
            // The UPDATE is run through the query helper, and its result is discarded; 1 is
            // returned once that call finishes.
            DbHelper.getTableFromSql(strSql);
            return 1;
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button_save_Click(object sender, EventArgs e)
        {
            // On -1 the form stays open, so the user can fix the number and try again.
            int status = SaveItem(gItemId);
            if (status==1)
            {
                this.Close();
            }
            
        }

        /// <summary>
        /// Also wired to label9's Click in the designer, so clicking either the picture or the hint
        /// opens the chooser.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            // Opens in the image folder under the current working directory, the same folder that
            // ShowItemInfo loads from.
            openFileDialog1.InitialDirectory = System.IO.Directory.GetCurrentDirectory()+"\\file\\image";
            openFileDialog1.Filter = Properties.Resources.str_filter_file;
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The previous location is saved so that a file that fails to load leaves
                // ImageLocation where it was; SaveItem reads that value.
                string old = pictureBox2.ImageLocation;
                try
                {
                    pictureBox2.Load(openFileDialog1.FileName);
                    label9.Hide();
                }
                catch (Exception)
                {
                    pictureBox2.ImageLocation = old;
                    label9.Show();
                }

            }


        }

        /// <summary>
        /// 菜名改变的时候，获取助记码
        /// </summary>
        private void textBox_name_TextChanged(object sender, EventArgs e)
        {
            // Runs on every change to the name, including programmatic ones, so any mnemonic the
            // user typed by hand is replaced whenever the name is edited.
            textBox_nlu.Text = ChineseSpell.GetChineseSpell(textBox_name.Text);
        }

    }
}
