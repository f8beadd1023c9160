/*
 * Loads one pad_setting row into a layout panel and writes the edited choices back to that row.
 * The row is picked by the rowid passed to the constructor, and the same id is used for both the
 * select and the update. On Load, InitItem runs first to attach input filters and swap in resource
 * texts, then InitData maps the stored codes onto the radio buttons. A caller then runs SaveToDb,
 * which checks the ratio choice, turns the buttons back into the same codes and issues an update.
 * change_ratio decides which of the two ratio panels is visible.
 */
using System;
using System.Linq;
using System.Management;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.Resources;
using System.Security.Cryptography;
using ICSharpCode.SharpZipLib.Zip;
using SytaTor;

namespace PadManager
{
    //屏幕布局设置
    public partial class LayoutSetting : UserControl
    {
        /// <summary>
        /// Rowid of the pad_setting row that this control reads and writes.
        /// </summary>
        private int parent_type;

        public LayoutSetting(int parent_type)
        {
            InitializeComponent();
            this.parent_type = parent_type;
        }

        /// <summary>
        /// Text labels must be set before data is loaded, because InitData only changes Checked and
        /// Text values on controls that InitItem has already prepared.
        /// </summary>
        private void LayoutSetting_Load(object sender, EventArgs e)
        {
            InitItem();
            InitData();
        }

        private void InitItem()
        {
            // All four ratio text boxes share one KeyPress filter from DbHelper. SaveToDb still
            // checks the values, because a box can be left empty.
            textBox_hwidth.KeyPress += new KeyPressEventHandler(DbHelper.textBox_int_KeyPress);
            textBox_hheight.KeyPress += new KeyPressEventHandler(DbHelper.textBox_int_KeyPress);
            textBox_vwidth.KeyPress += new KeyPressEventHandler(DbHelper.textBox_int_KeyPress);
            textBox_vheight.KeyPress += new KeyPressEventHandler(DbHelper.textBox_int_KeyPress);
            // These resource strings replace the Chinese texts set in the designer. Both custom
            // buttons share one string.
            label_orientation.Text = PadManager.Properties.Resources.label_orientation;
            radioButton_horizontal.Text = PadManager.Properties.Resources.radioButton_horizontal;
            radioButton_vertical.Text = PadManager.Properties.Resources.radioButton_vertical;
            label_row_items.Text = PadManager.Properties.Resources.label_row_items;
            radioButton_one_item.Text = PadManager.Properties.Resources.radioButton_one_item;
            radioButton_two_item.Text = PadManager.Properties.Resources.radioButton_two_item;
            radioButton_three_item.Text = PadManager.Properties.Resources.radioButton_three_item;
            radioButton_four_item.Text = PadManager.Properties.Resources.radioButton_four_item;
            label_ratio.Text = PadManager.Properties.Resources.label_ratio;
            radioButton_hcustomer.Text = PadManager.Properties.Resources.radioButton_customer_ratio;
            radioButton_vcustomer.Text = PadManager.Properties.Resources.radioButton_customer_ratio;
            label_overflow.Text = PadManager.Properties.Resources.label_overflow;
            radioButton_zoom.Text = PadManager.Properties.Resources.radioButton_zoom;
            radioButton_cut.Text = PadManager.Properties.Resources.radioButton_cut;
            label_ratio_des.Text = PadManager.Properties.Resources.label_ratio_des;
        }

        private void InitData()
        {
            // If the query finds no row, or dt is null, every radio button stays unchecked.
            // SaveToDb will then refuse to save until a ratio is picked.
            DataTable dt = DbHelper.getTableFromSql("select * from pad_setting where rowid = " + parent_type);
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];

