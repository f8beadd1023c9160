/*
 * Edits one template file as a flat list of TeLine rows that mirrors the JSON "general" array,
 * with each loop object expanded into a start marker, its items and an end marker. LoadFile parses
 * the file into gLines, RefreshList redraws the list box and shows the selected item, the button
 * handlers change gLines by list index, and ToJson folds the rows back into JSON. SectionStart and
 * SectionEnd find loop bounds by scanning for markers, so every start marker needs its end marker
 * after it. The constructor also replaces the shared Common.gConfigInfo.listValue with this
 * template's vlist.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PrintTemplateManager.Properties;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace PrintTemplateManager
{
    /// <summary>
    /// 模板编辑：按顺序列出模板的打印项（循环项以开始/结束标记包围），编辑、增加、删除、保存、撤销、预览
    /// </summary>
    public class TemplateEdit : Form
    {
        /// <summary>
        /// 列表中的一行：mark 0 打印项，1 循环开始标记，2 循环结束标记；section 为循环名（普通项为 null）
        /// </summary>
        class TeLine
        {
            public int mark;
            public string section;
            public PrintItem pi;
            public override string ToString()
            {
                // items and pays loops use resource texts; any other loop name read from the file
                // is shown as <name>.
                if (mark == 1) return section == "items" ? Resources.str_item_xunhuan : section == "pays" ? Resources.str_pays_xunhuan : "<" + section + ">";
                if (mark == 2) return section == "items" ? Resources.str_item_endxunhuan : section == "pays" ? Resources.str_pays_endxunhuan : "</" + section + ">";
                // Items inside a loop are indented four spaces.
                return (section == null ? "" : "    ") + Common.GetDisplayName(pi.value, pi.format);
            }
        }

        /// <summary>
        /// Only its paper width is used, for the preview.
        /// </summary>
        private TemplateInfo gTemplate;
        private string gFile;
        /// <summary>
        /// List box entry i is always gLines[i], because RefreshList adds one entry per line, so
        /// handlers use SelectedIndex directly as an index into gLines.
        /// </summary>
        private List<TeLine> gLines = new List<TeLine>();

        public TemplateEdit(TemplateInfo t, TempInfo ti)
        {
            InitializeComponent();
            this.gTemplate = t;
            this.gFile = PTMain.GetTplPath(ti);
            this.Text = ti.displayName + " - " + ti.fileName;
            this.Icon = Resources.logmanage;
            this.BackgroundImage = Resources.tedit_bkg;
            this.groupBox_item.Text = Resources.te_gb_title;
            this.label_format.Text = Resources.te_label_format;
            this.label_value.Text = Resources.te_label_value;
            this.label_align.Text = Resources.te_label_align;
            this.label_left.Text = Resources.te_label_left;
            this.label_size.Text = Resources.te_label_size;
            this.label_style.Text = Resources.te_label_style;
            this.label_jr_width.Text = Resources.te_label_jr_width;
            this.label_jr_align.Text = Resources.te_label_jr_align;
            this.label_jr_font.Text = Resources.te_label_jr_font;
            this.comboBox_align.Items.AddRange(new object[] { Resources.te_align_0, Resources.te_align_1, Resources.te_align_2 });
            this.comboBox_jr_align.Items.AddRange(new object[] { Resources.te_align_0, Resources.te_align_1, Resources.te_align_2 });
            this.comboBox_size.Items.AddRange(new object[] { Resources.te_size_1, Resources.te_size_2, Resources.te_size_3, Resources.te_size_4 });
            this.comboBox_style.Items.AddRange(new object[] { Resources.te_style_0, Resources.te_style_1, Resources.te_style_2 });
            this.button_saveitem.Text = Resources.te_btn_saveitem;
            this.button_addnormal.Text = Resources.te_btn_addnormal;
            this.button_additem.Text = Resources.te_btn_additem;
            this.button_addpay.Text = Resources.te_btn_addpay;
            this.button_delitem.Text = Resources.te_btn_delitem;
            this.button_revert.Text = Resources.te_btn_revert;
            this.button_preview.Text = Resources.te_btn_preview;
            this.button_save.Text = Resources.te_btn_save;
            Common.SetBtnAdd(this.button_addnormal);
            Common.SetBtnXunhuan(this.button_additem);
            Common.SetBtnXunhuan(this.button_addpay);
            Common.SetBtnSave(this.button_save);
            this.textBox_left.KeyPress += new KeyPressEventHandler(Common.textBox_int_KeyPress);
            this.textBox_width.KeyPress += new KeyPressEventHandler(Common.textBox_int_KeyPress);
            // 绑定文本的可选值及显示名称来自该模板在配置中的 vlist（GetDisplayName 查 listValue）
            Common.gConfigInfo.listValue.Clear();
            if (ti.vlist != null)
            {
                for (int i = 0; i < ti.vlist.Count; i++)
                {
                    TempInfo v = new TempInfo();
                    // The vlist name goes into fileName and its display text into displayName, the
                    // fields the global list uses.
                    v.fileName = ti.vlist[i].name;
                    v.displayName = ti.vlist[i].value;
                    Common.gConfigInfo.listValue.Add(v);
                    this.comboBox_value.Items.Add(ti.vlist[i].name);
                }
            }
            this.LoadFile();
        }

        /// <summary>
        /// Numeric fields are read as strings and converted with Common.Convert2Int. Text fields
        /// that are missing become "", so ShowItem's Replace calls get a string rather than null.
        /// </summary>
        private static PrintItem ReadItem(JToken t, string section)
        {
            PrintItem pi = new PrintItem();
            pi.arryName = section;
            pi.size = Common.Convert2Int((string)t["size"]);
            pi.format = (string)t["format"] ?? "";
            pi.value = (string)t["value"] ?? "";
            pi.align = Common.Convert2Int((string)t["align"]);
            pi.style = Common.Convert2Int((string)t["style"]);
            pi.left = Common.Convert2Int((string)t["left"]);
            pi.width = Common.Convert2Int((string)t["width"]);
            pi.jubu_align = Common.Convert2Int((string)t["text_align"]);
            pi.font = (string)t["font"] ?? "";
            return pi;
        }

        /// <summary>
        /// arryName is not written; an item's loop comes from the loop object that holds it in
        /// ToJson.
        /// </summary>
        private static JObject WriteItem(PrintItem pi)
        {
            JObject o = new JObject();
            o["size"] = pi.size;
            o["format"] = pi.format;
            o["value"] = pi.value;
            o["align"] = pi.align;
            o["style"] = pi.style;
            o["left"] = pi.left;
            o["width"] = pi.width;
            o["text_align"] = pi.jubu_align;
            o["font"] = pi.font;
            return o;
        }

        /// <summary>
        /// 读取模板文件（与 PrintView.SetParam 同样的编码），放弃所有未保存的修改
        /// </summary>
        private void LoadFile()
        {
            this.gLines.Clear();
            try
            {
                // Encoding.Default is the system ANSI code page, the same one Common.Write is
                // expected to produce on save.
                using (StreamReader sr = new StreamReader(this.gFile, Encoding.Default))
                {
                    JObject obj = JObject.Load(new JsonTextReader(sr));
                    // An element without "arryname" is a normal item. [A,
                    // {"arryname":"items","value":[B,C]}] becomes the lines A, start items, B, C,
                    // end items.
                    foreach (JToken token in obj["general"])
                    {
                        if (token["arryname"] == null)
                        {
                            this.gLines.Add(new TeLine { pi = ReadItem(token, null) });
                            continue;
                        }
                        string section = token["arryname"].ToString();
                        this.gLines.Add(new TeLine { mark = 1, section = section });
                        foreach (JToken _token in token["value"])
                        {
                            this.gLines.Add(new TeLine { section = section, pi = ReadItem(_token, section) });
                        }
                        this.gLines.Add(new TeLine { mark = 2, section = section });
                    }
                }
            }
            catch (Exception ex)
            {
                ex.GetBaseException();
                MessageBox.Show(Resources.str_wrong_file + "\r\n" + ex.Message);
            }
            // With -1 nothing is selected, so ShowItem disables the edit group.
            this.RefreshList(-1);
        }

        /// <summary>
        /// 模板 JSON：general 数组，循环项为 {"arryname", "value": [打印项]}
        /// </summary>
        private string ToJson()
        {
            // cur is the array of the most recent start marker. End markers add nothing, because a
            // following normal item has a null section and goes back into general.
            JArray general = new JArray();
            JArray cur = null;
            for (int i = 0; i < this.gLines.Count; i++)
            {
                TeLine l = this.gLines[i];
                if (l.mark == 1)
                {
                    cur = new JArray();
                    JObject o = new JObject();
                    o["arryname"] = l.section;
                    o["value"] = cur;
                    general.Add(o);
                }
                else if (l.mark == 0)
                {
                    // A loop item is only reached after its start marker has set cur.
                    if (l.section == null) general.Add(WriteItem(l.pi)); else cur.Add(WriteItem(l.pi));
                }
            }
            JObject root = new JObject();
            root["general"] = general;
            return root.ToString();
        }

        private void RefreshList(int select)
        {
            this.listBox_item.BeginUpdate();
            this.listBox_item.Items.Clear();
            for (int i = 0; i < this.gLines.Count; i++)
            {
                this.listBox_item.Items.Add(this.gLines[i].ToString());
            }
            this.listBox_item.EndUpdate();
            // An out-of-range selection becomes -1. ShowItem is called explicitly because setting
            // an unchanged SelectedIndex raises no SelectedIndexChanged event.
            this.listBox_item.SelectedIndex = select < this.gLines.Count ? select : -1;
            this.ShowItem();
        }

        /// <summary>
        /// 所在循环的开始标记位置；普通项返回 -1
        /// </summary>
        private int SectionStart(int index)
        {
            // Normal items have a null section; markers carry their loop name, so a start marker
            // returns itself.
            if (index < 0 || this.gLines[index].section == null) return -1;
            while (this.gLines[index].mark != 1) index--;
            return index;
        }

        /// <summary>
        /// Given a start marker index, returns the index of the first end marker at or after it.
        /// </summary>
        private int SectionEnd(int start)
        {
            while (this.gLines[start].mark != 2) start++;
            return start;
        }

        private void ShowItem()
        {
            int sel = this.listBox_item.SelectedIndex;
            bool isItem = sel >= 0 && this.gLines[sel].mark == 0;
            this.groupBox_item.Enabled = isItem;
            if (!isItem) return;
            PrintItem pi = this.gLines[sel].pi;
            // CR and LF are shown as the literal text \r and \n so the single-line box can hold
            // them; button_saveitem turns them back. "Total\r\n" shows as Total\r\n.
            this.textBox_format.Text = pi.format.Replace("\r", "\\r").Replace("\n", "\\n");
            this.comboBox_value.Text = pi.value;
            this.comboBox_align.SelectedIndex = pi.align >= 0 && pi.align <= 2 ? pi.align : -1;
            this.textBox_left.Text = pi.left.ToString();
            // Size 0 and size 1 both show the first entry; sizes 1 to 4 map to indexes 0 to 3.
            this.comboBox_size.SelectedIndex = pi.size == 0 ? 0 : pi.size <= 4 ? pi.size - 1 : -1;
            MyFontStype fs = Common.ChangeInt2MyFont(pi.style);
            // Bold and underline together match no entry, so nothing is selected; italic and
            // strikeout are not shown.
            this.comboBox_style.SelectedIndex = fs.Bold && fs.Underline ? -1 : fs.Bold ? 1 : fs.Underline ? 2 : 0;
            this.textBox_width.Text = pi.width.ToString();
            this.comboBox_jr_align.SelectedIndex = pi.jubu_align >= 0 && pi.jubu_align <= 2 ? pi.jubu_align : -1;
            this.textBox_font.Text = pi.font;
        }

        private void listBox_item_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ShowItem();
        }

        /// <summary>
        /// 把编辑区的设置写回选中的打印项；下拉框未选（-1）时保留原值
        /// </summary>
        private void button_saveitem_Click(object sender, EventArgs e)
        {
            int sel = this.listBox_item.SelectedIndex;
            if (sel < 0 || this.gLines[sel].mark != 0) return;
            // PrintItem is a struct, so pi is a copy; the edits count only when it is stored back
            // into the TeLine below.
            PrintItem pi = this.gLines[sel].pi;
            pi.format = this.textBox_format.Text.Replace("\\r", "\r").Replace("\\n", "\n");
            pi.value = this.comboBox_value.Text;
            pi.left = Common.Convert2Int(this.textBox_left.Text);
            if (this.comboBox_align.SelectedIndex >= 0) pi.align = this.comboBox_align.SelectedIndex;
            // With left 10 and align 2, the message is shown and align becomes 0.
            if (pi.left != 0 && pi.align != 0)
            {
                // 设置左侧数值后对齐方式强制为左侧对齐
                MessageBox.Show(Resources.te_wrong_left);
                pi.align = 0;
            }
            // Index 0 to 3 becomes size 1 to 4, so a stored 0 shown as the first entry is saved as
            // 1.
            if (this.comboBox_size.SelectedIndex >= 0) pi.size = this.comboBox_size.SelectedIndex + 1;
            if (this.comboBox_style.SelectedIndex >= 0)
            {
                // 斜体、删除线等其他风格保留
                MyFontStype fs = Common.ChangeInt2MyFont(pi.style);
                // Choosing the first entry clears both bold and underline.
                fs.Bold = this.comboBox_style.SelectedIndex == 1;
                fs.Underline = this.comboBox_style.SelectedIndex == 2;
                pi.style = Common.ChangeMyFont2Int(fs);
            }
            // left, width, format, value and font are always taken from the boxes; only the
            // drop-down lists keep the old value when nothing is chosen.
            pi.width = Common.Convert2Int(this.textBox_width.Text);
            if (this.comboBox_jr_align.SelectedIndex >= 0) pi.jubu_align = this.comboBox_jr_align.SelectedIndex;
            pi.font = this.textBox_font.Text;
            this.gLines[sel].pi = pi;
            this.RefreshList(sel);
        }

        /// <summary>
        /// New items start with the placeholder text as both format and value, and all numbers at
        /// zero.
        /// </summary>
        private static TeLine NewLine(string section)
        {
            PrintItem pi = new PrintItem();
            pi.arryName = section;
            pi.format = Resources.te_new_control;
            pi.value = Resources.te_new_control;
            pi.font = "";
            return new TeLine { section = section, pi = pi };
        }

        /// <summary>
        /// 普通项加在选中项之后；选中项在循环内时加在该循环之后
        /// </summary>
        private void button_addnormal_Click(object sender, EventArgs e)
        {
            int sel = this.listBox_item.SelectedIndex;
            // With [A, start items, B, end items, C] and B selected (2), the loop runs from 1 to
            // 3, so the new item goes at 4, before C. With A selected it goes at 1; with nothing
            // selected it goes at the end.
            int pos = sel < 0 ? this.gLines.Count : this.SectionStart(sel) >= 0 ? this.SectionEnd(this.SectionStart(sel)) + 1 : sel + 1;
            this.gLines.Insert(pos, NewLine(null));
            this.RefreshList(pos);
        }

        /// <summary>
        /// 在循环 section 中加一项：选中项在该循环内时加在其后，否则加在该循环末尾；
        /// 模板没有该循环时新建（在选中项之后）。一项只能属于一个循环。
        /// </summary>
        private void AddSectionLine(string section)
        {
            int sel = this.listBox_item.SelectedIndex;
            int start = this.SectionStart(sel);
            // Adding to a different loop while inside items or pays is refused. For any other loop
            // name read from the file there is no message, and the code below treats the case as
            // outside the loop.
            if (start >= 0 && this.gLines[start].section != section)
            {
                if (this.gLines[start].section == "items")
                {
                    MessageBox.Show(Resources.te_wrong_itemfor);
                    return;
                }
                if (this.gLines[start].section == "pays")
                {
                    MessageBox.Show(Resources.te_wrong_payfor);
                    return;
                }
            }
            int pos;
            if (start >= 0 && this.gLines[start].section == section)
            {
                // On the end marker the item goes before it, at the end of the loop; on the start
                // marker or an item it goes right after the selected line.
                pos = this.gLines[sel].mark == 2 ? sel : sel + 1;
            }
            else
            {
                // The first loop with this name anywhere in the list gets the item just before its
                // end marker.
                int find = this.gLines.FindIndex(l => l.mark == 1 && l.section == section);
                if (find >= 0)
                {
                    pos = this.SectionEnd(find);
                }
                else
                {
                    // A new loop goes where a normal item would go. For an empty list the markers
                    // go at 0 and 1, pos becomes 1, and the result is start, item, end.
                    pos = sel < 0 ? this.gLines.Count : start >= 0 ? this.SectionEnd(start) + 1 : sel + 1;
                    this.gLines.Insert(pos, new TeLine { mark = 1, section = section });
                    this.gLines.Insert(pos + 1, new TeLine { mark = 2, section = section });
                    pos++;
                }
            }
            this.gLines.Insert(pos, NewLine(section));
            this.RefreshList(pos);
        }

        private void button_additem_Click(object sender, EventArgs e)
        {
            this.AddSectionLine("items");
        }

        private void button_addpay_Click(object sender, EventArgs e)
        {
            this.AddSectionLine("pays");
        }

        /// <summary>
        /// 删除选中项；选中开始标记时删除整个循环，结束标记不能单独删除
        /// </summary>
        private void button_delitem_Click(object sender, EventArgs e)
        {
            int sel = this.listBox_item.SelectedIndex;
            if (sel < 0) return;
            if (this.gLines[sel].mark == 2)
            {
                MessageBox.Show(Resources.te_wrong_delline);
                return;
            }
            // Deleting a start marker removes the whole loop; with the start at 1 and the end at
            // 3, three lines are removed.
            int count = this.gLines[sel].mark == 1 ? this.SectionEnd(sel) - sel + 1 : 1;
            this.gLines.RemoveRange(sel, count);
            // The line that moved into the deleted place is selected, or the new last line; an
            // empty list gives -1.
            this.RefreshList(sel < this.gLines.Count ? sel : this.gLines.Count - 1);
        }

        private void button_save_Click(object sender, EventArgs e)
        {
            // Only gLines is written, so changes in the edit group that were not applied with
            // button_saveitem are not saved.
            Common.Write(this.gFile, this.ToJson());
        }

        private void button_revert_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resources.te_sure_revers, this.Text, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // Reloading discards every change made since the last load.
                this.LoadFile();
            }
        }

        /// <summary>
        /// 预览编辑中的模板：写入临时文件后交给 PrintView
        /// </summary>
        private void button_preview_Click(object sender, EventArgs e)
        {
            // GetTempFileName creates an empty file, which is filled with the edited template. It
            // is deleted right after SetParam and before the dialog opens, so nothing is left
            // behind in the temp folder.
            string tmp = Path.GetTempFileName();
            Common.Write(tmp, this.ToJson());
            PrintView pv = new PrintView();
            pv.SetParam(this.gTemplate.width, tmp);
            File.Delete(tmp);
            pv.ShowDialog(this);
            pv.Dispose();
        }

        private System.ComponentModel.IContainer components = null;
        private ListBox listBox_item;
        private GroupBox groupBox_item;
        private Label label_format;
        private TextBox textBox_format;
        private Label label_value;
        private ComboBox comboBox_value;
        private Label label_align;
        private ComboBox comboBox_align;
        private Label label_left;
        private TextBox textBox_left;
        private Label label_size;
        private ComboBox comboBox_size;
        private Label label_style;
        private ComboBox comboBox_style;
        private Label label_jr_width;
        private TextBox textBox_width;
        private Label label_jr_align;
        private ComboBox comboBox_jr_align;
        private Label label_jr_font;
        private TextBox textBox_font;
        private Button button_saveitem;
        private Button button_addnormal;
        private Button button_additem;
        private Button button_addpay;
        private Button button_delitem;
        private Button button_revert;
        private Button button_preview;
        private Button button_save;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The edit boxes are created inside the AddRow calls. The value box stays an editable
        /// combo so any value can be typed, while the other four combos only accept their listed
        /// entries.
        /// </summary>
        private void InitializeComponent()
        {
            this.listBox_item = new System.Windows.Forms.ListBox();
            this.groupBox_item = new System.Windows.Forms.GroupBox();
            this.button_saveitem = new System.Windows.Forms.Button();
            this.button_addnormal = new System.Windows.Forms.Button();
            this.button_additem = new System.Windows.Forms.Button();
            this.button_addpay = new System.Windows.Forms.Button();
            this.button_delitem = new System.Windows.Forms.Button();
            this.button_revert = new System.Windows.Forms.Button();
            this.button_preview = new System.Windows.Forms.Button();
            this.button_save = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBox_item
            // 
            this.listBox_item.BackColor = System.Drawing.SystemColors.Window;
            this.listBox_item.IntegralHeight = false;
            this.listBox_item.Location = new System.Drawing.Point(12, 12);
            this.listBox_item.Name = "listBox_item";
            this.listBox_item.Size = new System.Drawing.Size(260, 390);
            this.listBox_item.SelectedIndexChanged += new System.EventHandler(this.listBox_item_SelectedIndexChanged);
            // 
            // groupBox_item：标签与输入框逐行排列
            // 
            this.groupBox_item.Location = new System.Drawing.Point(285, 6);
            this.groupBox_item.Name = "groupBox_item";
            this.groupBox_item.Size = new System.Drawing.Size(300, 320);
            this.label_format = AddRow(0, "label_format", this.textBox_format = new TextBox(), "textBox_format");
            this.label_value = AddRow(1, "label_value", this.comboBox_value = new ComboBox(), "comboBox_value");
            this.label_align = AddRow(2, "label_align", this.comboBox_align = new ComboBox(), "comboBox_align");
            this.label_left = AddRow(3, "label_left", this.textBox_left = new TextBox(), "textBox_left");
            this.label_size = AddRow(4, "label_size", this.comboBox_size = new ComboBox(), "comboBox_size");
            this.label_style = AddRow(5, "label_style", this.comboBox_style = new ComboBox(), "comboBox_style");
            this.label_jr_width = AddRow(6, "label_jr_width", this.textBox_width = new TextBox(), "textBox_width");
            this.label_jr_align = AddRow(7, "label_jr_align", this.comboBox_jr_align = new ComboBox(), "comboBox_jr_align");
            this.label_jr_font = AddRow(8, "label_jr_font", this.textBox_font = new TextBox(), "textBox_font");
            this.comboBox_align.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_size.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_style.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_jr_align.DropDownStyle = ComboBoxStyle.DropDownList;
            // 
            // button_saveitem
            // 
            this.button_saveitem.Location = new System.Drawing.Point(190, 282);
            this.button_saveitem.Name = "button_saveitem";
            this.button_saveitem.Size = new System.Drawing.Size(95, 28);
            this.button_saveitem.Click += new System.EventHandler(this.button_saveitem_Click);
            this.groupBox_item.Controls.Add(this.button_saveitem);
            // 
            // 按钮：增加、删除、撤销、预览、保存
            // 
            this.button_addnormal.Location = new System.Drawing.Point(285, 335);
            this.button_addnormal.Name = "button_addnormal";
            this.button_addnormal.Click += new System.EventHandler(this.button_addnormal_Click);
            this.button_additem.Location = new System.Drawing.Point(285, 370);
            this.button_additem.Name = "button_additem";
            this.button_additem.Click += new System.EventHandler(this.button_additem_Click);
            this.button_addpay.Location = new System.Drawing.Point(445, 370);
            this.button_addpay.Name = "button_addpay";
            this.button_addpay.Click += new System.EventHandler(this.button_addpay_Click);
            this.button_delitem.Location = new System.Drawing.Point(12, 412);
            this.button_delitem.Name = "button_delitem";
            this.button_delitem.Size = new System.Drawing.Size(260, 28);
            this.button_delitem.Click += new System.EventHandler(this.button_delitem_Click);
            this.button_revert.Location = new System.Drawing.Point(285, 412);
            this.button_revert.Name = "button_revert";
            this.button_revert.Size = new System.Drawing.Size(70, 28);
            this.button_revert.Click += new System.EventHandler(this.button_revert_Click);
            this.button_preview.Location = new System.Drawing.Point(365, 412);
            this.button_preview.Name = "button_preview";
            this.button_preview.Size = new System.Drawing.Size(70, 28);
            this.button_preview.Click += new System.EventHandler(this.button_preview_Click);
            this.button_save.Location = new System.Drawing.Point(445, 412);
            this.button_save.Name = "button_save";
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // TemplateEdit
            // 
            this.ClientSize = new System.Drawing.Size(600, 452);
            this.Controls.Add(this.listBox_item);
            this.Controls.Add(this.groupBox_item);
            this.Controls.Add(this.button_addnormal);
            this.Controls.Add(this.button_additem);
            this.Controls.Add(this.button_addpay);
            this.Controls.Add(this.button_delitem);
            this.Controls.Add(this.button_revert);
            this.Controls.Add(this.button_preview);
            this.Controls.Add(this.button_save);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "TemplateEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Rows are 28 pixels apart from y 22, so row 8 sits at y 246. The right-aligned label is
        /// at x 10 and the input at x 95.
        /// </summary>
        private Label AddRow(int row, string labelName, Control input, string inputName)
        {
            Label label = new Label();
            label.Location = new System.Drawing.Point(10, 22 + row * 28);
            label.Name = labelName;
            label.Size = new System.Drawing.Size(80, 20);
            label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            input.Location = new System.Drawing.Point(95, 22 + row * 28);
            input.Name = inputName;
            input.Size = new System.Drawing.Size(190, 21);
            this.groupBox_item.Controls.Add(label);
            this.groupBox_item.Controls.Add(input);
            return label;
        }
    }
}
