/*
 * Loads a receipt print template from a JSON file and previews it by drawing each template entry
 * on this window with GDI+. SetParam reads the "general" array into gtempItemList: every entry
 * becomes a PrintItem in ItemList, and entries carrying an "arryname" also put their per-row
 * templates into one of five sublists. Each paint pass runs My_Paint, which walks ItemList in file
 * order. A marker entry repeats its sublist templates once per row of the matching list in
 * Common.gDataInfo, and a plain entry is filled from Common.GetValue. DrawItem keeps the pen
 * position in the shared fields x and y, so My_Paint resets them before it draws anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Text;
using System.Collections.Generic;

namespace PrintTemplateManager
{
    /// <summary>
    /// Preview window that renders the loaded template at paper width, scaled by Common.gExpandNum
    /// into pixels.
    /// </summary>
    public class PrintView : Form
    {
        /// <summary>
        /// Created by CreateGraphics at the start of each My_Paint pass and disposed at its end, so
        /// DrawItem can draw only during that pass.
        /// </summary>
        private Graphics formGraphics;

        /// <summary>
        /// Black brush used for all text in a paint pass; it is created and disposed alongside
        /// formGraphics.
        /// </summary>
        private SolidBrush drawBrush;

        /// <summary>
        /// Horizontal pen position. It moves right after each item placed in the flow and goes back
        /// to 0 after a line break.
        /// </summary>
        private float x = 0;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Parsed template. Its six lists are created in the constructor, cleared by SetParam and
        /// read by My_Paint.
        /// </summary>
        private TemplateItemList gtempItemList  = new TemplateItemList();
        /// <summary>
        /// Base font size. DrawItem doubles it for size codes 2 and 3.
        /// </summary>
        private int gsize = Common.gsize;
        private string gfontName = Properties.Resources.str_gdisfont;
        /// <summary>
        /// Preview width in pixels. It stays 320 until SetParam sets it to paper width times
        /// Common.gExpandNum.
        /// </summary>
        private int widthPaper = 320;
        /// <summary>
        /// Vertical pen position. Each paint pass starts it at 10.
        /// </summary>
        private float y = 10;
        /// <summary>
        /// Creates every list up front, because SetParam clears them and a Paint event can reach
        /// My_Paint before any template is loaded.
        /// </summary>
        public PrintView()
        {
            InitializeComponent();
            this.gtempItemList.ItemList = new List<PrintItem>();
            this.gtempItemList.items  = new List<PrintItem>();
            this.gtempItemList.serviceList = new List<PrintItem>();
            this.gtempItemList.discountList = new List<PrintItem>();
            this.gtempItemList.pays = new List<PrintItem>();
            this.gtempItemList.taxList = new List<PrintItem>();
            this.Font = new Font(Common.gDisfontName, Common.gsize);
            this.Text = Properties.Resources.printview_title;
            this.Icon = Properties.Resources.logmanage;
        }

        /// <summary>
        /// Returns j[str] as a string, or "" when the lookup or ToString throws. A missing key
        /// gives a null token, so its ToString throws and is caught. A key whose value is an empty
        /// string also yields "", so callers treat it as absent.
        /// </summary>
        private string GetJsonByKey(JToken j,string str)
        {
            string ret = ""; 
            try
            {
                ret = j[str].ToString();
            }
            catch (Exception e)
            {
                e.GetBaseException();
            }
            return ret;
        }

        /// <summary>
        /// Loads template file tplFile for a paper width given in template units. For example, if
        /// gExpandNum were 4, a paperWidth of 80 would give widthPaper 320 and a form Width of 336,
        /// allowing 16 extra pixels for the window frame.
        /// </summary>
        public void SetParam(int paperWidth,string tplFile)
        {
            this.gtempItemList.fileName = tplFile;
            this.Width = (int)(paperWidth * Common.gExpandNum + 16);
            this.widthPaper = (int)(paperWidth * Common.gExpandNum);
            // Clears every list first, so a reload replaces the previous template instead of
            // appending to it.
            this.gtempItemList.ItemList.Clear();
            this.gtempItemList.items.Clear();
            this.gtempItemList.discountList.Clear();
            this.gtempItemList.serviceList.Clear();
            this.gtempItemList.pays.Clear();
            this.gtempItemList.taxList.Clear();
            this.gtempItemList.width = paperWidth;
            
            // Encoding.Default reads the file in the system's default code page.
            using (StreamReader sr = new StreamReader(tplFile,Encoding.Default))
            {
                try
                {
                    JsonTextReader reader = new JsonTextReader(sr);
                    // Any read or parse error here jumps to the catch below. Entries parsed before
                    // the error stay in the lists.
                    JObject obj = JObject.Load(reader);
                    #region 解析JSON文件
                    // "general" must be an array of objects. If it is missing, _val is null and
                    // the foreach throws, which the catch reports.
                    JToken _val = obj["general"];
                    foreach (JToken token in _val)
                    {
                        // Defaults for an entry: width 0 makes DrawItem measure the text, and an
                        // empty font means the default font.
                        PrintItem normal = new PrintItem();
                        normal.width = 0;
                        normal.font = "";
                        normal.jubu_align = 0;
                        // This test and the key tests below look the key up in the token; align
                        // is checked through GetJsonByKey.
                        if (token["arryname"] != null)
                        {
                            // An array entry keeps the defaults above and is added to ItemList
                            // only as a marker. The row templates come from its own "value" array.
                            string arryname = token["arryname"].ToString();
                            normal.arryName = arryname;
                            JToken _vals = token["value"];
                            foreach (JToken _token in _vals)
                            {
                                    PrintItem _normal = new PrintItem();
                                    if (_token["size"] != null)
                                    {
                                        _normal.size = Common.Convert2Int(_token["size"].ToString());
                                    }
                                    if (_token["format"] != null)
                                    {
                                        _normal.format = _token["format"].ToString();
                                    }
                                    if (_token["value"] != null)
                                    {
                                        _normal.value = _token["value"].ToString();
                                    }
                                    // Only align goes through GetJsonByKey, so an empty-string
                                    // align is skipped the same way a missing one is.
                                    if (GetJsonByKey(_token, "align") != "")
                                    {
                                        _normal.align = Common.Convert2Int(_token["align"].ToString());
                                    }
                                    if (_token["style"] != null)
                                    {
                                        _normal.style = Common.Convert2Int(_token["style"].ToString());
                                    }
                                    if (_token["left"] != null)
                                    {
                                        _normal.left = Common.Convert2Int(_token["left"].ToString());
                                    }
                                    if (_token["width"] != null)
                                    {
                                        _normal.width = Common.Convert2Int(_token["width"].ToString());
                                    }
                                    if (_token["text_align"] != null)
                                    {
                                        _normal.jubu_align = Common.Convert2Int(_token["text_align"].ToString());
                                    }
                                    if (_token["font"] != null)
                                    {
                                        _normal.font = _token["font"].ToString();
                                    }
                                    // The row template goes to the sublist named by arryname. With
                                    // any other name it is parsed but not stored, though its
                                    // marker is still added to ItemList.
                                    if (arryname == "items")
                                    {
                                        this.gtempItemList.items.Add(_normal);
                                    }
                                    else if (arryname == "pays")
                                    {
                                        this.gtempItemList.pays.Add(_normal);
                                    }
                                    else if (arryname == "discounts")
                                    {
                                        this.gtempItemList.discountList.Add(_normal);
                                    }
                                    else if (arryname == "services")
                                    {
                                        this.gtempItemList.serviceList.Add(_normal);
                                    }
                                    else if (arryname == "taxs")
                                    {
                                        this.gtempItemList.taxList.Add(_normal);
                                    }
                                
                            }
                        }
                        else
                        {
                            // A plain entry reads the same keys straight into the item that will
                            // be added to ItemList.
                            if (token["size"] != null)
                            {
                                normal.size = Common.Convert2Int(token["size"].ToString());
                            }
                            if (token["format"] != null)
                            {
                                normal.format = token["format"].ToString();
                            }
                            if (token["value"] != null)
                            {
                                normal.value = token["value"].ToString();
                            }
                            if (GetJsonByKey(token, "align") != "")
                            {
                                normal.align = Common.Convert2Int(token["align"].ToString());
                            }
                            if (token["style"] != null)
                            {
                                normal.style = Common.Convert2Int(token["style"].ToString());
                            }
                            if (token["left"] != null)
                            {
                                normal.left = Common.Convert2Int(token["left"].ToString());
                            }
                            if (token["width"] != null)
                            {
                                normal.width = Common.Convert2Int(token["width"].ToString());
                            }
                            if (token["text_align"] != null)
                            {
                                normal.jubu_align = Common.Convert2Int(token["text_align"].ToString());
                            }
                            if (token["font"] != null)
                            {
                                normal.font = token["font"].ToString();
                            }
                        }
                        // Every token, marker or plain, is appended here, so ItemList order is the
                        // drawing order.
                        this.gtempItemList.ItemList.Add(normal);
                    }
                    #endregion
                }
                catch (Exception e)
                {
                    e.GetBaseException();
                    // Shows the base resource message followed by the exception text. Parsing
                    // stops at the entry that failed.
                    MessageBox.Show(Properties.Resources.str_wrong_file + "\r\n" + e.Message);
                }
            }
            // Forces a repaint so the Paint handler draws the newly loaded template.
            this.Refresh();
        }

        /// <summary>
        /// Draws one item at the current pen position and then advances x and y. It relies on
        /// formGraphics, drawBrush, x and y being set by My_Paint.
        /// </summary>
        private void DrawItem(PrintItem pi)
        {
            FontStyle myFontStyle = FontStyle.Regular;
            // Style 1 starts the font as Bold and style 2 as Underline. The flags from
            // Common.ChangeInt2MyFont are then OR-ed on top.
            if (pi.style == 1)
            {
                myFontStyle = FontStyle.Bold;
            }
            else if (pi.style == 2)
            {
                myFontStyle = FontStyle.Underline;
            }
            int _gsizes = gsize;
            int _widthPapers = widthPaper;
            // A no-op scale. The transform is always reset at the end of this method, so each item
            // starts from identity.
            this.formGraphics.ScaleTransform(1, 1);
            // Size 2 doubles the font. Size 3 doubles the font and the logical width but halves
            // horizontal scale, giving tall text of normal width. Size 4 keeps the font, doubles
            // horizontal scale and halves the logical width, giving wide text that still fits the
            // paper.
            if (pi.size == 2)
            {
                _gsizes = gsize * 2 ;
            }
            else if (pi.size == 3)
            {
                _widthPapers = widthPaper * 2;
                _gsizes = gsize * 2;

                this.formGraphics.ScaleTransform(0.5F, 1F);
            }
            else if (pi.size == 4)
            {
                _widthPapers = widthPaper / 2;
                this.formGraphics.ScaleTransform(2, 1);
            }
            string newItem = pi.format;
            string _glogfontname = gfontName;
            float _gsizeFont = _gsizes;
            if (!String.IsNullOrEmpty(pi.font))
            {
                _glogfontname = pi.font;
            }
            // A size above 4 is taken as an explicit font size. For example, size 12 draws a
            // 12-point font with no scaling. Sizes 0 and 1 use gsize.
            if (pi.size > 4)
            {
                _gsizeFont = pi.size;
            }
            MyFontStype mfs = Common.ChangeInt2MyFont(pi.style);
            if (mfs.Bold == true)
            {
                myFontStyle = myFontStyle | FontStyle.Bold;
            }
            if (mfs.Underline)
            {
                myFontStyle = myFontStyle | FontStyle.Underline;
            }
            if (mfs.Italic)
            {
                myFontStyle = myFontStyle | FontStyle.Italic;
            }
            if (mfs.Strikeout)
            {
                myFontStyle = myFontStyle | FontStyle.Strikeout;
            }
            Font drawFont = new Font(_glogfontname, _gsizeFont, myFontStyle);
            RectangleF drawRect = new RectangleF(0, y, _widthPapers, drawFont.Height);
            StringFormat drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Near;
            
            // Auto width is the measured text width plus 5. A positive pi.width instead fixes a
            // column of width × gExpandNum, and text_align 1 or 2 centres or right-aligns the text
            // inside that column.
            int strWidth = (int)this.formGraphics.MeasureString(newItem, drawFont).Width + 5;
            if (pi.width > 0)
            {
                strWidth = (int)(pi.width * Common.gExpandNum);
                drawRect.Width = pi.width * Common.gExpandNum;
                if (pi.jubu_align == 1)
                {
                    drawFormat.Alignment = StringAlignment.Center;
                }
                else if (pi.jubu_align == 2)
                {
                    drawFormat.Alignment = StringAlignment.Far;
                }
            }
            float wx = 0;

            // Chooses the left edge in the scaled units of _widthPapers. With left 0 and align 0
            // the item follows the previous one at x. With align 0 and a left value it goes to
            // that scaled offset. Align 2 puts it against the right edge, and align 1 centres it,
            // e.g. (320 − 100) / 2 = 110. Any other align leaves it at 0.
            if ((pi.left == 0) && (pi.align == 0))
            {
                wx = x;
            }
            else if (pi.align == 0)
            {
                wx = pi.left * Common.gExpandNum;
            }
            else if (pi.align == 2)
            {
                wx = _widthPapers - strWidth;
            }
            else if (pi.align == 1)
            {
                wx = (_widthPapers - strWidth) / 2;
            }
            // The translation is applied inside the current scale, so wx is in the same units as
            // _widthPapers.
            formGraphics.TranslateTransform(wx, y);

            if (pi.width > 0)
            {
                // Rebuilds the rectangle with the final width: the fixed column width, or the
                // measured width when none is set.
                drawRect = new RectangleF(0, y, pi.width * Common.gExpandNum, drawFont.Height);
            }
            else
            {
                drawRect = new RectangleF(0, y, strWidth, drawFont.Height);
            }
            // For value "bitmap", format holds an image file path. The image is drawn at its
            // natural size and y moves down half its height.
            if (pi.value == "bitmap")
            {
                System.Drawing.Point ps = new System.Drawing.Point((int)drawRect.X, (int)drawRect.Y);
                System.Drawing.Image img = new System.Drawing.Bitmap(pi.format);
                formGraphics.DrawImage(img, ps);
                y += img.Height / 2;
                img.Dispose();
            }
            else
            {
                formGraphics.DrawString(newItem, drawFont, drawBrush, drawRect, drawFormat);
            }
            // For each count returned by Common.GetHuanhang for the format, y moves down half the
            // font height.
            int t = Common.GetHuanhang(pi.format);
            for (int i = 0; i < t; i++)
            {
                y += drawFont.Height / 2;
            }
            // Only items placed in the flow push x past their own width, so the next flowing item
            // lands beside them. Any line-break count sends x back to 0.
            if ((pi.left == 0) && (pi.align == 0))
            {
                x = wx + strWidth;
            }
            if (t > 0)
            {
                x = 0;
            }
            // Per-item font and format are disposed here, and the transform is reset so the next
            // item is not offset or scaled by this one.
            drawFont.Dispose();
            drawFormat.Dispose();
            formGraphics.ResetTransform();
        }
        //add paint event handler
        private void PrintView_Paint(object sender, PaintEventArgs e)
        {
            this.My_Paint();
        }
        /// <summary>
        /// Only calls the base handler, which raises Paint and so reaches PrintView_Paint.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
        /// <summary>
        /// Draws the template with its own Graphics from CreateGraphics rather than the event's
        /// Graphics, after moving the pen back to (0, 10).
        /// </summary>
        private void My_Paint()
        {
            x = 0;
            y = 10;
            this.formGraphics = this.CreateGraphics();
            this.drawBrush = new SolidBrush(Color.Black);
            for (int i = 0; i < this.gtempItemList.ItemList.Count; i++)
            {
                // A non-empty arryName marks an array entry whose rows come from Common.gDataInfo.
                // All other entries are drawn once.
                if ((this.gtempItemList.ItemList[i].arryName != null) && (this.gtempItemList.ItemList[i].arryName.Length > 0))
                {
                    if ((this.gtempItemList.ItemList[i].arryName == "items") || (this.gtempItemList.ItemList[i].arryName == "pays") ||
                        (this.gtempItemList.ItemList[i].arryName == "services") || (this.gtempItemList.ItemList[i].arryName == "discounts")
                        || (this.gtempItemList.ItemList[i].arryName == "taxs")
                        )
                    {
                        // If the matching data list is null, the marker draws nothing.
                        List<ItemDataInfo> il = new List<ItemDataInfo>();
                        if (this.gtempItemList.ItemList[i].arryName == "items")
                        {
                            il = Common.gDataInfo.itemList;
                        }
                        else if (this.gtempItemList.ItemList[i].arryName == "pays")
                        {
                            il = Common.gDataInfo.paysList;
                        }
                        else if (this.gtempItemList.ItemList[i].arryName == "services")
                        {
                            il = Common.gDataInfo.serviceList;
                        }
                        else if (this.gtempItemList.ItemList[i].arryName == "discounts")
                        {
                            il = Common.gDataInfo.discountList;
                        }
                        else if (this.gtempItemList.ItemList[i].arryName == "taxs")
                        {
                            il = Common.gDataInfo.taxList;
                        }
                        if (il != null)
                        {
                            // For every data row j, all templates of the sublist are drawn in
                            // order. For example, 3 rows and 2 templates give 6 DrawItem calls.
                            for (int j = 0; j < il.Count; j++)
                            {
                                if (this.gtempItemList.ItemList[i].arryName == "items")
                                {
                                    #region 打印菜品项目
                                    for (int k = 0; k < this.gtempItemList.items.Count; k++)
                                    {
                                        #region 循环依次打印菜品项目
                                        bool pdNameItem = false;
                                        // A "class" template is drawn only when row j has an
                                        // itemInfo entry named "class". Every other template is
                                        // always drawn.
                                        if (this.gtempItemList.items[k].value == "class") //当该项目为打"class"项目 需要先判断是否存在 value键
                                        {
                                            for (int s = 0; s < Common.gDataInfo.itemList[j].itemInfo.Count; s++)
                                            {
                                                if (Common.gDataInfo.itemList[j].itemInfo[s].name == "class")
                                                {
                                                    pdNameItem = true;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            pdNameItem = true;
                                        }
                                        if (pdNameItem)
                                        {
                                            PrintItem designItem = this.gtempItemList.items[k];
                                            // The template's format is replaced with
                                            // Common.GetValueName applied to that format and to
                                            // the value looked up for the template key in row j.
                                            designItem.format = Common.GetValueName(designItem.format, Common.GetValue(designItem.value, Common.gDataInfo.itemList[j]));
                                            DrawItem(designItem);
                                        }
                                        #endregion
                                    }
                                     #endregion
                                }
                                else if (this.gtempItemList.ItemList[i].arryName == "pays")
                                {
                                    #region 打印支付项目
                                    for (int k = 0; k < this.gtempItemList.pays.Count; k++)
                                    {
                                        #region 循环依次打印支付项目
                                        PrintItem designItem = this.gtempItemList.pays[k];
                                        // Pays rows follow the same pattern, using
                                        // Common.gDataInfo.paysList[j].
                                        designItem.format = Common.GetValueName(designItem.format, Common.GetValue(designItem.value, Common.gDataInfo.paysList[j]));
                                        DrawItem(designItem);
                                        #endregion
                                    }
                                    #endregion
                                }
                                else if (this.gtempItemList.ItemList[i].arryName == "services")
                                {
                                    #region 打印服务项目
                                    for (int k = 0; k < this.gtempItemList.serviceList.Count; k++)
                                    {
                                        #region 循环依次打印服务项目
                                        PrintItem designItem = this.gtempItemList.serviceList[k];
                                        // Service rows follow the same pattern, using
                                        // Common.gDataInfo.serviceList[j].
                                        designItem.format = Common.GetValueName(designItem.format, Common.GetValue(designItem.value, Common.gDataInfo.serviceList[j]));
                                        DrawItem(designItem);
                                        #endregion
                                    }
                                    #endregion
                                }
                                else if (this.gtempItemList.ItemList[i].arryName == "discounts")
                                {
                                    #region 打印优惠项目
                                    for (int k = 0; k < this.gtempItemList.discountList.Count; k++)
                                    {
                                        #region 循环依次打印优惠项目
                                        PrintItem designItem = this.gtempItemList.discountList[k];
                                        // Discount rows follow the same pattern, using
                                        // Common.gDataInfo.discountList[j].
                                        designItem.format = Common.GetValueName(designItem.format, Common.GetValue(designItem.value, Common.gDataInfo.discountList[j]));
                                        DrawItem(designItem);
                                        #endregion
                                    }
                                    #endregion
                                }
                                else if (this.gtempItemList.ItemList[i].arryName == "taxs")
                                {
                                    #region 打印税费项目
                                    for (int k = 0; k < this.gtempItemList.taxList.Count; k++)
                                    {
                                        #region 循环依次打印税费项目
                                        PrintItem designItem = this.gtempItemList.taxList[k];
                                        // Tax rows follow the same pattern, using
                                        // Common.gDataInfo.taxList[j].
                                        designItem.format = Common.GetValueName(designItem.format, Common.GetValue(designItem.value, Common.gDataInfo.taxList[j]));
                                        DrawItem(designItem);
                                        #endregion
                                    }
                                    #endregion
                                }
                            }
                        }
                    }
                }
                else
                {
                    PrintItem designItem = this.gtempItemList.ItemList[i];
                    // A plain entry looks its value up by key alone, with no row data.
                    designItem.format = Common.GetValueName(designItem.format, Common.GetValue(designItem.value));
                    DrawItem(designItem);
                }
            }
            // Brush and Graphics are disposed at the end of the pass. The next pass creates new
            // ones.
            this.drawBrush.Dispose();
            this.formGraphics.Dispose();
        }
        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base Form release
        /// the window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Sets up a white, fixed-border window with no maximize box and connects Paint to
        /// PrintView_Paint. The client size set here is replaced once SetParam sets Width.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(312, 669);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "PrintView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PrintView_Paint);
            this.ResumeLayout(false);
        }
    }
}