                //屏幕方向
                if (dr["orientation"].ToString() == "0")
                {
                    radioButton_horizontal.Checked = true;
                    // Both boxes are filled for every ratio, not just the custom one. A preset row
                    // saved by SaveToDb holds NULL here, so the boxes come out empty.
                    textBox_hwidth.Text = dr["width_relative"].ToString();
                    textBox_hheight.Text = dr["height_relative"].ToString();
                    string ratio = dr["ratio"].ToString();
                    // The ratio codes are 11 to 14 for horizontal presets and 21 to 24 for
                    // vertical ones. Any other value, such as the "0" that SaveToDb writes,
                    // selects the custom option.
                    if (ratio == "11")
                    {
                        radioButton_h2x1.Checked = true;
                    }
                    else if (ratio == "12")
                    {
                        radioButton_h16x9.Checked = true;
                    }
                    else if (ratio == "13")
                    {
                        radioButton_h4x3.Checked = true;
                    }
                    else if (ratio == "14")
                    {
                        radioButton_h1x1.Checked = true;
                    }
                    else
                    {
                        radioButton_hcustomer.Checked = true;
                        textBox_hwidth.Text = dr["width_relative"].ToString();
                        textBox_hheight.Text = dr["height_relative"].ToString();
                    }
                }
                else
                {
                    radioButton_vertical.Checked = true;
                    textBox_vwidth.Text = dr["width_relative"].ToString();
                    textBox_vheight.Text = dr["height_relative"].ToString();
                    string ratio = dr["ratio"].ToString();
                    if (ratio == "21")
                    {
                        radioButton_v1x2.Checked = true;
                    }
                    else if (ratio == "22")
                    {
                        radioButton_v9x16.Checked = true;
                    }
                    else if (ratio == "23")
                    {
                        radioButton_v3x4.Checked = true;
                    }
                    else if (ratio == "24")
                    {
                        radioButton_v1x1.Checked = true;
                    }
                    else
                    {
                        radioButton_vcustomer.Checked = true;
                        textBox_vwidth.Text = dr["width_relative"].ToString();
                        textBox_vheight.Text = dr["height_relative"].ToString();
                    }
                }
                // This call is needed because the designer leaves panel4 hidden and no button
                // checked. Checking only radioButton_vertical never changes
                // radioButton_horizontal, so its CheckedChanged handler does not run and the
                // vertical panel would stay hidden.
                change_ratio();

