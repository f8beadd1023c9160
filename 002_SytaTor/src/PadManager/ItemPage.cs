/*
 * Shows every menu item of one slu as a stack of OneItem controls in a scrolling panel.
 * InitShowItem rebuilds the whole stack from the database and remembers the slu in gCurSluid.
 * DeleteItem and the add button reuse that value to rebuild after a change, and they keep the
 * scroll position.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SytaTor;

namespace PadManager
{
    public partial class ItemPage : UserControl
    {
        string[] gItemListId;
        OneItem[] gAllItems;
        string gCurSluid = "";

        public ItemPage()
        {
            InitializeComponent();

            InitItem();
        }

        void InitItem()
        {
            button3.Text = Properties.Resources.str_add_item;


            this.BackColor = Color.FromArgb(212, 226, 222);
            panel1.BackColor = Color.FromArgb(212, 226, 222);

        }


        //删除菜品
        public void DeleteItem(string itemId)
        {
           
            // Removes the item's row from menu_item, whereas ItemOrder only sets show_type to 0.
            string sqlStr = "delete from menu_item where menu_item_id = " + itemId;

            DbHelper.getTableFromSql(sqlStr);

            int scrollValue = panel1.VerticalScroll.Value;

            InitShowItem(gCurSluid);

            panel1.VerticalScroll.Value = scrollValue;

        }


        //显示菜单
        public void InitShowItem(string strId)
        {
            int scrollValue = panel1.VerticalScroll.Value;

            gCurSluid = strId;

            // Old OneItem controls are dropped first, so each rebuild starts from an empty panel.
            panel1.Controls.Clear();

            string strSql = "select * from menu_item where slu = " + strId;

            DataTable dt = new DataTable();

            dt = DbHelper.getTableFromSql(strSql);

            if (dt.Rows.Count > 0)
            {
                gAllItems = new OneItem[dt.Rows.Count];

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    OneItem tmpOne = new OneItem(this);

                    tmpOne.ShowItem(dt.Rows[i],gCurSluid);

                    // Items are stacked at fixed 140-pixel steps; the third item (i = 2) sits at
                    // top 280.
                    tmpOne.Top = i * 140;

                    panel1.Controls.Add(tmpOne);

                    gAllItems[i] = tmpOne;
                }

            }

            // Rebuilding the panel scrolls it back to the top, so the earlier position is restored
            // here.
            panel1.VerticalScroll.Value = scrollValue;
        }



        #region 添加
        private void button3_Click(object sender, EventArgs e)
        {
            EditItem tmpEdit = new EditItem();
            // The dialog adds the item under the current slu, and the list is rebuilt once it
            // closes.
            tmpEdit.AddItem(gCurSluid);
            tmpEdit.ShowDialog();

            int scrollValue = panel1.VerticalScroll.Value;

            InitShowItem(gCurSluid);

            panel1.VerticalScroll.Value = scrollValue;

        }
        #endregion
        


    }
}
