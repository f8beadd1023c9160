/*
 * A settings window lists pages in a tree and shows the editor for the selected page inside
 * panel1. The constructor runs InitializeComponent, then initItem for visuals, then initData for
 * the tree. Selecting a child node first saves the page being left, then records that node in
 * curNode, and ChangeSelect builds a fresh page control in the matching g* field. Saving uses
 * curNode's Name to choose which of those fields to call, so the page for a name must have been
 * built before it can be saved.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using SytaTor;
namespace PadManager
{
    public partial class PadSetting : Form
    {
        /// <summary>
        /// Last child node whose page was opened; null until the first selection, and saveToTable
        /// does nothing while it is null.
        /// </summary>
        private TreeNode curNode;
        /// <summary>
        /// These page fields are filled only by ChangeSelect, and each is replaced with a new
        /// instance every time its page is opened.
        /// </summary>
        private BasicSetting gBasicSetting;
        private PagePic gBgSetting;
        private ServiceSetting gServiceSetting;
        private LayoutSetting gLayoutSetting;
        private LocaleLang gLocaleLang;
        private PictureChoose gPictureChoose;
        private PayType gPaytype;
        private Printtemplate gPrinttemplate;
        private BuffetSetting gBuffetSetting;
        /// <summary>
        /// Node names are strings, so this is compared as "7" against TreeNode.Name.
        /// </summary>
        private const int TYPE_BUFFET = 7;
        /// <summary>
        /// InitializeComponent must run first because initItem and initData change the controls it
        /// creates.
        /// </summary>
        public PadSetting()
        {
            InitializeComponent();
            initItem();
            initData();
        }

        /// <summary>
        /// Replaces the designer's positions, sizes and button text with image-based buttons sized
        /// to their resource images. The form gets the background image's size, with 30 added to
        /// its height.
        /// </summary>
        void initItem()
        {
            this.Icon = Properties.Resources.pad;
            this.BackgroundImage = Properties.Resources.common_bkg;
            this.Width = Properties.Resources.common_bkg.Width;
            this.Height = Properties.Resources.common_bkg.Height+30;
            treeView1.ForeColor = Color.FromArgb(255,255,255);
            treeView1.BackColor = Color.FromArgb(10, 34, 60);
            button_save.Left = 870;
            button_save.Top = 45;
            button_save.Width = Properties.Resources.save.Width;
            button_save.Height = Properties.Resources.save.Height;
            button_save.BackgroundImage = Properties.Resources.save;
            button_save.MouseLeave += common.common_save_MouseLeave;
            button_save.MouseEnter += common.common_save_MouseEnter;
            button_save.Text = "";
            button_close.Left = 930;
            button_close.Top = 45;
            button_close.Width = Properties.Resources.common_close.Width;
            button_close.Height = Properties.Resources.common_close.Height;
            button_close.BackgroundImage = Properties.Resources.common_close;
            button_close.MouseLeave += common.common_close_MouseLeave;
            button_close.MouseEnter += common.common_close_MouseEnter;
            button_close.Text = "";
            // Affects only TreeNode.FullPath strings, e.g. "parent  ->  child".
            treeView1.PathSeparator = "  ->  ";
            this.CenterToScreen();
            treeView1.Left = 16;
            treeView1.Top = 189;
            treeView1.Width = 240;
            treeView1.Height = 455;
            this.Text = Properties.Resources.im_macros;
            // Chain-store mode appends "HQ" to the window title.
            if (DbHelper.b_chainStore)
            {
                this.Text = this.Text + "HQ";
            }
            treeView1.HideSelection = false;//使得pad设置的树上高亮显示
        }

        /// <summary>
        /// Builds two levels: group nodes at Level 0 and page nodes at Level 1. The group's Name is
        /// later passed to ChangeSelect as parent_type. The inventory group is added only outside
        /// chain-store mode, and the card reader group is always added. Each group gets one child
        /// named "0", which opens the language page.
        /// </summary>
        void initData()
        {
            treeView1.Nodes.Clear();
            TreeNode tNode = new TreeNode();

            if (!DbHelper.b_chainStore)
            {
                TreeNode inNode = new TreeNode();
                inNode.Name = "inventory_settings";
                inNode.Text = Properties.Resources.common_setings_text;
                treeView1.Nodes.Add(inNode);
                tNode = new TreeNode();
                tNode.Name = "0";
                // A null resource string falls back to an empty label.
                tNode.Text = Properties.Resources.lang_settings_text??"";
                // A clone is added, so tNode can be reused without one node instance being placed
                // under two parents.
                inNode.Nodes.Add((TreeNode)tNode.Clone());

                inNode.Expand();
            }

            TreeNode ctNode = new TreeNode();
            ctNode.Name = "cardreader_settings";
            ctNode.Text = Properties.Resources.cardreader_setings_text;
            treeView1.Nodes.Add(ctNode);
            tNode = new TreeNode();
            tNode.Name = "0";
            tNode.Text = Properties.Resources.lang_settings_text ?? "";
            ctNode.Nodes.Add((TreeNode)tNode.Clone());

            ctNode.Expand();
        }

        /// <summary>
        /// DbHelper.UpdateZipRes runs after saveToTable whatever it returns.
        /// </summary>
        private void button_save_Click(object sender, EventArgs e)
        {
            saveToTable();
            DbHelper.UpdateZipRes(null);
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Returns 1 when no page is open or the name matches no branch, and otherwise returns the
        /// page's own save result. treeView1_AfterSelect treats -1 as a failed save.
        /// </summary>
        private int saveToTable()
        {
            if (curNode == null)
            {
                return 1;
            }
            string name = curNode.Name;
            int result = 1;
            if (name == "1")
            {
                result = gBasicSetting.saveToDb();
            }
            else if (name == "2")
            {                
                result = gBgSetting.SavePic();                
            }
            else if (name == "3")
            {
                result = gServiceSetting.SaveToDb();
            }
            else if (name == "4")
            {
                result = gLayoutSetting.SaveToDb();                
            }
            else if (name == "5")
            {
                result = gPaytype.SaveToDb();
            }
            else if (name == "6")
            {
                result = gPrinttemplate.SaveToDb();
            }
            else if (name == "0")
            {
                result = gLocaleLang.SaveToDb();
            }
            else if (name == TYPE_BUFFET.ToString())
            {
                gBuffetSetting.SaveToDb();
            }

            return result;
        }

        /// <summary>
        /// Clears the panel and adds a newly built page. seatType is 1 for an "eat_in" parent and 2
        /// for any other parent, e.g. "cardreader_settings" gives 2. The language page (type 0)
        /// ignores seatType and takes 1 for the card reader group and 0 otherwise.
        /// </summary>
        private void ChangeSelect(int type, string parent_type)
        {
            this.panel1.Controls.Clear();

            int seatType = 0;

            if (parent_type == "eat_in")
            {
                seatType = 1;
            }
            else
            {
                seatType = 2;
            }

            if (type == 1)
            {
                gBasicSetting = new BasicSetting(seatType);
                this.panel1.Controls.Add(gBasicSetting);
            }
            else if (type == 2)
            {
                gBgSetting = new PagePic(seatType);
                this.panel1.Controls.Add(gBgSetting);
            }
            else if (type == 3)
            {
                gServiceSetting = new ServiceSetting();
                this.panel1.Controls.Add(gServiceSetting);
            }
            else if (type == 4)
            {
                gLayoutSetting = new LayoutSetting(seatType);
                this.panel1.Controls.Add(gLayoutSetting);
            }
            else if (type == 5)
            {
                gPaytype = new PayType();
                this.panel1.Controls.Add(gPaytype);
            }
            else if (type == 6)
            {
                gPrinttemplate = new Printtemplate();
                this.panel1.Controls.Add(gPrinttemplate);
            }
            else if (type == 0)
            {
                if (parent_type == "cardreader_settings")
                {
                    gLocaleLang = new LocaleLang(1);
                }
                else
                {
                    gLocaleLang = new LocaleLang(0);
                }
                
                this.panel1.Controls.Add(gLocaleLang);
            }
            else if (type == TYPE_BUFFET)
            {
                gBuffetSetting = new BuffetSetting();
                this.panel1.Controls.Add(gBuffetSetting);
            }
        }

        /// <summary>
        /// Level-0 group nodes never open a page.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Level < 1)
            {
                return;
            }

            if (curNode != null)
            {
                // Moving to a different node saves the open page first. On -1 the selection goes
                // back to curNode. That reselection raises this handler again, and since it
                // matches curNode it returns at the identity check below without another save.
                if ((e.Node.Name != curNode.Name || e.Node.Level != curNode.Level || e.Node.Parent != curNode.Parent) &&
                    saveToTable()==-1)
                {
                    treeView1.SelectedNode = curNode;
                    return;
                }
                // Reselecting the open node keeps the current page and its unsaved edits instead
                // of rebuilding it.
                if (e.Node.Name == curNode.Name && e.Node.Level == curNode.Level && e.Node.Parent == curNode.Parent)
                {
                    return;
                }
            }

            // From here on the node's Level is at least 1, so Parent is not null.
            curNode = e.Node;
            string type = e.Node.Name;
            string type_parent = e.Node.Parent.Name;

            // Names from "0" to "7" map to the same integer page type. Any other name updates
            // curNode but leaves the panel unchanged.
            if (type == "1")
            {
                ChangeSelect(1, type_parent);
            }
            else if (type == "2")
            {
                ChangeSelect(2, type_parent);
            }
            else if (type == "3")
            {
                ChangeSelect(3, type_parent);
            }
            else if (type == "4")
            {
                ChangeSelect(4, type_parent);
            }
            else if (type == "5")
            {
                ChangeSelect(5, type_parent);
            }
            else if (type == "6")
            {
                ChangeSelect(6, type_parent);
            }
            else if (type == "0")
            {
                ChangeSelect(0, type_parent);
            }
            else if (type == TYPE_BUFFET.ToString())
            {
                ChangeSelect(TYPE_BUFFET, type_parent);
            }
        }
    }
}