                //每行显示
                if (dr["row_items"].ToString() == "1")
                {
                    radioButton_one_item.Checked = true;
                }
                else if (dr["row_items"].ToString() == "2")
                {
                    radioButton_two_item.Checked = true;
                }
                else if (dr["row_items"].ToString() == "3")
                {
                    radioButton_three_item.Checked = true;
                }
                else
                {
                    radioButton_four_item.Checked = true;
                }
                // "1" means zoom and anything else means cut. This matches SaveToDb, which writes
                // 1 or 2.
                if (dr["img_overflow"].ToString() == "1")
                {
                    radioButton_zoom.Checked = true;
                }
                else
                {
                    radioButton_cut.Checked = true;
                }
            }
        }

        /// <summary>
        /// Returns -1 after showing a warning when the ratio choice is missing or invalid, and 1
        /// once the update has been sent. The result of the update itself is not checked.
        /// </summary>
        public int SaveToDb()
        {
            string ratio = "";
            //横屏的宽高
            string width_relative = "NULL";
            string height_relative = "NULL";
            if (radioButton_horizontal.Checked)
            {
                // If no ratio button in the visible horizontal panel is checked, the save is
                // refused with the same warning used for bad numbers.
                if (radioButton_h2x1.Checked || radioButton_h16x9.Checked || radioButton_h4x3.Checked || radioButton_h1x1.Checked || radioButton_hcustomer.Checked)
                {
                    if (radioButton_h2x1.Checked)
                    {
                        ratio = "11";
                    }
                    else if (radioButton_h16x9.Checked)
                    {
                        ratio = "12";
                    }
                    else if (radioButton_h4x3.Checked)
                    {
                        ratio = "13";
                    }
                    else if (radioButton_h1x1.Checked)
                    {
                        ratio = "14";
                    }
                    if (radioButton_hcustomer.Checked)
                    {
                        // "0" is outside every preset code, so InitData reads it back as the
                        // custom option.
                        ratio = "0";
                        // Empty, non-positive and unreadable values (Convert2Int gives -1, also
                        // for numbers past Int32) are refused with a warning.
                        if (textBox_hwidth.Text.Trim() == "" || DbHelper.Convert2Int(textBox_hwidth.Text) <= 0)
                        {
                            MessageBox.Show(PadManager.Properties.Resources.label_ratio + ":" + PadManager.Properties.Resources.str_note_wrong_number, PadManager.Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return -1;
                        }
                        if (textBox_hheight.Text.Trim() == "" || DbHelper.Convert2Int(textBox_hheight.Text) <= 0)
                        {
                            MessageBox.Show(PadManager.Properties.Resources.label_ratio + ":" + PadManager.Properties.Resources.str_note_wrong_number, PadManager.Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return -1;
                        }
                        // The trimmed text goes into the SQL as-is, without quotes. Convert2Int
                        // above has already checked the untrimmed text.
                        width_relative = textBox_hwidth.Text.Trim();
                        height_relative = textBox_hheight.Text.Trim();
                    }
                }
                else
                {
                    MessageBox.Show(PadManager.Properties.Resources.label_ratio + ":" + PadManager.Properties.Resources.str_note_wrong_number, PadManager.Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return -1;
                }
            }
            else
            {
                // Same checks as the horizontal branch, using the vertical panel and codes 21 to
                // 24.
                if (radioButton_v1x2.Checked || radioButton_v9x16.Checked || radioButton_v3x4.Checked || radioButton_v1x1.Checked || radioButton_vcustomer.Checked)
                {
                    if (radioButton_v1x2.Checked)
                    {
                        ratio = "21";
                    }
                    else if (radioButton_v9x16.Checked)
                    {
                        ratio = "22";
                    }
                    else if (radioButton_v3x4.Checked)
                    {
                        ratio = "23";
                    }
                    else if (radioButton_v1x1.Checked)
                    {
                        ratio = "24";
                    }
                    if (radioButton_vcustomer.Checked)
                    {
                        ratio = "0";
                        if (textBox_vwidth.Text.Trim() == "" || DbHelper.Convert2Int(textBox_vwidth.Text) <= 0)
                        {
                            MessageBox.Show(PadManager.Properties.Resources.label_ratio + ":" + PadManager.Properties.Resources.str_note_wrong_number, PadManager.Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return -1;
                        }
                        if (textBox_vheight.Text.Trim() == "" || DbHelper.Convert2Int(textBox_vheight.Text) <= 0)
                        {
                            MessageBox.Show(PadManager.Properties.Resources.label_ratio + ":" + PadManager.Properties.Resources.str_note_wrong_number, PadManager.Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return -1;
                        }
                        width_relative = textBox_vwidth.Text.Trim();
                        height_relative = textBox_vheight.Text.Trim();
                    }
                }
                else
                {
                    MessageBox.Show(PadManager.Properties.Resources.label_ratio + ":" + PadManager.Properties.Resources.str_note_wrong_number, PadManager.Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return -1;
                }
            }
            // The statement is built in two parts. Example: vertical, 9:16, two per row and cut
            // produce "update pad_setting set orientation=1, row_items=2, ratio=22,
            // width_relative=NULL, height_relative=NULL, img_overflow=2 where rowid=" followed by
            // parent_type.
            string sql = "update pad_setting set"
                        + " orientation=" + (radioButton_horizontal.Checked ? "0" : "1") + ","
                        ;
            //每行显示
            string row_items = "3";
            if (radioButton_one_item.Checked)
            {
                row_items = "1";
            }
            else if (radioButton_two_item.Checked)
            {
                row_items = "2";
            }
            else if (radioButton_three_item.Checked)
            {
                row_items = "3";
            }
            else if (radioButton_four_item.Checked)
            {
                row_items = "4";
            }
            // The update goes through getTableFromSql. Its return value is discarded.
            DbHelper.getTableFromSql(sql
                        + " row_items=" + row_items + ","
                        + " ratio=" + ratio + ","
                        + " width_relative=" + width_relative + ","
                        + " height_relative=" + height_relative + ","
                        + " img_overflow=" + (radioButton_zoom.Checked ? "1" : "2")
                        + " where rowid=" + parent_type);
            return 1;
        }

        /// <summary>
        /// This runs both when horizontal is checked and when it is unchecked. Because both
        /// orientation buttons sit in panel1, switching to vertical also lands here.
        /// </summary>
        private void radioButton_horizontal_CheckedChanged(object sender, EventArgs e)
        {
            change_ratio();
        }

        /// <summary>
        /// Shows panel3 for horizontal and panel4 for vertical. Both panels keep their own checked
        /// button and text values while hidden.
        /// </summary>
        private void change_ratio()
        {
            if (radioButton_horizontal.Checked)
            {
                panel3.Visible = true;
                panel4.Visible = false;
            }
            else
            {
                // Moves panel4 into the left-hand slot. Its designer X of 320 becomes 62, and the
                // X > 300 test makes sure the 258-pixel shift happens only once, however often the
                // orientation changes.
                if (panel4.Location.X > 300)
                {
                    panel4.Location = new Point(panel4.Location.X - 258, panel4.Location.Y);
                }
                panel4.Visible = true;
                panel3.Visible = false;
            }
        }
    }
}
