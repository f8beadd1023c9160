/*
 * Tests of the menu editor itemManage run on a seeded group, page and dishes in a tree of groups,
 * pages and dishes. Nodes are keyed by id and found by path. Tests select nodes, call handlers by
 * name, answer boxes through Dialogs.Run, and compare the tree with the menu tables.
 */
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Linq;
using System.Windows.Forms;
using SytaTor;
using SytaTor.Properties;
using Xunit;

/// <summary>The menu editor itemManage (groups, pages, dishes), as the start opens it.</summary>
public class ItemManageTests : System.IDisposable
{
    readonly itemManage form;

    public ItemManageTests()
    {
        MenuDb.Fresh();
        MenuDb.Exec("insert into item_main_group values(2,'热菜')");
        MenuDb.Exec("insert into menu_pages(page_id,page_style,group_id,remarks) values(201,4,2,'午市')");
        // Dish 303 has slu_id 0, so it belongs to no seeded page.
        MenuDb.Exec("insert into menu_item(menu_item_id,menu_item_name,nlu,slu_id,price_1,unit_1) values" +
            "(301,'宫保鸡丁','GBJD',201,28,'份'),(302,'鱼香肉丝','YXRS',201,26,'份'),(303,'米饭','MF',0,2,'碗')");
        form = new itemManage();
        form.Show();
    }

    public void Dispose() { form.Dispose(); }

    TreeView Tree { get { return Ui.Get<TreeView>(form, "treeView1"); } }

    /// <summary>
    /// path lists node keys (ids) separated by '/'. A missing key gives null, and the next step
    /// then throws.
    /// </summary>
    TreeNode Node(string path)
    {
        TreeNodeCollection nodes = Tree.Nodes;
        TreeNode n = null;
        foreach (string name in path.Split('/'))
        {
            n = nodes[name];
            nodes = n.Nodes;
        }
        return n;
    }

