/*
 * Lets a user view and edit one row of the pad_setting table: the row whose rowid equals the
 * device type passed to the constructor. The constructor sets control captions from resources and
 * hides controls by device type, then loads that row into text boxes, check boxes and radio
 * buttons. saveToDb reads the controls back, builds a single UPDATE statement and runs it through
 * DbHelper.getTableFromSql. Flags are stored as "1" or "0", option groups as small integers, and
 * colors as "R,G,B" text converted by a pair of helpers.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PadManager.Properties;
using SytaTor;

namespace PadManager
{
    public  partial class BasicSetting : UserControl
    {
        /// <summary>
        /// Device type from the constructor. It also serves as the rowid of the pad_setting row
        /// that is read and written, so type 1 and type 2 each keep their own settings row.
        /// </summary>
        private int parent_type;
        /// <summary>
        /// 构造点菜机基本设置
        /// </summary>
        /// <param name="parent_type">1、pad 2、手机</param>
        public BasicSetting(int parent_type)
        {
            // InitializeComponent must run first because it creates every control the later steps
            // touch. parent_type is stored before InitItem and InitData because both read it.
            InitializeComponent();
            this.parent_type = parent_type;
            InitItem();
            InitData();
        }

        /// <summary>
        /// Attaches the integer key filter to the name and price font size boxes, fills control
        /// captions from resources, and adjusts which options appear for the device type.
        /// </summary>
        private void InitItem()
        {
            // Only these two boxes get the DbHelper key filter. They are also the only sizes that
            // saveToDb normalizes with Convert.ToInt16.
            textBox_name_font_size.KeyPress += new KeyPressEventHandler(DbHelper.textBox_int_KeyPress);
            textBox_price_font_size.KeyPress += new KeyPressEventHandler(DbHelper.textBox_int_KeyPress);
            this.label_res_name.Text = Resources.setting_str_resname;
            this.groupBox1.Text = Resources.setting_str_bg;
            this.label_name_font_size.Text = Resources.setting_str_namesize;
            this.label_name_font_color.Text = Resources.setting_str_namecolor;
            this.label_price_font_size.Text = Resources.setting_str_pricesize;
            this.label_price_font_color.Text = Resources.setting_str_pricecolor;
            this.label_main_font_size.Text = Resources.setting_str_mainsize;
            this.label_slu_font_size.Text = Resources.setting_str_slusize;
            this.radioButton1.Text = Resources.setting_str_rb1;
            this.radioButton2.Text = Resources.setting_str_rb2;
            this.radioButton3.Text = Resources.setting_str_rb3;
            this.radioButton4.Text = Resources.setting_str_rb4;

            this.checkBox_show_price.Text = Resources.setting_str_cb_price;
            this.checkBox_show_remark.Text = Resources.setting_str_cb_remark;
            this.checkBox_show_big_info.Text = Resources.setting_str_cb_showbig;
            this.checkBox_show_sendorder.Text = Resources.setting_str_cb_showsendorder;
            this.checkBox_autocombine.Text = Resources.setting_str_cb_autocombine;
            this.check_show_total.Text = Resources.setting_show_total;
            this.check_show_tax.Text = Resources.setting_show_tax;
            this.check_show_search.Text = Resources.setting_show_search;
            this.check_show_cover.Text = Resources.setting_show_cover;
            this.label_class_level.Text = Resources.label_class_level;
            this.radioButton5.Text = Resources.radioButton5_text;
            this.radioButton6.Text = Resources.radioButton6_text;
            this.radioButton7.Text = Resources.radioButton7_text;
            this.checkBox_restname.Text = Resources.checkBox_restname_text;
            this.checkBox_show_advance_item.Text = Resources.checkBox_show_advance_item_text;
            this.checkBox_service.Text = Resources.checkBox_service_text;
            this.checkBox_takeaway.Text = Resources.checkBox_takeaway_text;
            this.checkBox_table_select.Text = Resources.text_checkbox_table_select;
            this.checkBox_noneed_num.Text = Resources.text_checkBox_noneed_num;

            // On a pad only takeaway is hidden. For any other value, takeaway moves into the slot
            // of the service check box, and the service, table select and head-count options are
            // hidden.
            if (parent_type == 1)//pad
            {
                this.checkBox_takeaway.Visible = false;
            }
            else//mobile
            {
                this.checkBox_takeaway.Location = new Point(this.checkBox_service.Location.X, this.checkBox_service.Location.Y);
                this.checkBox_service.Visible = false;
                this.checkBox_table_select.Visible = false;
                this.checkBox_noneed_num.Visible = false;
            }
            this.checkBox_displaycount.Text = Resources.checkBox_displaycount;
            this.checkBox_quickorder.Text = Resources.checkBox_quickorder_text;
        }
        private void InitData()
        {
            // The SELECT uses parent_type as the rowid. When the query returns null or no rows,
            // every control keeps its designer state: empty text boxes, unchecked boxes and no
            // radio button selected.
            string sel_sql = "select * from pad_setting where rowid = " + this.parent_type;
            DataTable dt = DbHelper.getTableFromSql(sel_sql);
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    DataRow dr = dt.Rows[0];
                    textBox_res_name.Text = dr["res_name"].ToString();
                    textBox_name_font_size.Text = dr["name_font_size"].ToString();
                    textBox_name_font_color.Text = dr["name_font_color"].ToString();
                    textBox_price_font_size.Text = dr["price_font_size"].ToString();
                    textBox_price_font_color.Text = dr["price_font_color"].ToString();
                    textBox_main_font_size.Text = dr["ex_int_2"].ToString();
                    textBox_slu_font_size.Text = dr["ex_int_3"].ToString();

                    // RGBstr2Color turns the stored "R,G,B" text into the box background, so the
                    // color shows as a swatch; an empty value becomes black.
                    textBox_name_font_color.BackColor = this.RGBstr2Color(textBox_name_font_color.Text);
                    textBox_price_font_color.BackColor = this.RGBstr2Color(textBox_price_font_color.Text);

                    // Stored values 2, 3 and 4 select radioButton2, radioButton3 and radioButton4;
                    // 1 and any other number select radioButton1, which matches the default of 1
                    // that saveToDb writes. Convert.ToInt16 throws if the column text is empty or
                    // non-numeric.
                    int show_name_type = Convert.ToInt16(dr["show_name_type"].ToString());
                    if (show_name_type == 2)
                    {
                        this.radioButton2.Checked = true;
                    }
                    else if (show_name_type == 3)
                    {
                        this.radioButton3.Checked = true;
                    }
                    else if (show_name_type == 4)
                    {
                        this.radioButton4.Checked = true;
                    }
                    else
                    {
                        this.radioButton1.Checked = true;
                    }

                    // Flag columns are compared as text with "1". Anything else, including "0" or
                    // a DBNull (which ToString turns into an empty string), leaves the box
                    // unchecked.
                    if (dr["ex_int_1"].ToString() == "1")
                    {
                        this.checkBox_autocombine.Checked = true;
                    }
                    else
                    {
                        this.checkBox_autocombine.Checked = false;
                    }
                    if (dr["show_price"].ToString() == "1")
                    {
                        this.checkBox_show_price.Checked = true;
                    }
                    else
                    {
                        this.checkBox_show_price.Checked = false;
                    }
                    if (dr["show_remark"].ToString() == "1")
                    {
                        this.checkBox_show_remark.Checked = true;
                    }
                    else
                    {
                        this.checkBox_show_remark.Checked = false;
                    }
                    if (dr["show_big_info"].ToString() == "1")
                    {
                        this.checkBox_show_big_info.Checked = true;
                    }
                    else
                    {
                        this.checkBox_show_big_info.Checked = false;
                    }
                    if (dr["show_sendorder"].ToString() == "1")
                    {
                        this.checkBox_show_sendorder.Checked = true;
                    }
                    else
                    {
                        this.checkBox_show_sendorder.Checked = false;
                    }
                    check_show_total.Checked = dr["show_total"].ToString() == "1";
                    check_show_tax.Checked = dr["show_tax"].ToString() == "1";
                    check_show_search.Checked = dr["show_search"].ToString() == "1";
                    check_show_cover.Checked = dr["show_cover"].ToString() == "1";
                    // A show_class_level of 1 selects radioButton6, 2 selects radioButton7, and
                    // anything else selects radioButton5. saveToDb writes 0 for radioButton5, so a
                    // stored 0 comes back unchanged.
                    if (dr["show_class_level"].ToString() == "1")
                    {
                        this.radioButton6.Checked = true;
                    }
                    else if (dr["show_class_level"].ToString() == "2")
                    {
                        this.radioButton7.Checked = true;
                    }
                    else
                    {
                        this.radioButton5.Checked = true;
                    }
                    this.checkBox_restname.Checked = dr["show_restname"].ToString() == "1";
                    this.checkBox_show_advance_item.Checked = dr["show_advance_item"].ToString() == "1";
                    // The column name show_servcie is spelled the same way here and in saveToDb,
                    // and both must match the table.
                    this.checkBox_service.Checked = dr["show_servcie"].ToString() == "1";
                    this.checkBox_takeaway.Checked = dr["show_takeaway"].ToString() == "1";
                    checkBox_table_select.Checked = dr["table_select"].ToString() == "1";
                    checkBox_noneed_num.Checked = dr["noneed_num"].ToString() == "1";
                    checkBox_quickorder.Checked = dr["quick_order"].ToString() == "1";
                    this.checkBox_displaycount.Checked = dr["display_count"].ToString()=="1";
                }
            }
        }
        /// <summary>
        /// Returns -1 without writing anything, after showing a message, when a font size fails to
        /// convert. Otherwise it builds and runs the UPDATE and returns 1; the outcome of the
        /// database call is not inspected.
        /// </summary>
        public int saveToDb()
        {
            try
            {
                // A blank size box first becomes "0" so that Convert.ToInt16 sees a number. The
                // text is then rewritten in normalized form, e.g. "012" becomes "12". Text outside
                // the Int16 range, e.g. "40000", throws OverflowException and lands in the catch.
                // A box already set to "0" keeps that text even if the catch runs.
                if (this.textBox_name_font_size.Text.Trim() == "")
                {
                    this.textBox_name_font_size.Text = "0";
                }
                this.textBox_name_font_size.Text = Convert.ToInt16(this.textBox_name_font_size.Text).ToString();
                if (this.textBox_price_font_size.Text.Trim() == "")
                {
                    this.textBox_price_font_size.Text = "0";
                }
                this.textBox_price_font_size.Text = Convert.ToInt16(this.textBox_price_font_size.Text).ToString();
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.str_note_wrong_number, Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return -1;
            }

            //构造更新语句
            string up_sql = "update pad_setting set ";
            // Every value is quoted, including the numeric ones. The main and slu font sizes are
            // written as they stand in their boxes, without the Int16 step above.
            up_sql += "res_name='" + common.DbFormatStr(this.textBox_res_name.Text) + "',";
            up_sql += "name_font_size='" + common.DbFormatStr(this.textBox_name_font_size.Text) + "',";
            up_sql += "name_font_color='" + common.DbFormatStr(this.textBox_name_font_color.Text) + "',";
            up_sql += "price_font_size='" + common.DbFormatStr(this.textBox_price_font_size.Text) + "',";
            up_sql += "price_font_color='" + common.DbFormatStr(this.textBox_price_font_color.Text) + "',";
            up_sql += "ex_int_2='" + common.DbFormatStr(textBox_main_font_size.Text) + "',";
            up_sql += "ex_int_3='" + common.DbFormatStr(textBox_slu_font_size.Text) + "',";

            // Starts at 1 so that, when no radio button in the group is checked, the row gets the
            // value that InitData maps back to radioButton1.
            int show_name_type = 1;
            if (this.radioButton2.Checked)
            {
                show_name_type = 2;
            }
            else if (this.radioButton3.Checked)
            {
                show_name_type = 3;
            }
            else if (this.radioButton4.Checked)
            {
                show_name_type = 4;
            }
            up_sql += "show_name_type='" + show_name_type.ToString() + "',";
            // The initial 1 is always overwritten by one of the branches. Checked writes "1" and
            // unchecked writes "0", the same text that InitData compares against.
            int sp = 1;
            if (this.checkBox_show_price.Checked)
            {
                sp = 1;
            }
            else
            {
                sp = 0;
            }
            up_sql += "show_price='" + sp.ToString() + "',";

            int sr = 1;
            if (this.checkBox_show_remark.Checked)
            {
                sr = 1;
            }
            else
            {
                sr = 0;
            }
            up_sql += "show_remark='" + sr.ToString() + "',";
            int sb = 1;
            if (this.checkBox_show_big_info.Checked)
            {
                sb = 1;
            }
            else
            {
                sb = 0;
            }
            up_sql += "show_big_info='" + sb.ToString() + "',";

            int ac = 1;
            if (this.checkBox_autocombine.Checked)
            {
                ac = 1;
            }
            else
            {
                ac = 0;
            }
            up_sql += "ex_int_1='" + ac.ToString() + "',";


            int showso = 1;
            if (this.checkBox_show_sendorder.Checked)
            {
                showso = 1;
            }
            else
            {
                showso = 0;
            }
            // This column gets no trailing comma. Every later column starts with its own leading
            // comma, so any column appended below must follow that form.
            up_sql += "show_sendorder='" + showso.ToString() + "'";

            up_sql += ",show_total='" + (this.check_show_total.Checked ? "1" : "0") + "'";
            up_sql += ",show_tax='" + (this.check_show_tax.Checked ? "1" : "0") + "'";
            up_sql += ",show_search='" + (this.check_show_search.Checked ? "1" : "0") + "'";
            up_sql += ",show_cover='" + (this.check_show_cover.Checked ? "1" : "0") + "'";

            // The value is 0 when radioButton5 (or none) is checked, 1 for radioButton6 and 2 for
            // radioButton7, the inverse of the mapping in InitData.
            int sclevel = 0;
            if (this.radioButton6.Checked)
            {
                sclevel = 1;
            }
            else if (this.radioButton7.Checked)
            {
                sclevel = 2;
            }

            up_sql += ",show_class_level='" + sclevel.ToString() + "'";

            up_sql += ",show_restname='" + (this.checkBox_restname.Checked ? "1" : "0") + "'";
            up_sql += ",show_advance_item='" + (this.checkBox_show_advance_item.Checked ? "1" : "0") + "'";
            up_sql += ",show_servcie='" + (this.checkBox_service.Checked ? "1" : "0") + "'";
            up_sql += ",show_takeaway='" + (this.checkBox_takeaway.Checked ? "1" : "0") + "'";
            up_sql += ",table_select='" + (this.checkBox_table_select.Checked ? "1" : "0") + "'";
            up_sql += ",noneed_num='" + (this.checkBox_noneed_num.Checked ? "1" : "0") + "'";
            up_sql += ",quick_order='" + (this.checkBox_quickorder.Checked ? "1" : "0") + "'";
            up_sql += ",display_count='" + (this.checkBox_displaycount.Checked ? "1" : "0") + "'";
            // parent_type selects the same row that InitData loaded. Hidden controls, such as
            // takeaway on a pad, are still written with their current checked state.
            up_sql += " where rowid=" + this.parent_type;
            // getTableFromSql is used here to run the UPDATE, and the table it returns is ignored.
            DbHelper.getTableFromSql(up_sql);
            return 1;
        }
        /// <summary>
        /// Formats a color as decimal "R,G,B" with no spaces and no alpha, e.g. red 255, green 165,
        /// blue 0 gives "255,165,0".
        /// </summary>
        private string Color2RGB(Color cl)
        {
            return cl.R.ToString() + "," + cl.G.ToString() + "," + cl.B.ToString();
        }
        /// <summary>
        /// Inverse of Color2RGB. Blank or whitespace-only text yields Color.Black; otherwise the
        /// first three comma-separated parts are parsed as red, green and blue, and FromArgb
        /// returns an opaque color. Fewer than three parts, non-numeric parts or values outside
        /// 0..255 raise an exception that this method does not catch.
        /// </summary>
        private Color RGBstr2Color(string cl)
        {
            if (cl.Trim().Length == 0)
            {
                return Color.Black;
            }
            else
            {
                string[] ins = cl.Split(new char[] { ',' });
                Color c = Color.FromArgb(Int32.Parse(ins[0]), Int32.Parse(ins[1]), Int32.Parse(ins[2]));
                return c;
            }
        }

        /// <summary>
        /// The box is read-only, so a click is the only way to change it, and Cancel leaves the
        /// text and swatch unchanged. colorDialog1 is shared with the price box, so it opens on
        /// whichever color was last picked in either box.
        /// </summary>
        private void textBox_name_font_color_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                Color cc = colorDialog1.Color;
                textBox_name_font_color.Text = Color2RGB(cc);
                // The swatch is rebuilt from the stored text rather than from cc, so it shows
                // exactly the color, without alpha, that saveToDb will write.
                textBox_name_font_color.BackColor = this.RGBstr2Color(textBox_name_font_color.Text);
            }
        }

        /// <summary>
        /// Follows the same flow as the name color handler but writes to the price color box.
        /// </summary>
        private void textBox_price_font_color_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                Color cc = colorDialog1.Color;
                textBox_price_font_color.Text = Color2RGB(cc);
                textBox_price_font_color.BackColor = this.RGBstr2Color(textBox_price_font_color.Text);
            }
        }
    }
}
