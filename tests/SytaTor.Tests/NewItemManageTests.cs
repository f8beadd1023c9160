/*
 * Drives the menu page designer NewItemManage through its buttons, its tree and its private
 * handlers, then checks the menu file with MenuDb queries and checks the picture folder. The
 * constructor builds a fresh menu file holding group 2 with pages 201 and 202 and three dishes
 * 301–303, all with slu_id 0, and then opens the form, which Dispose closes. Reopen saves,
 * disposes the form and opens a new one, so any assertion after it reads what was written, not
 * what the old form still held. Clicks that raise dialogs go through Dialogs.Run, and Choose, Pick
 * and Rename supply the answers given to ChooseItem, the file dialog and EditItem.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PadManager;
using SytaTor;
using SytaTor.Properties;
using Xunit;
using OneItem = SytaTor.OneItem;

/// <summary>The menu page designer NewItemManage, as the start opens it, with its page layouts.</summary>
public class NewItemManageTests : System.IDisposable
{
    /// <summary>
    /// Reopen replaces this form, which is why Tree and Panel look their controls up again on every
    /// use instead of keeping them.
    /// </summary>
    NewItemManage form;

    public NewItemManageTests()
    {
        MenuDb.Fresh();
        foreach (string f in Directory.GetFiles("file/image", "_*.jpg")) File.Delete(f);
        // Dish 302 has three units (份, 大份, 小份), and the sixteen-row list gives each unit its own
        // row. slu_id 0 is the value a dish gets back when it is cleared from a page or its page
        // is deleted, as the tests below check, so all three dishes start on no page.
        MenuDb.Exec("insert into item_main_group values(2,'热菜');" +
            "insert into menu_pages(page_id,page_style,group_id) values(201,0,2),(202,0,2);" +
            "insert into menu_item(menu_item_id,menu_item_name,slu_id,unit_1,unit_2,unit_3,picture,description,show_type) values" +
            "(301,'鱼香肉丝',0,'份','','','','',1),(302,'宫保鸡丁',0,'份','大份','小份','','',2),(303,'米饭',0,'碗','','','','',0)");
        // The form is opened only after the rows are inserted, so its tree is built from them.
        form = Open();
    }

    public void Dispose() { form.Dispose(); }

    static NewItemManage Open()
    {
        NewItemManage f = new NewItemManage();
        // Show raises Load, so the form's setup has run before any test touches its controls.
        f.Show();
        return f;
    }

    /// <summary>
    /// Both properties search the current form on every access, so after Reopen they still find the
    /// live controls.
    /// </summary>
    TreeView Tree { get { return Ui.Get<TreeView>(form, "treeView1"); } }
    Panel Panel { get { return Ui.Get<Panel>(form, "panel1"); } }

    /// <summary>
    /// Nodes are keyed by id: "2" is a group and "201" is one of its pages, while "-1" holds the
    /// fixed entries (cover, background, ranking, recommended). Setting SelectedNode is what makes
    /// the form swap the editor shown in panel1.
    /// </summary>
    TreeNode Select(string group, string page = null)
    {
        TreeNode node = Tree.Nodes[group];
        if (page != null) node = node.Nodes[page];
        Tree.SelectedNode = node;
        return node;
    }

    /// <summary>Saves with the save button, closes the form and opens it again.</summary>
    void Reopen()
    {
        // The save comes first. The new form then reads back what the save wrote, so nothing left
        // in the disposed form's controls can pass the check.
        Ui.Get<Button>(form, "button_save").PerformClick();
        form.Dispose();
        form = Open();
    }

    /// <summary>Answers ChooseItem: picks the dish (or, in a multi-choice list, ticks the dishes) and presses OK.</summary>
    static System.Action<Form> Choose(params string[] ids)
    {
        // Each id is both selected and ticked, so the same answer works whether the chooser picks
        // one dish or takes a checked list. For an id the list does not hold, Nodes[id] is null
        // and setting Checked throws, which fails the test.
        return dlg =>
        {
            TreeView list = Ui.Get<TreeView>(dlg, "treeView1");
            foreach (string id in ids)
            {
                list.SelectedNode = list.Nodes[id];
                list.Nodes[id].Checked = true;
            }
            Ui.Get<Button>(dlg, "button_ok").PerformClick();
        };
    }

    /// <summary>
    /// Answers the file dialog with Pictures.Pick once it has drawn the thumbnails of the pictures in its folder: Mono's
    /// thumbnail thread waits for the UI while holding a lock that the Open button takes too.
    /// </summary>
    static System.Action<Form> Pick(string path)
    {
        // If the returned action is called again, including re-entrantly while DoEvents pumps
        // messages below, busy makes it return at once, so Pick runs a single time.
        bool busy = false;
        return dlg =>
        {
            if (busy) return;
            busy = true;
            // This pumps events for about 400 ms (20 rounds of 20 ms) so the thumbnails can finish
            // drawing before the Open button is used.
            for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            Pictures.Pick(dlg, path);
        };
    }

    /// <summary>Answers EditItem: renames the dish and saves.</summary>
    static System.Action<Form> Rename(string name)
    {
        return dlg =>
        {
            Ui.Get<TextBox>(dlg, "textBox_name").Text = name;
            Ui.Get<Button>(dlg, "button_save").PerformClick();
        };
    }

    /// <summary>
    /// The buttons of OneItem and the page layouts are reached as private fields through Ui.Field.
    /// Any dialog the click raises gets OK, or the given action when one is passed.
    /// </summary>
    static void Click(object owner, string button, System.Action<Form> dialog = null)
    {
        Button b = Ui.Field<Button>(owner, button);
        Dialogs.Run(() => b.PerformClick(), DialogResult.OK, dialog);
    }

    [Fact]
    public void GroupsAndPages_AddedRenamedMovedDeleted()
    {
        // The new group takes id 3, one past the highest group id present (2), and the default
        // name from resources.
        Ui.Get<Button>(form, "button_addgroup").PerformClick();
        TreeNode group = Tree.SelectedNode;
        Assert.Equal("3-" + Resources.str_insert_class, group.Text);

        // Renumber and rename by editing the label, then rename through the name box.
        Assert.Empty(Dialogs.Run(() => Ui.EditLabel(group, "5-凉菜")));
        Assert.Equal("凉菜", MenuDb.Str("select main_group_name from item_main_group where main_group_id=5"));
        Ui.Get<TextBox>(form, "textBox_name").Text = "冷盘";
        Ui.Get<Button>(form, "button_save").PerformClick();
        Assert.Equal("冷盘", MenuDb.Str("select main_group_name from item_main_group where main_group_id=5"));

        Ui.Get<Button>(form, "button_addpage").PerformClick();
        // Page ids are the group id times 100 plus the page's number in the group, so the first
        // page of group 5 is 501, and page_style starts at 0.
        Assert.Equal("501-" + Resources.str_page + "  (1" + Resources.str_page_item + ")", Tree.SelectedNode.Text);
        Assert.Equal("5|0", MenuDb.Str("select group_id||'|'||page_style from menu_pages where page_id=501"));

        // Move the page (with its dish and its picture-page file) to group 2: it takes the next id there.
        MenuDb.Exec("update menu_item set slu_id=501 where menu_item_id=303");
        File.WriteAllText("file/image/_PAGE501.jpg", "x");
        // The Opening handler fills the move submenu; its items are keyed by group id, as
        // DropDownItems["2"] shows.
        Ui.Call(form, "contextMenuOfTv_Opening", new System.ComponentModel.CancelEventArgs());
        ToolStripMenuItem move = Ui.Field<ToolStripMenuItem>(form, "ToolStripMenuItem_move");
        move.DropDownItems["2"].PerformClick();
        // Group 2 already has 201 and 202, so the moved page becomes 203. The query matches a
        // single row, which proves that no page above 500 is left.
        Assert.Equal("2|203", MenuDb.Str("select group_id||'|'||page_id from menu_pages where page_id>500 or page_id=203"));
        Assert.Equal("203", MenuDb.Str("select slu_id from menu_item where menu_item_id=303"));
        Assert.True(File.Exists("file/image/_PAGE203.jpg") && !File.Exists("file/image/_PAGE501.jpg"));
        Assert.Equal(new[] { "201", "202", "203" }, Tree.Nodes["2"].Nodes.Cast<TreeNode>().Select(n => n.Name));

        // A group that still has pages is not deleted; an empty one, and a page, are.
        Select("2");
        // Group 2 still holds pages, so after the confirmation (answered Yes) a second message
        // refuses the delete.
        Assert.Equal(new[] { Resources.str_sure_del, Resources.str_del_note_error },
            Dialogs.Run(() => Ui.Call(form, "miDeleteNode_Click"), DialogResult.Yes));
        Select("2", "203");
        Dialogs.Run(() => Ui.Call(form, "miDeleteNode_Click"), DialogResult.Yes);
        // Deleting page 203 removes its row, puts dish 303 back to slu_id 0 and deletes
        // _PAGE203.jpg.
        Assert.Equal("0|0", MenuDb.Str("select (select count(*) from menu_pages where page_id=203)||'|'||slu_id from menu_item where menu_item_id=303"));
        Assert.False(File.Exists("file/image/_PAGE203.jpg"));
        Select("5");
        // Group 5 has no pages left after the move, so button_del deletes it from the file and
        // from the tree.
        Dialogs.Run(() => Ui.Get<Button>(form, "button_del").PerformClick(), DialogResult.Yes);
        Assert.Equal("0", MenuDb.Str("select count(*) from item_main_group where main_group_id=5"));
        Assert.Null(Tree.Nodes["5"]);
    }

    /// <summary>The layouts of 2, 4 and 9 dishes: one OneItem a slot, kept in slot order.</summary>
    [Theory]
    [InlineData(1, typeof(Page2))]
    [InlineData(4, typeof(Page4))]
    [InlineData(3, typeof(Page9))]
    public void SlotLayout_DishesKeptInTheirSlots_RemovedAndEdited(int style, System.Type layout)
    {
        // The style values under test are 1, 4 and 3, and they give Page2, Page4 and Page9.
        // Panel.Controls[0] is the layout control, and its OneItem children are its slots in
        // order.
        Select("2", "201");
        Ui.Get<ComboBox>(form, "comboBox_pagestyle").SelectedValue = style;
        OneItem[] slots = Panel.Controls[0].Controls.OfType<OneItem>().ToArray();
        Assert.IsType(layout, Panel.Controls[0]);
        Click(slots[0], "button_choose", Choose("302"));
        Click(slots[1], "button_choose", Choose("301"));
        Reopen();

        Select("2", "201");
        Assert.Equal(style.ToString(), MenuDb.Str("select page_style from menu_pages where page_id=201"));
        slots = Panel.Controls[0].Controls.OfType<OneItem>().ToArray();
        Assert.Equal(new[] { "宫保鸡丁", "鱼香肉丝" }, slots.Take(2).Select(s => Ui.Field<Label>(s, "label_itemname").Text));

        // A dish already on a page is not offered again.
        string[] offered = null;
        // Dishes 301 and 302 now sit on page 201, so 303 is the one dish the chooser lists.
        Click(slots[1], "button_choose", dlg =>
        {
            offered = Ui.Get<TreeView>(dlg, "treeView1").Nodes.Cast<TreeNode>().Select(n => n.Name).ToArray();
            Ui.Get<Button>(dlg, "button_cancel").PerformClick();
        });
        Assert.Equal(new[] { "303" }, offered);

        // Clearing slot 1 sends 301 back to slu_id 0. Editing slot 0 renames 302 through EditItem,
        // and the slot's label shows the new name at once.
        Click(slots[1], "button_clear");
        Click(slots[0], "button_edit", Rename("宫保虾球"));
        Assert.Equal("宫保虾球", Ui.Field<Label>(slots[0], "label_itemname").Text);
        // The query runs after leaving page 201 for 202, so it sees the clear and the rename
        // together with whatever leaving the page writes.
        Select("2", "202");
        Assert.Equal("201|宫保虾球|0", MenuDb.Str("select (select slu_id||'|'||menu_item_name from menu_item where menu_item_id=302)" +
            "||'|'||(select slu_id from menu_item where menu_item_id=301)"));
    }

    [Fact]
    public void OneDishLayout_DishPictureAndDescriptionKept_ClearedAndEdited()
    {
        // Pictures.Make gives the path that Pick then answers the file dialog with. After
        // reopening, a 40-pixel-wide image in pictureBox2 shows that the picked picture was stored
        // and loaded again.
        string pic = Pictures.Make("yuxiang.png");
        Select("2", "201");
        Page1 page = (Page1)Panel.Controls[0];
        Click(page, "button1", Choose("301"));
        // Clicking the picture box raises one dialog, the file dialog reported as "Open", and Pick
        // answers it.
        Assert.Equal(new[] { "Open" }, Dialogs.Run(() => Ui.Call(page, "pictureBox2_Click"), DialogResult.OK, Pick(pic)));
        // The backslash and the non-ASCII text check that the description is saved and read back
        // exactly as typed.
        Ui.Field<TextBox>(page, "textBox_des").Text = @"酸甜 C:\x";
        Reopen();

        Select("2", "201");
        page = (Page1)Panel.Controls[0];
        Assert.Equal("鱼香肉丝", Ui.Field<Label>(page, "label_itemname").Text);
        Assert.Equal(@"酸甜 C:\x", Ui.Field<TextBox>(page, "textBox_des").Text);
        Assert.Equal(40, Ui.Field<PictureBox>(page, "pictureBox2").Image.Width);

        // button3 edits the dish (here renaming it) and button2 clears it from the page, which
        // leaves 301 renamed with slu_id 0.
        Click(page, "button3", Rename("鱼香茄子"));
        Assert.Equal("鱼香茄子", Ui.Field<Label>(page, "label_itemname").Text);
        Click(page, "button2");
        Select("2", "202");
        Assert.Equal("0|鱼香茄子", MenuDb.Str("select slu_id||'|'||menu_item_name from menu_item where menu_item_id=301"));
    }

    [Fact]
    public void SixteenRowList_DishWithUnitsTakesARowEach_RemovedAndEdited()
    {
        Select("2", "201");
        // Style 7 gives the sixteen-row list, Page16.
        Ui.Get<ComboBox>(form, "comboBox_pagestyle").SelectedValue = 7;
        Page16 page = (Page16)Panel.Controls[0];
        Click(page, "button_add", Choose("302"));
        Click(page, "button_add", Choose("301"));
        Reopen();

        Select("2", "201");
        page = (Page16)Panel.Controls[0];
        Item16[] rows = page.Controls.OfType<Item16>().Where(r => r.Visible).ToArray();
        // The first row of a dish carries its name, and each further unit gets a row with an empty
        // name. So 302 takes three rows (" 大份" and " 小份" are name "" plus unit), and 301 takes the
        // fourth.
        Assert.Equal(new[] { "宫保鸡丁 份", " 大份", " 小份", "鱼香肉丝 份" },
            rows.Select(r => Ui.Field<Label>(r, "label_name").Text + " " + Ui.Field<Label>(r, "label_unit").Text));
        // Priority falls with the row, unit rows included: 20 for the first dish, 17 for the one after its three rows.
        Assert.Equal("20|17", MenuDb.Str("select (select slu_priority from menu_item where menu_item_id=302)||'|'||" +
            "(select slu_priority from menu_item where menu_item_id=301)"));

        // Removing row 0 takes 302 away with its unit rows, so 301 moves up to row 0, and that is
        // the dish the edit then renames.
        Click(rows[0], "button_del");
        Click(rows[0], "button_edit", Rename("鱼香茄子"));
        Assert.Equal("鱼香茄子", Ui.Field<Label>(rows[0], "label_name").Text);
        Assert.Equal(1, page.Controls.OfType<Item16>().Count(r => r.Visible));
        Select("2", "202");
        Assert.Equal("301", MenuDb.Str("select group_concat(menu_item_id) from menu_item where slu_id=201"));
    }

    [Fact]
    public void Pictures_CoverBackgroundAndPicturePage_ShownAfterReopening()
    {
        string cover = Pictures.Make("cover.png"), bg = Pictures.Make("bg.png"), page = Pictures.Make("page.png");
        // "-1/1" is the cover and "-1/2" the background, and both are shown by the same PagePic
        // control. Style 8 on page 201 shows that same instance, which Assert.Same checks.
        Select("-1", "1");
        PagePic pic = (PagePic)Panel.Controls[0];
        Dialogs.Run(() => Ui.Call(pic, "button1_Click"), DialogResult.OK, Pick(cover));
        Select("-1", "2");
        Dialogs.Run(() => Ui.Call(pic, "pictureBox2_Click"), DialogResult.OK, Pick(bg));
        Select("2", "201");
        Ui.Get<ComboBox>(form, "comboBox_pagestyle").SelectedValue = 8;
        Assert.Same(pic, Panel.Controls[0]);
        Dialogs.Run(() => Ui.Call(pic, "button1_Click"), DialogResult.OK, Pick(page));
        Reopen();

        // Each is shown from its file again, and showing it and leaving it again keeps the file.
        for (int i = 0; i < 2; i++)
        {
            Select("-1", "1");
            pic = (PagePic)Panel.Controls[0];
            Assert.Equal(40, Ui.Field<PictureBox>(pic, "pictureBox1").Image.Width);
            Select("-1", "2");
            Assert.Equal(40, Ui.Field<PictureBox>(pic, "pictureBox2").Image.Width);
            Select("2", "201");
            Assert.Equal("8", MenuDb.Str("select page_style from menu_pages where page_id=201"));
            Assert.Equal(40, Ui.Field<PictureBox>(pic, "pictureBox1").Image.Width);
            // For a picture page, pictureBox2 (the background) is hidden.
            Assert.False(Ui.Field<PictureBox>(pic, "pictureBox2").Visible);
            Select("2", "202");
        }
        // All three files (_COVER, _MENUBG and _PAGE201) are still there and not empty after the
        // two rounds of showing and leaving them.
        Assert.True(new[] { "_COVER.jpg", "_MENUBG.jpg", "_PAGE201.jpg" }.All(f => new FileInfo("file/image/" + f).Length > 0));
    }

    [Fact]
    public void RankingAndRecommended_ShowTheFeaturedList_OrderKeptWhenOnlyViewed()
    {
        // With priorities 5 and 9, both featured lists ("-1/3" and "-1/4") show 302 (9) before 301
        // (5). Clicking a row and moving on must not rewrite the priorities, and that is checked
        // after leaving for group 2.
        MenuDb.Exec("update menu_item set slu_priority=5 where menu_item_id=301; update menu_item set slu_priority=9 where menu_item_id=302");
        foreach (string node in new[] { "3", "4", "3" })
        {
            Select("-1", node);
            DataGridView grid = Ui.Get<DataGridView>(Panel.Controls[0], "dgv");
            Assert.Equal(new[] { "302", "301" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()));
            Ui.ClickRow(grid, 0);
        }
        Select("2");
        Assert.Equal("5|9", MenuDb.Str("select group_concat(slu_priority,'|') from menu_item where menu_item_id in (301,302)"));
    }
}
