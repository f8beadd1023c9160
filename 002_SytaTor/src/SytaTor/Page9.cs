/*
 * Shows a 551x475 panel of nine OneItem controls in a three-column grid, filled from menu_item
 * rows of one page id and written back. The constructor creates the items, then InitItem positions
 * and adds them. ShowItem clears each item, passes it the page id, records that id in gCurPage and
 * loads matching rows into the first slots by descending slu_priority. SaveToDb relies on gCurPage
 * from ShowItem.
 */
using System;
using System.Collections.Generic;
using System.Data; 
using System.Windows.Forms;

namespace SytaTor
{
    /// <summary>
    /// 物品收集页面
    /// </summary>
    public class Page9 : UserControl
    {
        public Page9()
        {
            InitializeComponent();
            // Items must exist before InitItem runs, since it indexes gItems directly.
            for(int i=0; i< pageNum; i++)
            {
                OneItem item = new OneItem(pageNum);
                gItems.Add(item);
            }
            InitItem();
        }

        /// <summary>
        /// 布置排布位置
        /// </summary>
        private void InitItem()
        {
            int baseLeft = 40;
            int incrLeft = 200;
            int incrTop = 155;
            int curLeft = 40;
            int curTop = 10;
            for (int i=0; i<pageNum; i++)
            {
                if (i != 0)
                {
                    curLeft += incrLeft;
                }
                // Every third item wraps to a new row: i=1 sits at left 240, i=2 at 440, i=3 back
                // at left 40 with top 165.
                if (i%3 == 0 && i != 0)
                {
                    curLeft = baseLeft;
                    curTop += incrTop;
                }
                gItems[i].Left = curLeft;
                gItems[i].Top = curTop;
                this.Controls.Add(gItems[i]);
            }
        }

        /// <summary>
        /// 布局页面
        /// </summary>
        /// <param name="pageId"></param>
        public void ShowItem(string pageId)
        {
            for(int i=0; i<pageNum; i++)
            {
                gItems[i].ClearItem();
                gItems[i].ShowItem(pageId);
            }

            gCurPage = pageId;
            string  itemId = "";
            long pageValue;
            // A non-numeric id stops here, after the items were cleared and gCurPage was already
            // updated.
            if (!long.TryParse(pageId, out pageValue))
            {
                return;
            }
            string sql = "select * from menu_item where slu_id=" + pageValue;
            sql += " ORDER BY slu_priority DESC";
            DataTable dt = DbHelper.getTableFromSql(sql);
            if (dt!=null && dt.Rows.Count>0)
            {
                for (int j=0; j<pageNum; j++)
                {
                    // With fewer rows than nine, the remaining slots stay cleared; rows past the
                    // ninth are ignored.
                    if (j>=dt.Rows.Count)
                    {
                        break;
                    }
                    itemId = dt.Rows[j]["menu_item_id"].ToString();
                    gItems[j].InitShowItem(itemId);
                }
            }
        }

        /// <summary>
        /// 保存到数据库
        /// </summary>
        public void SaveToDb()
        {
            long pageValue;
            if (long.TryParse(gCurPage, out pageValue))
            {
                // Detaches every row of the current page first, so only what the items save
                // afterwards stays on it.
                string sql = "update menu_item set slu_id=0 where slu_id="+ pageValue;
                DbHelper.getTableFromSql(sql);
            }
            for(int i=0; i<pageNum; i++)
            {
                // The loop index is passed as the item's position.
                gItems[i].SaveToDb(i);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "Page9";
            this.Size = new System.Drawing.Size(551, 475);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Drives every loop here.
        /// </summary>
        private int pageNum = 9;
        private string gCurPage = "";
        private List<OneItem> gItems = new List<OneItem>();
        private System.ComponentModel.IContainer components = null;
    }
}
