/*
 * Lets the user choose Chinese or English for one of two programs and keeps that choice in the
 * macros table. The constructor picks the key from kind and reads the stored value once into the
 * two radio buttons. SaveToDb writes the checked button's locale back under the same key.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using SytaTor;
using System.Windows.Forms;

namespace PadManager
{
    /// <summary>
    /// 语言设置：点菜机程序(0)或读卡器(1)的显示语言，中文或英文。
    /// The choice is kept in the key-value table macros, one key per kind.
    /// </summary>
    public class LocaleLang : UserControl
    {
        /// <summary>
        /// Indexed by kind: 0 gives the first key and 1 the second. Any other kind throws
        /// IndexOutOfRangeException in the constructor, before any control is built.
        /// </summary>
        private static readonly string[] KEYS = { "PAD_LANGUAGE", "CARDREADER_LANGUAGE" };
        private const string LANG_ZH = "zh-CN";
        private const string LANG_EN = "en-US";
        private string macros_name;
        private Label label_lang;
        private RadioButton radioButton_zh;
        private RadioButton radioButton_en;

        /// <param name="kind">0 点菜机程序, 1 读卡器</param>
        public LocaleLang(int kind)
        {
            // Must be set before InitData, which reads the row stored under this key.
            macros_name = KEYS[kind];
            InitializeComponent();
            InitData();
        }

        private void InitializeComponent()
        {
            this.label_lang = new Label();
            this.radioButton_zh = new RadioButton();
            this.radioButton_en = new RadioButton();
            this.SuspendLayout();
            this.label_lang.AutoSize = true;
            this.label_lang.Location = new Point(53, 45);
            this.label_lang.Text = Properties.Resources.lang_settings_text;
            this.radioButton_zh.AutoSize = true;
            this.radioButton_zh.Location = new Point(68, 83);
            this.radioButton_zh.Name = "radioButton_zh";
            this.radioButton_zh.Text = "中文";
            this.radioButton_en.AutoSize = true;
            this.radioButton_en.Location = new Point(68, 113);
            this.radioButton_en.Name = "radioButton_en";
            this.radioButton_en.Text = "English";
            this.BackColor = Color.Transparent;
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Controls.Add(this.label_lang);
            this.Controls.Add(this.radioButton_zh);
            this.Controls.Add(this.radioButton_en);
            this.Name = "LocaleLang";
            this.Size = new Size(611, 538);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// No stored value (or an unknown one) shows Chinese.
        /// </summary>
        private void InitData()
        {
            SQLiteCommand cmd = new SQLiteCommand("select macros_value from macros where macros_name=@name", DbHelper.getConn());
            cmd.Parameters.AddWithValue("@name", macros_name);
            object value = cmd.ExecuteScalar();
            cmd.Dispose();
            // Only an exact, case-sensitive match with LANG_EN selects English. A missing row, for
            // which ExecuteScalar returns null, or any other value shows Chinese. The next line
            // then leaves exactly one button checked.
            radioButton_en.Checked = value != null && value.ToString() == LANG_EN;
            radioButton_zh.Checked = !radioButton_en.Checked;
        }

        /// <summary>
        /// Returns 1 once the choice is stored, -1 after a message when it could not be written.
        /// </summary>
        public int SaveToDb()
        {
            try
            {
                // REPLACE inserts the row and removes any existing row that conflicts with it on a
                // unique key, so a second save overwrites the first.
                SQLiteCommand cmd = new SQLiteCommand("REPLACE INTO macros(macros_name,macros_value)VALUES (@name,@value)", DbHelper.getConn());
                cmd.Parameters.AddWithValue("@name", macros_name);
                cmd.Parameters.AddWithValue("@value", radioButton_en.Checked ? LANG_EN : LANG_ZH);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user here rather than thrown, so the caller only
                // sees -1.
                MessageBox.Show(ex.Message, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return -1;
            }
            return 1;
        }
    }
}
