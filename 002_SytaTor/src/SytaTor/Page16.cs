/*
 * Lists the menu items assigned to a page as up to 16 rows, one row per item unit. gItemInfoList
 * is the ordered model: each item expands to one entry per non-blank unit, and ShowAtLast copies
 * its first 16 entries onto 16 Item16 rows created once in InitItem. ShowItem loads the list from
 * the database, and button_add_Click appends to it. DeleteItem and EditItemInfo, both public,
 * remove or refresh an item's entries. SaveToDb writes the page assignment and the list order back
 * as slu_priority, which ShowItem sorts on next time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Media;
using PadManager;
namespace SytaTor
{
    public class Page16 : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Button button_add;
        private System.Windows.Forms.Label label_note;
        private System.ComponentModel.IContainer components = null;

        private string gCurPage = "";
        /// <summary>
        /// Fixed pool of 16 row controls; rows beyond the data are hidden, never removed.
        /// </summary>
        private List<Item16> gListShowItem = new List<Item16>();
        /// <summary>
        /// Entries are ordered as displayed; several consecutive entries can share one itemId, one
        /// per unit.
        /// </summary>
        private List<ItemInfo16> gItemInfoList = new List<ItemInfo16>();
        public Page16()
        {
            InitializeComponent();
            //双缓冲 
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);
            // Not opaque, so the background is still painted under the user-painted content.
            SetStyle(ControlStyles.Opaque, false);

            UpdateStyles();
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
            this.button_add = new System.Windows.Forms.Button();
            this.label_note = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_add
            // 
            this.button_add.Location = new System.Drawing.Point(517, 3);
            this.button_add.Name = "button_add";
            this.button_add.Size = new System.Drawing.Size(75, 23);
            this.button_add.TabIndex = 0;
            this.button_add.Text = "button1";
            this.button_add.UseVisualStyleBackColor = true;
            this.button_add.Click += new System.EventHandler(this.button_add_Click);
            // 
            // label_note
            // 
            this.label_note.Location = new System.Drawing.Point(499, 46);
            this.label_note.Name = "label_note";
            this.label_note.Size = new System.Drawing.Size(136, 326);
            this.label_note.TabIndex = 1;
            this.label_note.Text = "label1";
            // 
            // Page16
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.Controls.Add(this.label_note);
            this.Controls.Add(this.button_add);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "Page16";
            this.Size = new System.Drawing.Size(638, 500);
            this.ResumeLayout(false);
        }

        void InitItem()
        {
            button_add.Text = SytaTor.Properties.Resources.page1_chooseitem;
            label_note.Text = SytaTor.Properties.Resources.page16_note;
            for (int i = 0; i < 16; i++)
            {
                Item16 item = new Item16(this);
                gListShowItem.Add(item);
                this.Controls.Add(item);
                item.Left = 10;
                // Rows stack downward with a 2-pixel gap: row i sits at (height + 2) * i + 10, so
                // row 3 is at 3 * (height + 2) + 10.
                item.Top = ((item.Height + 2) * i) + 10;
                item.Visible = false;
            }
             
        }

        public void ShowItem(string pageId)
        {
            // The list is rebuilt from scratch; the row controls are refreshed by ShowAtLast
            // below.
            gItemInfoList.Clear();

            gCurPage = pageId;
            string strId = "";
            string sql;
            sql = "select * from menu_item where slu_id=" + pageId;

            // Descending priority restores the order SaveToDb wrote, because earlier entries get
            // higher values.
            sql += " ORDER BY slu_priority DESC";
            DataTable dt = DbHelper.getTableFromSql(sql);
            if ((null != dt) && (dt.Rows.Count > 0))
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    strId = dt.Rows[i]["menu_item_id"].ToString();
                   gItemInfoList.AddRange( AddItemByid(strId).ToArray());
                    
                }
            }
             
            // Called even when the query returns nothing, so every row is hidden for an empty
            // page.
            ShowAtLast();

        }

        private void button_add_Click(object sender, EventArgs e)
        {
           
            ChooseItem frmCI = new ChooseItem(0);
            frmCI.SetMultiChoose();
            frmCI.ShowDialog();
            if (frmCI.gItemList.Count>0)
            {
                for (int i = 0; i < frmCI.gItemList.Count; i++)
                {
                    // AddItemByid returns nothing for an id already in the list, so picking an
                    // existing item adds no duplicate.
                    gItemInfoList.AddRange(AddItemByid(frmCI.gItemList[i]));
                }

                ShowAtLast();

            }
            frmCI.Dispose();
        }
        /// <summary>
        /// Entries past the 16th stay in the model and are saved, but they get no row on screen.
        /// </summary>
        void ShowAtLast()
        {
            int nLastId = -1;
            for (int i = 0; i < gItemInfoList.Count; i++)
            {
                if (i >= 16)
                {
                    break;
                }
                gListShowItem[i].SetParam(gItemInfoList[i].itemId, gItemInfoList[i].itemName, gItemInfoList[i].itemUnit, gItemInfoList[i].itemParent);
                gListShowItem[i].Visible = true;
                nLastId = i;
            }

            // When the list is empty, nLastId stays -1 and all 16 rows are hidden.
            for (int i = nLastId + 1; i < 16; i++)
            {
                gListShowItem[i].Visible = false;
            }
        }
        /// <summary>
        /// Builds, but does not insert, the entries for one item. The first entry always uses
        /// unit_1 with itemParent "0". Each non-blank unit_2 to unit_4 adds an entry whose
        /// itemParent is the item's own id. It returns an empty list if the id is already present
        /// or no row is found.
        /// </summary>
        List<ItemInfo16> AddItemByid(string strId)
        {
            List<ItemInfo16> listI = new List<ItemInfo16>();
            //重复加去重
            for (int i = 0; i < gItemInfoList.Count; i++)
            {
                if (strId == gItemInfoList[i].itemId)
                {
                    return listI;
                }
            }

            string sql;
            sql = "select * from menu_item where menu_item_id=" +strId;

            DataTable dt = DbHelper.getTableFromSql(sql);
            if ((null != dt) && (dt.Rows.Count > 0))
            {
                ItemInfo16 item = new ItemInfo16();
                string strIdGet = dt.Rows[0]["menu_item_id"].ToString();
                string strName = dt.Rows[0]["menu_item_name"].ToString();
                string strunit1 = dt.Rows[0]["unit_1"].ToString();
                string strunit2 = dt.Rows[0]["unit_2"].ToString();
                string strunit3 = dt.Rows[0]["unit_3"].ToString();
                string strunit4 = dt.Rows[0]["unit_4"].ToString();
                item.itemId = strIdGet;
                item.itemName = strName;
                item.itemUnit = strunit1;
                item.itemParent = "0";
                listI.Add(item);
                if (strunit2.Trim().Length >0)
                {
                    ItemInfo16 item2 = new ItemInfo16();
                    item2.itemId = strIdGet;
                    item2.itemName = strName;
                    item2.itemUnit = strunit2;
                    item2.itemParent = strIdGet;
                    listI.Add(item2);
                }
                if (strunit3.Trim().Length >0)
                {
                    ItemInfo16 item3 = new ItemInfo16();
                    item3.itemId = strIdGet;
                    item3.itemName = strName;
                    item3.itemUnit = strunit3;
                    item3.itemParent = strIdGet;
                     listI.Add(item3);
                }
                if (strunit4.Trim().Length >0)
                {

                    ItemInfo16 item4 = new ItemInfo16();
                    item4.itemId = strIdGet;
                    item4.itemName = strName;
                    item4.itemUnit = strunit4;
                    item4.itemParent = strIdGet;
                     listI.Add(item4);
                }
            }
           return listI;
        }

        /// <summary>
        /// Only entries with itemParent "0", one per item, produce an update. Priority is 20 minus
        /// the entry's index, unit entries included. For [A, A unit_2, B], A gets 20 and B gets 18,
        /// so the descending sort keeps A before B.
        /// </summary>
        public void SaveToDb()
        {
            string strCmd = "update menu_item set slu_id=0 where slu_id=" + gCurPage;

           DbHelper.getTableFromSql(strCmd);

            strCmd = "";
            for (int i = 0; i < gItemInfoList.Count; i++)
            {
                if (gItemInfoList[i].itemParent == "0")
                {
                    strCmd += "update menu_item set slu_id=" + gCurPage;
                    strCmd += " ,slu_priority=" + (20-i).ToString();
                    strCmd += " where menu_item_id=" + gItemInfoList[i].itemId+";";
                }
            }
            if (strCmd != "")
            {
                // All updates are sent as one semicolon-joined command string in a single call.
                DbHelper.getTableFromSql(strCmd);
            }
        }
        public void DeleteItem(string itemId)
        {
            for (int i = 0; i < gItemInfoList.Count; i++)
            {
                if (gItemInfoList[i].itemId == itemId)
                {
                    gItemInfoList.Remove(gItemInfoList[i]);
                    // Step back because Remove shifts the next entry into index i.
                    i--;
                }
            }
            ShowAtLast();
        }

        /// <summary>
        /// Replaces all entries for itemId with freshly read ones at the position of its first
        /// entry, so unit changes show up without moving the item. The removal must happen first,
        /// or AddItemByid would find the id and return nothing. If the id is absent, the new
        /// entries go to the front.
        /// </summary>
        public void EditItemInfo(string itemId)
        {

            //保持插入的位置
            int nInsertIndex = 0;
            for (int i = 0; i < gItemInfoList.Count; i++)
            {
                if (gItemInfoList[i].itemId == itemId)
                {
                    if (nInsertIndex == 0)
                    {
                        nInsertIndex = i;
                    }
                    gItemInfoList.Remove(gItemInfoList[i]);
                    i--;
                }
            }
            gItemInfoList.InsertRange(nInsertIndex, AddItemByid(itemId));

            ShowAtLast();
        }
 
 
 
    }
}
