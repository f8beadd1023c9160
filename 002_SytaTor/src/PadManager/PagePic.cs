/*
 * Lets the user pick picture files for a pad screen and save them under fixed JPEG names in
 * ./file/image, along with two top bar colours and the show_restname flag kept in the pad_setting
 * row whose rowid is parent_type. A parent_type of 1 shows the cover and background boxes, and any
 * other value shows the four switch slots; 2 also adds _2 to the cover and background names.
 * Picking a file only loads it into a PictureBox, and the chosen path stays in that box's
 * ImageLocation until a Save method copies it onto the fixed name. The order is therefore a Show
 * method, then picks, then SavePic or SaveToDb. ShowItem and SaveToDb reuse the cover box for a
 * picture page named by gCurPage.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SytaTor;

namespace PadManager
{
    /// <summary>
    /// 图片
    /// </summary>
    public partial class PagePic : UserControl
    {
        /// <summary>
        /// Added to the cover and background file names and left empty unless parent_type is 2, so
        /// type 1 uses _COVER.jpg and type 2 uses _COVER_2.jpg.
        /// </summary>
        private String suffix = "";
        /// <summary>
        /// Chooses the layout in InitShow and SavePic, and is also the rowid of the pad_setting row
        /// that is read and written for the colours and the flag.
        /// </summary>
        private int parent_type;
        /// <summary>
        /// The picture page (page_style 8) shown by ShowItem; its picture is kept as
        /// ./file/image/_PAGE{page_id}.jpg, beside the cover and background files.
        /// </summary>
        private string gCurPage = "";

        /// <summary>
        /// NewItemManage's cover-and-background editor, as PagePic(1). The top bar colours are
        /// saved only through PadSetting's SavePic, so they are hidden here.
        /// </summary>
        public PagePic() : this(1)
        {
            // InitShow has already filled these boxes from pad_setting, and SavePic still writes
            // their text back unchanged.
            label1.Visible = label2.Visible = textBox1.Visible = textBox2.Visible = false;
        }

        public PagePic(int parent_type)
        {
            // Must run first, because InitShow and the Show methods use the controls it creates.
            InitializeComponent();
            this.parent_type = parent_type;
            if (parent_type == 2)
            {
                suffix = "_2";
            }
            InitShow();
        }

        /// <summary>
        /// 初始化显示
        /// </summary>
        private void InitShow()
        {
            if (parent_type == 1)
            {
                panel_pic1.Visible = true;
                ShowFirstPage();
                ShowBckPage();
            }
            else
            {
                // panel_pic1 stays hidden here, so the switch panel is moved into its place on the
                // left.
                panel_pic2.Location = new Point(panel_pic1.Location.X, panel_pic1.Location.Y);
                panel_pic2.Visible = true;
                ShowSwitchPage();
            }

            button_clear.Text = Properties.Resources.page1_delitem;            
            button_bg.Text = Properties.Resources.setting_str_choosebg;
            button_main.Text = Properties.Resources.setting_str_choosemain;
            label1.Text = Properties.Resources.text_top_bar_front_color;
            label2.Text = Properties.Resources.text_top_bar_bg_color;
            checkBox_show_restname.Text = Properties.Resources.setting_show_restname;

            // parent_type goes into the query as a number, so only this editor's row is read; with
            // no row, the colour boxes keep empty text and their default back colour.
            DataTable dt = DbHelper.getTableFromSql("select show_restname,ex_str_3,ex_str_4 from pad_setting where rowid = " + parent_type);
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                this.checkBox_show_restname.Checked = dr["show_restname"].ToString()== "1";
                // An empty column falls back to a default, e.g. "190,48,48" for the bar background
                // gives R 190, G 48, B 48 once RGBstr2Color parses it.
                this.textBox1.Text = dr["ex_str_3"].ToString()==""?"255,255,255":dr["ex_str_3"].ToString();
                this.textBox1.BackColor = RGBstr2Color(textBox1.Text);
                this.textBox2.Text = dr["ex_str_4"].ToString()==""?"190,48,48":dr["ex_str_4"].ToString();
                this.textBox2.BackColor = RGBstr2Color(textBox2.Text);
            }
            
        }

        /// <summary>
        /// Reloads the cover box from _COVER{suffix}.jpg and undoes what ShowItem changes: the
        /// background box and button are shown again and the main button gets back its cover text.
        /// </summary>
        public void ShowFirstPage()
        {
            this.button_clear.Visible = false;
            this.pictureBox2.Visible = this.button_bg.Visible = true;
            this.button_main.Text = Properties.Resources.setting_str_choosemain;
            // SaveFirstPage copies from this box's ImageLocation, so the path is reset before each
            // reload.
            this.pictureBox1.ImageLocation = "";
            string filename = "_COVER" + suffix + ".jpg";
            try
            {
                this.pictureBox1.Load("./file/image/"+filename);
            }
            catch (Exception) {
                // With no readable cover file, the built-in default picture is shown; nothing is
                // written to disk until a save.
                this.pictureBox1.Image = Properties.Resources._default;
            }
        }

        /// <summary>
        /// Works like ShowFirstPage, but for the background box and _MENUBG{suffix}.jpg.
        /// </summary>
        public void ShowBckPage()
        {
            this.button_clear.Visible = false;
            this.pictureBox2.Visible = this.button_bg.Visible = true;
            this.button_main.Text = Properties.Resources.setting_str_choosemain;
            this.pictureBox2.ImageLocation = "";
            string filename = "_MENUBG" + suffix + ".jpg";
            try
            {
                this.pictureBox2.Load("./file/image/" + filename);
            }
            catch (Exception) {
                this.pictureBox2.Image = Properties.Resources._default;
            }
        }

        /// <summary>
        /// Shows the picture of a picture page in the cover's box; the background box is hidden.
        /// </summary>
        public void ShowItem(string pageId)
        {
            gCurPage = pageId;
            this.button_clear.Visible = false;
            this.pictureBox2.Visible = this.button_bg.Visible = false;
            this.button_main.Text = SytaTor.Properties.Resources.str_picture;
            this.pictureBox1.ImageLocation = "";
            try
            {
                this.pictureBox1.Load("./file/image/_PAGE" + pageId + ".jpg");
            }
            catch (Exception) {
                this.pictureBox1.Image = Properties.Resources._default;
            }
        }

        public void ShowSwitchPage()
        {
            // Slot 0 is unused, so index i lines up with _SWITCH{i}.jpg for i from 1 to 4.
            PictureBox[] pics = new PictureBox[] { null, pictureBox_switch1, pictureBox_switch2, pictureBox_switch3, pictureBox_switch4};
            for (int i = 1; i < 5; i++)
            {
                string filename = "_SWITCH" + i + ".jpg";
                // A missing file leaves its box empty, and SaveSwitchPic then reads that slot
                // as cleared.
                if (System.IO.File.Exists("./file/image/" + filename))
                {
                    // A picture that cannot be read is skipped, its file kept; the next slots are still loaded.
                    try
                    {
                        pics[i].Load("./file/image/" + filename);
                    }
                    catch (Exception e)
                    {
                        e.GetBaseException();
                    }
                }
            }
        }

        /// <summary>
        /// Saves the pictures for the current layout, then writes the flag and both colour strings
        /// to the pad_setting row parent_type; it returns 1 in every case, since each picture save
        /// swallows its own errors.
        /// </summary>
        public int SavePic()
        {
            if (parent_type == 1)
            {
                SaveFirstPage();
                SaveBckPage();
            }
            else
            {
                SaveSwitchPic();
            }

            // Single quotes are doubled so the colour text stays one SQL string literal; the text
            // is stored as shown, e.g. "255,255,255".
            DbHelper.getTableFromSql("update pad_setting set show_restname="+ (this.checkBox_show_restname.Checked?"1":"0") + ",ex_str_3 = '"+this.textBox1.Text.Replace("'", "''")+"'" + ",ex_str_4 = '" + this.textBox2.Text.Replace("'", "''") + "'" + " where rowid = " + parent_type);
            return 1;
        }

        public void SaveSwitchPic()
        {
            PictureBox[] pics = new PictureBox[] { null, pictureBox_switch1, pictureBox_switch2, pictureBox_switch3, pictureBox_switch4};
            try
            {
                // The try wraps the whole loop, so a failure on one slot stops every later slot
                // from being copied or deleted.
                for (int i = 1; i < 5; i++)
                {
                    string filename = "./file/image/_SWITCH" + i + ".jpg";
                    string newPath = (pics[i]).ImageLocation;
                    if (String.IsNullOrEmpty(newPath))
                    {
                        // An empty slot deletes its file; File.Delete does nothing when the file
                        // is already gone.
                        System.IO.File.Delete(filename);
                    }
                    else if (newPath != filename)
                    {
                        // A slot still loaded by ShowSwitchPage holds exactly this target path and
                        // is skipped; any other path is copied over the slot's file.
                        System.IO.File.Copy(newPath, filename, true);
                    }
                }
            }
            catch (Exception e)
            {
                e.GetBaseException();
            }
        }

        /// <summary>
        /// Overwrites the cover file with whatever file the picture box was last loaded from. Any
        /// exception is swallowed and leaves the existing file as it was. A box loaded from the
        /// cover file itself copies nothing: Mono empties a file copied onto itself.
        /// </summary>
        public void SaveFirstPage()
        {
            try
            {
                string filename = "./file/image/_COVER"+suffix+".jpg";
                if (!DbHelper.SameFile(this.pictureBox1.ImageLocation, filename))
                System.IO.File.Copy(this.pictureBox1.ImageLocation, filename, true);
            }
            catch (Exception e) { 
                e.GetBaseException();
            }
        }

        /// <summary>
        /// Saves the background box to _MENUBG{suffix}.jpg the same way SaveFirstPage saves the
        /// cover.
        /// </summary>
        public void SaveBckPage()
        {
            try
            {
                string filename = "./file/image/_MENUBG" + suffix + ".jpg";
                if (!DbHelper.SameFile(this.pictureBox2.ImageLocation, filename))
                System.IO.File.Copy(this.pictureBox2.ImageLocation, filename, true);
            }
            catch (Exception e) { 
                e.GetBaseException();
            }
        }

        /// <summary>
        /// Saves the picture page shown by ShowItem, as SaveFirstPage does for the cover.
        /// </summary>
        public void SaveToDb()
        {
            try
            {
                string filename = "./file/image/_PAGE" + gCurPage + ".jpg";
                if (!DbHelper.SameFile(this.pictureBox1.ImageLocation, filename))
                System.IO.File.Copy(this.pictureBox1.ImageLocation, filename, true);
            }
            catch (Exception e) {
                e.GetBaseException();
            }
        }

        /// <summary>
        /// Lets the user pick a background; it is wired to both the background box and its button.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.InitialDirectory = System.IO.Directory.GetCurrentDirectory() + "\\file\\image";
            openFileDialog1.Filter = Properties.Resources.str_filter_file;
            openFileDialog1.FilterIndex = 1;
            // The image paths used here are relative, so the current directory must be restored
            // after the dialog browses elsewhere.
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string old = this.pictureBox2.ImageLocation;
                try
                {
                    // If loading throws, the previous path is put back, so SaveBckPage copies the
                    // earlier source rather than the file that failed.
                    this.pictureBox2.Load(openFileDialog1.FileName);
                }
                catch (Exception) { this.pictureBox2.ImageLocation = old; }
            }
        }

        /// <summary>
        /// Every Show method hides this button; it only swaps the displayed background for the
        /// default picture.
        /// </summary>
        private void button_clear_Click(object sender, EventArgs e)
        {
            this.pictureBox2.Image = Properties.Resources._default;
        }

        /// <summary>
        /// Picks the cover, or the page picture after ShowItem; it is wired to the cover box and
        /// the main button, and on failure it restores the old path like pictureBox2_Click.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.InitialDirectory = System.IO.Directory.GetCurrentDirectory() + "\\file\\image";
            openFileDialog1.Filter = Properties.Resources.str_filter_file;
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string old = this.pictureBox1.ImageLocation;
                try
                {
                    this.pictureBox1.Load(openFileDialog1.FileName);
                }
                catch (Exception) { this.pictureBox1.ImageLocation = old; }
            }
        }

        /// <summary>
        /// Drops alpha, e.g. R 255, G 0, B 0 becomes "255,0,0", the form RGBstr2Color reads back
        /// and SavePic stores.
        /// </summary>
        private string Color2RGB(Color cl)
        {
            return cl.R + "," + cl.G + "," + cl.B;
        }

        /// <summary>
        /// Blank text gives black; otherwise the first three comma-separated parts are parsed as
        /// integers, so the text must hold at least three numbers from 0 to 255.
        /// </summary>
        private Color RGBstr2Color(string cl)
        {
            if (cl.Trim().Length==0)
            {
                return Color.Black;
            }
            string[] s = cl.Split(',');
            return Color.FromArgb(int.Parse(s[0]),int.Parse(s[1]),int.Parse(s[2]));;
        }

        /// <summary>
        /// Clicking the box opens the colour dialog and shows the choice as text and as back
        /// colour; colorDialog1 is shared with textBox2, so it opens on the last colour picked in
        /// either box.
        /// </summary>
        private void textBox1_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                Color clr = this.colorDialog1.Color;
                this.textBox1.Text = Color2RGB(clr);
                this.textBox1.BackColor = RGBstr2Color(textBox1.Text);
            }
        }

        private void textBox2_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                Color clr = this.colorDialog1.Color;
                this.textBox2.Text = Color2RGB(clr);
                this.textBox2.BackColor = RGBstr2Color(textBox2.Text);
            }
        }

        /// <summary>
        /// The four select handlers are also wired to their slot boxes and differ only in the slot
        /// passed to button_switch_select.
        /// </summary>
        private void button_switch1_select_Click(object sender, EventArgs e)
        {
            this.button_switch_select(pictureBox_switch1);
        }

       

        private void button_switch2_select_Click(object sender, EventArgs e)
        {
            button_switch_select(pictureBox_switch2);
        }

        private void button_switch3_select_Click(object sender, EventArgs e)
        {
            button_switch_select(pictureBox_switch3);
        }

        private void button_switch4_select_Click(object sender, EventArgs e)
        {
            button_switch_select(pictureBox_switch4);
        }


          /// <summary>
          /// The chosen file is only loaded into the slot; SaveSwitchPic copies it to that slot's
          /// _SWITCH file later.
          /// </summary>
          private void button_switch_select(PictureBox pictureBox_switch)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.InitialDirectory = System.IO.Directory.GetCurrentDirectory() + "\\file\\image";
            openFileDialog1.Filter = Properties.Resources.str_filter_file;
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // A file that cannot be loaded leaves the slot's picture as it was.
                string old = pictureBox_switch.ImageLocation;
                try
                {
                    pictureBox_switch.Load(openFileDialog1.FileName);
                }
                catch (Exception) { pictureBox_switch.ImageLocation = old; }
            }
        }

        private void button_switch1_clear_Click(object sender, EventArgs e)
        {
            // Resetting ImageLocation as well as Image is what makes SaveSwitchPic delete
            // _SWITCH1.jpg.
            this.pictureBox_switch1.Image = null;
            this.pictureBox_switch1.ImageLocation = null;
        }

        private void button_switch2_clear_Click(object sender, EventArgs e)
        {
            this.pictureBox_switch2.Image = null;
            this.pictureBox_switch2.ImageLocation = null;
        }

        private void button_switch3_clear_Click(object sender, EventArgs e)
        {
            this.pictureBox_switch3.Image = null;
            this.pictureBox_switch3.ImageLocation = null;
        }

        private void button_switch4_clear_Click(object sender, EventArgs e)
        {
            this.pictureBox_switch4.Image = null;
            this.pictureBox_switch4.ImageLocation = null;
        }


    }
}
