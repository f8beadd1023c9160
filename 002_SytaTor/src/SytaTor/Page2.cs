using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace SytaTor
{
    /// <summary>
    /// Page of two dishes side by side (page_style 1); each OneItem fills and saves its own slot,
    /// as on Page4.
    /// </summary>
    public class Page2 : System.Windows.Forms.UserControl
    {
        private string gCurPage = "";
        private List<OneItem> gItems = new List<OneItem>();
        private int pageNum = 2;

        public Page2()
        {
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "Page2";
            this.Size = new System.Drawing.Size(661, 505);
            for (int i = 0; i < pageNum; i++)
            {
                OneItem item = new OneItem(pageNum);
                // Slot 0 on the left, slot 1 on the right.
                item.Left = 20 + i * 320;
                item.Top = 10;
                gItems.Add(item);
                this.Controls.Add(item);
            }
        }

        public void ShowItem(string pageId)
        {
            for (int i = 0; i < pageNum; i++)
            {
                gItems[i].ClearItem();
                gItems[i].ShowItem(pageId);
            }
            gCurPage = pageId;
            DataTable dt = new DataTable();
            SQLiteCommand cmd = new SQLiteCommand("select menu_item_id from menu_item where slu_id=@page ORDER BY slu_priority DESC", DbHelper.getConn());
            cmd.Parameters.AddWithValue("@page", pageId);
            new SQLiteDataAdapter(cmd).Fill(dt);
            for (int i = 0; i < pageNum && i < dt.Rows.Count; i++)
            {
                gItems[i].InitShowItem(dt.Rows[i]["menu_item_id"].ToString());
            }
        }

        public void SaveToDb()
        {
            // Every dish leaves the page first, so a cleared slot takes its dish off the page.
            SQLiteCommand cmd = new SQLiteCommand("update menu_item set slu_id=0 where slu_id=@page", DbHelper.getConn());
            cmd.Parameters.AddWithValue("@page", gCurPage);
            cmd.ExecuteNonQuery();
            for (int i = 0; i < pageNum; i++)
            {
                gItems[i].SaveToDb(i);
            }
        }
    }
}
