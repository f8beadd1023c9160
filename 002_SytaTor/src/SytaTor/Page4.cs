/*
 * Shows four menu items of one page in a 2x2 grid of OneItem slots. ShowItem clears each slot and
 * then hands the page's first four items, ordered by slu_priority descending, to the slots in
 * order. SaveToDb detaches all items from the page and lets each slot write itself back with its
 * index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Media;
namespace SytaTor
{
    public class Page4 : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;

        private string gCurPage = "";
        private List<OneItem> gItems = new List<OneItem>();

        /// <summary>
        /// Both the slot count and the value passed to each OneItem; InitItem positions exactly
        /// indices 0 to 3, so it relies on this being 4.
        /// </summary>
        private int pageNum = 4;

        public Page4()
        {
            InitializeComponent();
            for (int i = 0; i < pageNum; i++)
            {
                OneItem item = new OneItem(pageNum);
                gItems.Add(item);
            }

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
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "Page4";
            this.Size = new System.Drawing.Size(551, 475);
            this.ResumeLayout(false);
        }

        void InitItem()
        {
            gItems[0].Left = 60;
            gItems[0].Top = 10;
            this.Controls.Add(gItems[0]);

            gItems[1].Left = 380;
            gItems[1].Top = 10;
            this.Controls.Add(gItems[1]);

            gItems[2].Left = 60;
            gItems[2].Top = 235;
            this.Controls.Add(gItems[2]);

            gItems[3].Left = 380;
            gItems[3].Top = 235;
            this.Controls.Add(gItems[3]);


        }

        public void ShowItem(string pageId)
        {
            for (int i = 0; i < pageNum; i++)
            {
                gItems[i].ClearItem();
                // Every slot is cleared and given the page id before the query, so slots without a
                // matching row stay empty.
                gItems[i].ShowItem(pageId);
            }

            gCurPage = pageId;
            string strId = "";
            string sql;
            sql = "select * from menu_item where slu_id=" + pageId;

            sql += " ORDER BY slu_priority DESC";

            DataTable dt = DbHelper.getTableFromSql(sql);
            if ((null != dt) && (dt.Rows.Count > 0))
            {
                for (int i = 0; i < pageNum; i++)
                {
                    // With fewer than four rows, the remaining slots keep the empty state set
                    // above.
                    if (i >= dt.Rows.Count)
                    {
                        break;
                    }

                    strId = dt.Rows[i]["menu_item_id"].ToString();
                    gItems[i].InitShowItem(strId);
                }
            }
            else
            {
                return;
            }
        }

        public void SaveToDb()
        {
            // Detach first so items no longer in any slot lose this page. Each slot then saves its
            // own item, passing i, which can order the items on the next load.
            string strCmd = "update menu_item set slu_id=0 where slu_id=" + gCurPage;

           DbHelper.getTableFromSql(strCmd);


            for (int i = 0; i < pageNum; i++)
            {
                gItems[i].SaveToDb(i);
            }
        }

    }
}