    [Fact]
    public void Browse_AddGroupPageDish_EditDishInPlace()
    {
        Assert.Equal(new[] { "1-菜单", "2-热菜" }, Tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
        // Page 0 under group 1 holds the dishes with slu_id 0, labelled with str_noconfig.
        Assert.Equal("0-" + Resources.str_noconfig, Node("1/0").Text);
        Assert.Equal(new[] { "301-宫保鸡丁", "302-鱼香肉丝" }, Node("2/201").Nodes.Cast<TreeNode>().Select(n => n.Text));

        Tree.SelectedNode = Node("2/201");
        Assert.Equal(4, Ui.Get<ComboBox>(form, "comboBox_pagestyle").SelectedValue);
        Assert.Equal("午市", Ui.Get<TextBox>(form, "textBox_remark").Text);
        Tree.SelectedNode = Node("2/201/301");
        Assert.Equal("28", Ui.Get<TextBox>(form, "textBox_price1").Text);
        // Selecting other nodes does not write the page back; page_style is still 4.
        Assert.Equal("4", MenuDb.Str("select page_style from menu_pages where page_id=201"));

        Assert.Empty(Dialogs.Run(() => Ui.Call(form, "miNewMainMenu_Click")));
        Assert.Equal("3-" + Resources.str_insert_class, Tree.SelectedNode.Text);
        Assert.Empty(Dialogs.Run(() => Ui.Call(form, "miNewNode_Click")));
        Assert.Equal("4-" + Resources.str_page, Node("3/4").Text);
        // The new page is written at once with its group, id 3.
        Assert.Equal("3", MenuDb.Str("select group_id from menu_pages where page_id=4"));
        Tree.SelectedNode = Node("3/4");
        Assert.Empty(Dialogs.Run(() => Ui.Call(form, "miNewNode_Click")));
        TreeNode dish = Tree.SelectedNode;
        Assert.Same(Node("3/4/5"), dish);

        Ui.Get<TextBox>(form, "textBox_name").Text = "酸辣汤";
        Ui.Get<TextBox>(form, "textBox_price1").Text = "12";
        Ui.Get<TextBox>(form, "textBox_unit1").Text = "碗";
        Assert.Empty(Dialogs.Run(() => Ui.Get<Button>(form, "button_save").PerformClick()));
        // Saving derives the mnemonic SLT from the name and stores the dish under page 4 through
        // slu_id.
        Assert.Equal("酸辣汤|SLT|12.0|碗|4", MenuDb.Str("select menu_item_name||'|'||nlu||'|'||price_1||'|'||unit_1||'|'||slu_id from menu_item where menu_item_id=5"));
        Assert.Equal("5-酸辣汤", dish.Text);
    }

    [Fact]
    public void Find_ThenMoveDishToAnotherPage()
    {
        Tree.SelectedNode = Node("2");
        Ui.Get<TextBox>(form, "textBox_query").Text = "宫保";
        Ui.Get<Button>(form, "button_query").PerformClick();
        // The query run from a group node selects the matching dish node.
        Assert.Same(Node("2/201/301"), Tree.SelectedNode);

        ToolStripMenuItem move = Ui.Field<ToolStripMenuItem>(form, "ToolStripMenuItem_move");
        Assert.Empty(Dialogs.Run(() =>
        {
            // The opening handler builds the move submenu of groups and pages keyed by id; "1"
            // then "0" moves the dish to page 0.
            Ui.Call(form, "contextMenuOfTv_Opening", new CancelEventArgs());
            ((ToolStripMenuItem)move.DropDownItems["1"]).DropDownItems["0"].PerformClick();
        }));
        Assert.Equal("0", MenuDb.Str("select slu_id from menu_item where menu_item_id=301"));
        Assert.NotNull(Node("1/0/301"));
        Assert.Equal(new[] { "302-鱼香肉丝" }, Node("2/201").Nodes.Cast<TreeNode>().Select(n => n.Text));

        // The next right-click, on empty space, opens the menu without a dish to move.
        Ui.Call(form, "contextMenuOfTv_Opening", new CancelEventArgs());
        // With no dish under the pointer, the move item is hidden.
        Assert.False(move.Visible);

        // A file dragged over a dish is refused.
        Point over = Tree.PointToScreen(Node("2/201/302").Bounds.Location + new Size(5, 5));
        DragEventArgs drag = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { "a.png" }), 0, over.X, over.Y, DragDropEffects.All, DragDropEffects.Move);
        // The handler is looked up on the tree's own type.
        Tree.GetType().GetMethod("treeView1_DragOver", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Tree, new object[] { Tree, drag });
        Assert.Equal(DragDropEffects.None, drag.Effect);
    }

    [Fact]
    public void Delete_DishThenEmptyPageThenEmptyGroup_PageWithDishesRefused()
    {
        Tree.SelectedNode = Node("2/201");
        // A page that still holds dishes is confirmed first, then refused with str_del_note_error,
        // and it stays in the table.
        Assert.Equal(new[] { Resources.str_sure_del, Resources.str_del_note_error },
            Dialogs.Run(() => Ui.Call(form, "miDeleteNode_Click"), DialogResult.Yes));
        Assert.Equal("1", MenuDb.Str("select count(*) from menu_pages where page_id=201"));

        // The dish shown after a delete is the current one: its edits are saved and its label can be edited.
        Tree.SelectedNode = Node("2/201/301");
        Dialogs.Run(() => Ui.Call(form, "miDeleteNode_Click"), DialogResult.Yes);
        // After 301 is deleted, 302 becomes the shown dish.
        Assert.Equal("302", Ui.Get<TextBox>(form, "textBox_id").Text);
        Ui.Get<TextBox>(form, "textBox_name").Text = "回锅肉";
        Assert.Empty(Dialogs.Run(() => Ui.Get<Button>(form, "button_save").PerformClick()));
        Assert.Equal("回锅肉", MenuDb.Str("select menu_item_name from menu_item where menu_item_id=302"));
        Assert.Empty(Dialogs.Run(() => Ui.EditLabel(Tree.SelectedNode, "302-回锅肉片")));
        Assert.Equal("回锅肉片", MenuDb.Str("select menu_item_name from menu_item where menu_item_id=302"));

        // Deleted from the bottom up, so each page and group is empty when its turn comes.
        foreach (string path in new[] { "2/201/302", "2/201", "2" })
        {
            Tree.SelectedNode = Node(path);
            Assert.Equal(new[] { Resources.str_sure_del }, Dialogs.Run(() => Ui.Call(form, "miDeleteNode_Click"), DialogResult.Yes));
        }
        // What remains is dish 303, one page and one group.
        Assert.Equal("1|1|1", MenuDb.Str("select (select count(*) from menu_item)||'|'||(select count(*) from menu_pages)||'|'||" +
            "(select count(*) from item_main_group)"));
        Assert.Equal(new[] { "1-菜单" }, Tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
    }
}
