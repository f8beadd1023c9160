/*
 * Drives PadManager.ItemManage, the menu manager, whose tree holds groups and their
 * sub-categories, and checks the menu file, the picture folder and the package file/res.zip. The
 * constructor builds a fresh file with groups 2 and 3, sub-categories 10 and 11 under group 2, and
 * four dishes, and it writes a picture for dish 101. Each test opens its own form in a using
 * block, so the form is disposed before the file checks that follow the block. Tree nodes are
 * keyed by id and addressed here as slash paths such as "2/10", and dialogs are answered through
 * Dialogs.Run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using PadManager;
using Xunit;
using R = PadManager.Properties.Resources;

/// <summary>The menu manager PadManager.ItemManage, as the start opens it (also with no argument).</summary>
public class PadItemManageTests
{
    public PadItemManageTests()
    {
        MenuDb.Fresh();
        // Dish 104 has item_type 1 while the other three have 0, and the featured-dish chooser
        // must leave it out.
        MenuDb.Exec("insert into item_main_group values(2,'热菜'),(3,'饮料');" +
            "insert into menu_item_slu values(10,2,'川菜'),(11,2,'粤菜');" +
            "insert into menu_item(menu_item_id,menu_item_name,slu,item_type,price_1,picture) values" +
            "(101,'宫保鸡丁',10,0,28,'gbjd.png'),(102,'麻婆豆腐',10,0,18,''),(103,'白切鸡',11,0,48,''),(104,'辣椒',11,1,1,'')");
        // The 32×18 picture is saved under the name in dish 101's picture column, so its card can
        // load it and the package can include it.
        using (Bitmap b = new Bitmap(32, 18)) b.Save("file/image/gbjd.png", System.Drawing.Imaging.ImageFormat.Png);
    }

    static ItemManage Open()
    {
        ItemManage f = new ItemManage();
        f.Show();
        return f;
    }

    /// <summary>
    /// Each part of the path is a node key under the previous node, so "2/10" is sub-category 10 of
    /// group 2. A missing key in the middle makes the next lookup throw, while a missing last key
    /// returns null.
    /// </summary>
    static TreeNode Node(ItemManage f, string path)
    {
        TreeNode n = null;
        foreach (string name in path.Split('/'))
            n = (n == null ? Ui.Get<TreeView>(f, "treeView1").Nodes : n.Nodes)[name];
        return n;
    }

    static TreeNode Select(ItemManage f, string path)
    {
        TreeNode n = Node(f, path);
        n.TreeView.SelectedNode = n;
        return n;
    }

    static List<OneItem> Cards(ItemManage f)
    {
        // The dish cards are the OneItem controls inside panel1 of the private item page
        // gItemPage.
        return Ui.Get<Panel>(Ui.Field<ItemPage>(f, "gItemPage"), "panel1").Controls.OfType<OneItem>().ToList();
    }

    [Fact]
    public void GroupsAndSubCategories_AddRenameRenumberMoveDelete()
    {
        using (ItemManage f = Open())
        {
            // The new group takes id 4, one past the highest group (3). Inside it the new
            // sub-category is numbered 2.
            Ui.Call(f, "miNewMainMenu_Click");
            Assert.Equal("4-" + R.str_insert_class, Select(f, "4").Text);
            Ui.Call(f, "miNewNode_Click");
            Assert.Equal("2-" + R.str_insert_slu, Node(f, "4/2").Text);

            // Three renumbers follow: sub-category 2→20, group 4→7 and sub-category 10→12. The
            // assertion shows that 20 follows its group to 7 and that dishes 101 and 102 follow 10
            // to 12.
            Ui.EditLabel(Node(f, "4/2"), "20-卤味");
            Select(f, "4");
            Ui.EditLabel(Node(f, "4"), "7-凉菜");
            Select(f, "2/10");
            Ui.EditLabel(Node(f, "2/10"), "12-川菜");
            Assert.Equal("7|凉菜;20|7|卤味;12|2|川菜;12",
                MenuDb.Str("select main_group_id||'|'||main_group_name from item_main_group where main_group_id=7") + ";" +
                MenuDb.Str("select slu_id||'|'||major_group||'|'||slu_name from menu_item_slu where slu_id=20") + ";" +
                MenuDb.Str("select slu_id||'|'||major_group||'|'||slu_name from menu_item_slu where slu_id=12") + ";" +
                MenuDb.Str("select group_concat(distinct slu) from menu_item where menu_item_id in (101,102)"));

            // The move submenu is filled by its Opening handler, with one item per group keyed by
            // id. Moving 20 to group 2 changes its major_group.
            Select(f, "7/20");
            Ui.Call(f, "contextMenuOfTv_Opening", new CancelEventArgs());
            Ui.Field<ToolStripMenuItem>(f, "ToolStripMenuItem_move").DropDownItems["2"].PerformClick();
            Assert.NotNull(Node(f, "2/20"));
            Assert.Equal("2", MenuDb.Str("select major_group from menu_item_slu where slu_id=20"));

            Select(f, "2");
            // Group 2 still has sub-categories, so the delete is refused after the confirmation.
            Assert.Equal(new[] { R.str_sure_del, R.str_del_note_error }, Dialogs.Run(() => Ui.Call(f, "miDeleteNode_Click"), DialogResult.Yes));
            Select(f, "2/12");
            // Deleting sub-category 12 also deletes its dishes 101 and 102, and group 7 is empty
            // once 20 has moved, so it can be deleted. Group 1 in the final check comes from the
            // schema.
            Dialogs.Run(() => Ui.Call(f, "miDeleteNode_Click"), DialogResult.Yes);
            Select(f, "7");
            Dialogs.Run(() => Ui.Call(f, "miDeleteNode_Click"), DialogResult.Yes);
            Assert.Equal("1,2,3;11,20;103,104", MenuDb.Str("select group_concat(main_group_id) from item_main_group") + ";" +
                MenuDb.Str("select group_concat(slu_id) from menu_item_slu") + ";" + MenuDb.Str("select group_concat(menu_item_id) from menu_item"));
        }
    }

    [Fact]
    public void TimeWindowAndCustomMenuFlags_SavedAndShownAgain()
    {
        using (ItemManage f = Open())
        {
            CheckBox limit = Ui.Get<CheckBox>(f, "checkBox1");
            DateTimePicker start = Ui.Get<DateTimePicker>(f, "dateTimePicker_start"), end = Ui.Get<DateTimePicker>(f, "dateTimePicker_end");
            CheckedListBox flags = Ui.Get<CheckedListBox>(f, "checkedListBox1");
            // The third custom-menu flag reads as the resource label followed by "3".
            Assert.Equal(R.label_item_type_checkbox + "3", flags.Items[2]);

            // The time window and flags are set on group 2 and on sub-category 11 and read back
            // after visiting group 3, so the form has to keep them per node and not per control.
            Select(f, "2");
            limit.Checked = true;
            start.Value = DateTime.Today.AddHours(11);
            end.Value = DateTime.Today.AddHours(14);
            flags.SetItemChecked(0, true);
            flags.SetItemChecked(2, true);
            Select(f, "2/11");
            limit.Checked = true;
            start.Value = DateTime.Today.AddHours(17);
            end.Value = DateTime.Today.AddHours(21.5);
            Select(f, "3");
            Assert.False(limit.Checked);
            Assert.False(flags.GetItemChecked(0));

            Select(f, "2");
            Assert.True(limit.Checked);
            Assert.Equal("11:00:00-14:00:00", start.Text + "-" + end.Text);
            Assert.Equal(new[] { true, false, true }, new[] { flags.GetItemChecked(0), flags.GetItemChecked(1), flags.GetItemChecked(2) });
            Select(f, "2/11");
            Assert.True(limit.Checked);
            Assert.Equal("17:00:00-21:30:00", start.Text + "-" + end.Text);
            // Unticking sub-category 11's limit removes its window. After the form closes,
            // menu_hide holds only group 2's row (level 0, key 2).
            limit.Checked = false;
            Select(f, "3");
        }
        Assert.Equal("0|2|11:00:00|14:00:00", MenuDb.Str("select group_concat(level||'|'||key_id||'|'||time_start||'|'||time_end) from menu_hide"));
        Assert.Equal("2|1|0|1", MenuDb.Str("select menu_id||'|'||menu_1||'|'||menu_2||'|'||menu_3 from extra_menu_type where menu_id=2"));

        // Renumbered, the group keeps them.
        using (ItemManage f = Open()) Ui.EditLabel(Select(f, "2"), "5-热菜");
        // Renaming group 2 to id 5 moves its time window and its flag row to key 5, and no row is
        // left for 2.
        Assert.Equal("0|5", MenuDb.Str("select group_concat(level||'|'||key_id) from menu_hide"));
        Assert.Equal("5|1|0|1", MenuDb.Str("select group_concat(menu_id||'|'||menu_1||'|'||menu_2||'|'||menu_3) from extra_menu_type where menu_id in (2,5)"));
    }

    [Fact]
    public void Dishes_ShownAsCards_EditedAddedAndDeletedFromThem()
    {
        using (ItemManage f = Open())
        {
            Select(f, "2/10");
            List<OneItem> cards = Cards(f);
            Assert.Equal(new[] { "101-宫保鸡丁", "102-麻婆豆腐" }, cards.Select(c => Ui.Get<Label>(c, "label_name").Text));
            // The cards are stacked 140 pixels apart.
            Assert.Equal(new[] { 0, 140 }, cards.Select(c => c.Top));
            // The card with a picture loads it from the file, and the card without one still gets
            // an image.
            Assert.EndsWith("gbjd.png", Ui.Get<PictureBox>(cards[0], "pictureBox1").ImageLocation);
            Assert.NotNull(Ui.Get<PictureBox>(cards[1], "pictureBox1").Image);

            Dialogs.Run(() => Ui.Get<Button>(cards[0], "button_edit").PerformClick(), DialogResult.OK, dlg =>
            {
                Ui.Get<TextBox>(dlg, "textBox_name").Text = "宫保虾球";
                Ui.Get<TextBox>(dlg, "textBox_price1").Text = "38";
                Ui.Get<Button>(dlg, "button_save").PerformClick();
            });
            Assert.Equal("101-宫保虾球", Ui.Get<Label>(Cards(f)[0], "label_name").Text);
            Assert.Contains("38", Ui.Get<Label>(Cards(f)[0], "label_price").Text);

            // Deleting card 1 (dish 102) brings up the confirmation and nothing else.
            Assert.Equal(new[] { R.str_sure_del }, Dialogs.Run(() => Ui.Get<Button>(Cards(f)[1], "button_del").PerformClick(), DialogResult.Yes));
            // button3_Click on the item page adds a dish, which takes id 1. The assertion below
            // reads its nlu ("HGR") in place of its price.
            Dialogs.Run(() => Ui.Call(Ui.Field<ItemPage>(f, "gItemPage"), "button3_Click"), DialogResult.OK, dlg =>
            {
                Ui.Get<TextBox>(dlg, "textBox_name").Text = "回锅肉";
                Ui.Get<Button>(dlg, "button_save").PerformClick();
            });
            Assert.Equal(new[] { "101-宫保虾球", "1-回锅肉" }, Cards(f).Select(c => Ui.Get<Label>(c, "label_name").Text));
        }
        Assert.Equal("101|宫保虾球|38.0;1|回锅肉|HGR", MenuDb.Str("select group_concat(menu_item_id||'|'||menu_item_name||'|'||(case when menu_item_id=1 then nlu else price_1 end),';') from menu_item where slu=10"));
    }

    [Fact]
    public void FeaturedDishes_AddedWithTypeRemovedAndDragOrderSaved()
    {
        using (ItemManage f = Open())
        {
            ItemOrder order = Ui.Field<ItemOrder>(f, "gPageItemOrder");
            DataGridView dgv = Ui.Get<DataGridView>(order, "dgv");
            // The flag starts true, so the assertion fails if the chooser never ran.
            bool condimentOffered = true;
            Dialogs.Run(() => Ui.Get<Button>(order, "button_choose").PerformClick(), DialogResult.OK, dlg =>
            {
                TreeView tv = Ui.Get<TreeView>(dlg, "treeView1");
                condimentOffered = tv.Nodes.ContainsKey("104");
                foreach (string id in new[] { "101", "102", "103" }) tv.Nodes[id].Checked = true;
                // radioButton3 sets the featured type, and its text shows in grid column 2 as
                // R.im_rb_3.
                Ui.Get<RadioButton>(dlg, "radioButton3").Checked = true;
                Ui.Get<Button>(dlg, "button_ok").PerformClick();
            });
            Assert.False(condimentOffered);
            Assert.Equal("101,102,103", string.Join(",", dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value)));
            Assert.Equal(R.im_rb_3, dgv.Rows[0].Cells[2].Value);

            // Drag row 0 (101) onto row 2, through the grid's own drag events.
            Rectangle target = dgv.RectangleToScreen(dgv.GetRowDisplayRectangle(2, false));
            // The drop point is 5 pixels inside row 2, in screen coordinates, and the data is row
            // 0 itself.
            DragEventArgs drag = new DragEventArgs(new DataObject(dgv.Rows[0]), 0, target.X + 5, target.Y + 5, DragDropEffects.Move, DragDropEffects.None);
            foreach (string ev in new[] { "OnDragEnter", "OnDragDrop" })
                typeof(Control).GetMethod(ev, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dgv, new object[] { drag });
            Assert.Equal(DragDropEffects.Move, drag.Effect);
            // Row 101, dropped on row 2, ends up at index 1, between 102 and 103.
            Assert.Equal("102,101,103", string.Join(",", dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value)));

            // Click the middle row (101) and remove it, save, then leave the list and come back.
            Ui.ClickRow(dgv, 1);
            Ui.Get<Button>(order, "button_del").PerformClick();
            Assert.Equal("102,103", string.Join(",", dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value)));
            Ui.Get<Button>(f, "button_save").PerformClick();
            // After the save the fixed entry "-1" reads "---" followed by the system-tree resource
            // text.
            Assert.Equal("---" + R.newitem_systree, Node(f, "-1").Text);
            Select(f, "2");
            Select(f, "-1");
            Assert.Equal("102,103", string.Join(",", dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value)));
        }
        // Dish 101, removed from the list, is back to show_type 0 with a null slu_priority.
        Assert.Equal("0|", MenuDb.Str("select show_type||'|'||coalesce(slu_priority,'') from menu_item where menu_item_id=101"));
        using (ItemManage f = Open())
        {
            DataGridView dgv = Ui.Get<DataGridView>(Ui.Field<ItemOrder>(f, "gPageItemOrder"), "dgv");
            Assert.Equal("102,103", string.Join(",", dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value)));
        }
    }

    [Fact]
    public void Save_WritesThePackageWithMenuFileAndPictures()
    {
        // The old package is deleted so that the check reads the one this save writes.
        File.Delete("file/res.zip");
        using (ItemManage f = Open())
        {
            Select(f, "3");
            Ui.Get<CheckBox>(f, "checkBox1").Checked = true;
            Ui.Get<Button>(f, "button_save").PerformClick();
        }
        // The menu file inside the package is a copy, so it is extracted to a temporary file and
        // opened on its own connection, apart from DbHelper's.
        string db = Path.Combine(Path.GetTempPath(), "sytator-res-menu.db3");
        using (ZipFile zip = new ZipFile("file/res.zip"))
        {
            Assert.NotNull(zip.GetEntry("image/gbjd.png"));
            using (Stream s = zip.GetInputStream(zip.GetEntry("menu.db3"))) using (FileStream o = File.Create(db)) s.CopyTo(o);
        }
        using (var c = new System.Data.SQLite.SQLiteConnection("Data Source=" + db))
        {
            c.Open();
            // SQLite returns count(*) as a 64-bit integer, hence 1L. The row shows that group 3's
            // time limit went into the packaged copy.
            Assert.Equal(1L, new System.Data.SQLite.SQLiteCommand("select count(*) from menu_hide where level=0 and key_id=3", c).ExecuteScalar());
        }
    }
}
