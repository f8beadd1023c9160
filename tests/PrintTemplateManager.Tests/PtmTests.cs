/*
 * Tests of the print template manager drive its real forms. Each test opens PTMain, picks the
 * "Bill copy" node and clicks buttons on PTMain, on the TemplateEdit reached through
 * Common.gTeobj, or on the modal PrintView. Dialogs.Run answers every modal box and returns what
 * each box showed, so a test can assert the warnings. Results are checked by reading the saved
 * file back through a fresh PrintView (Read). Private fields such as gtempItemList and y are read
 * by reflection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PrintTemplateManager;
using PrintTemplateManager.Properties;
using Xunit;

/// <summary>
/// Jobs of PrintTemplateManager, driven through PTMain as Program.Main builds it. Each test writes its own template
/// templates/bill2_80.tpl (kind 80mm, name "Bill copy" through tmpcfg.cfg) and reads the shipped mydata.pf.
/// </summary>
public class PtmTests : IDisposable
{
    /// <summary>
    /// Entries with "arryname" are sections (items, pays) whose "value" is a list of lines repeated
    /// once per data row. The other three entries are plain lines. The C# "\\n" puts the escape \n
    /// into the JSON text, which decodes to a real newline.
    /// </summary>
    const string Json = "{\"general\":[{\"format\":\"Head\\n\",\"value\":\"Head\"},{\"format\":\"Table:%s\\n\",\"value\":\"table_name\"}," +
        "{\"arryname\":\"items\",\"value\":[{\"format\":\"%s\",\"value\":\"name\"},{\"format\":\"%s\\n\",\"value\":\"total\",\"align\":2}]}," +
        "{\"arryname\":\"pays\",\"value\":[{\"format\":\"%s\\n\",\"value\":\"pay_name\"}]},{\"format\":\"Total:%s\\n\",\"value\":\"total\"}]}";
    static readonly string TplPath = Path.Combine(Application.StartupPath, "templates", "bill2_80.tpl");
    /// <summary>
    /// The editor's list for Json, by index: 0 Head, 1 Table, 2 to 5 the items section, 6 to 8 the
    /// pays section, 9 Total. Plain lines show "xxx" for %s and no trailing newline. Section lines
    /// are indented four spaces and shown by a label for their value (name, total, pay_name) rather
    /// than their format.
    /// </summary>
    static readonly string[] Shown = { "Head", "Table:xxx", Resources.str_item_xunhuan, "    Dish", "    Total", Resources.str_item_endxunhuan,
        Resources.str_pays_xunhuan, "    Payment", Resources.str_pays_endxunhuan, "Total:xxx" };
    /// <summary>
    /// Kept so that Dispose can close whatever window Start or a test opened.
    /// </summary>
    PTMain main;

    /// <summary>
    /// Rewritten for each test because editor tests save over this file.
    /// </summary>
    public PtmTests() { File.WriteAllText(TplPath, Json); }

    public void Dispose()
    {
        // The editor hangs off the static Common.gTeobj, not off main, so it is disposed on its
        // own.
        if (Common.gTeobj != null) Common.gTeobj.Dispose();
        if (main != null) main.Dispose();
        // Removed so that the tree listing in other tests sees only the files they write.
        File.Delete(TplPath);
    }

    /// <summary>
    /// Searches all nested controls and takes the first match; a name with no match throws and
    /// fails the test.
    /// </summary>
    static T Get<T>(Control c, string name) where T : Control { return (T)c.Controls.Find(name, true)[0]; }
    static void Click(Control c, string name) { Get<Button>(c, name).PerformClick(); }
    static List<string> Kids(TreeNode n) { return n.Nodes.Cast<TreeNode>().Select(x => x.Text).OrderBy(x => x).ToList(); }

    /// <summary>
    /// Shown, not only constructed, so the form's load handling fills the tree before a node is
    /// selected.
    /// </summary>
    PTMain Start()
    {
        main = new PTMain();
        main.Show();
        TreeView tree = Get<TreeView>(main, "treeView_temp");
        // Nodes[0] is the 80mm kind; the file gets the name "Bill copy" through tmpcfg.cfg.
        tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "Bill copy");
        return main;
    }

    TemplateEdit Edit()
    {
        // Clicking edit opens the editor on the selected template and stores it in Common.gTeobj,
        // which is what is returned.
        Click(Start(), "button_edit");
        return Common.gTeobj;
    }

    static List<string> Lines(TemplateEdit te) { return Get<ListBox>(te, "listBox_item").Items.Cast<object>().Select(o => o.ToString()).ToList(); }
    /// <summary>
    /// Changing SelectedIndex loads that line into the edit boxes, as textBox_format shows after a
    /// selection.
    /// </summary>
    static void Select(TemplateEdit te, int i) { Get<ListBox>(te, "listBox_item").SelectedIndex = i; }

    static TemplateItemList Items(PrintView pv)
    {
        // Returns PrintView's own parsed list, not a copy built by the test.
        return (TemplateItemList)typeof(PrintView).GetField("gtempItemList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pv);
    }

    /// <summary>The template file as PrintView.SetParam reads it.</summary>
    static TemplateItemList Read()
    {
        using (PrintView pv = new PrintView())
        {
            // 80 is the kind that matches the _80 file.
            pv.SetParam(80, TplPath);
            return Items(pv);
        }
    }

    /// <summary>
    /// Sections are shown by arryName and plain lines by format, so one list covers both.
    /// </summary>
    static List<string> Formats(List<PrintItem> l) { return l.Select(p => p.arryName ?? p.format).ToList(); }

    [Fact]
    public void Start_StopsWithoutCfgOrJson_OnlyWarnsWithoutData()
    {
        string old = Environment.CurrentDirectory;
        // A fresh, unique directory, so no file from another run is present.
        string dir = Path.Combine(Path.GetTempPath(), "ptm_start_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        try
        {
            // CheckFile looks in the current directory; the test copies required files in one at a
            // time and checks after each.
            Directory.SetCurrentDirectory(dir);
            // Starts true, so Assert.False proves CheckFile returned false.
            bool ok = true;
            Assert.Equal(new[] { Resources.ptmain_nocfgfile }, Dialogs.Run(() => ok = Program.CheckFile()));
            Assert.False(ok);
            File.Copy(Path.Combine(old, "tmpcfg.cfg"), "tmpcfg.cfg");
            Assert.Equal(new[] { Resources.ptmain_nojsonfile }, Dialogs.Run(() => ok = Program.CheckFile()));
            Assert.False(ok);
            File.Copy(Path.Combine(old, "Newtonsoft.Json.dll"), "Newtonsoft.Json.dll");
            Assert.Equal(new[] { Resources.ptmain_nodatafile }, Dialogs.Run(() => ok = Program.CheckFile()));
            // A missing data file only warns: CheckFile still returns true, unlike a missing
            // config or JSON library.
            Assert.True(ok);
            // the main window still starts, with the kinds of the config
            Dialogs.Run(() => main = new PTMain());
            Assert.Equal(2, Get<TreeView>(main, "treeView_temp").Nodes.Count);
            File.Copy(Path.Combine(old, "mydata.pf"), "mydata.pf");
            Assert.Empty(Dialogs.Run(() => ok = Program.CheckFile()));
            Assert.True(ok);
        }
        finally
        {
            // Restored in finally, because other tests use relative paths such as side.pf.
            Directory.SetCurrentDirectory(old);
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void Main_ListsKindsWithTheirFiles_OthersUnderFirstKind()
    {
        // other.tpl has no entry in the config, so it is listed by its file name under the first
        // kind.
        string other = Path.Combine(Application.StartupPath, "templates", "other.tpl");
        File.WriteAllText(other, Json);
        try
        {
            Start();
            TreeView tree = Get<TreeView>(main, "treeView_temp");
            // A kind node's text is its name followed by its width in parentheses.
            Assert.Equal(new[] { "80mm (80)", "58mm (58)" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "Bill", "Bill copy", "other.tpl" }, Kids(tree.Nodes[0]));
            Assert.Equal(new[] { "Bill copy" }, Kids(tree.Nodes[1]));
        }
        finally { File.Delete(other); }
    }

    [Fact]
    public void Preview_DrawsPlainLinesOnce_SectionLinesOncePerRow()
    {
        float y = 0;
        List<string> lines = null;
        // handle receives the PrintView preview, runs its paint on demand, reads its state and
        // closes it by setting DialogResult.
        Dialogs.Run(() => Click(Start(), "button_preview"), handle: f =>
        {
            typeof(PrintView).GetMethod("My_Paint", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);
            // After painting, y holds the vertical position below the last drawn line.
            y = (float)typeof(PrintView).GetField("y", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            lines = Formats(Items((PrintView)f).items);
            f.DialogResult = DialogResult.OK;
        });
        // Head, Table, 2 item rows, 1 pay row, Total: six line breaks of half a font height each
        int h = new Font(Resources.str_gdisfont, Common.gsize).Height;
        Assert.Equal(2, Common.gDataInfo.itemList.Count);
        // y starts at 10, and each of the six line breaks adds h/2 in integer division. For
        // example, h = 18 gives 10 + 6 × 9 = 64.
        Assert.Equal((float)(10 + 6 * (h / 2)), y);
        // the template's own lines keep their placeholders for the next row and repaint
        Assert.Equal(new[] { "%s", "%s\n" }, lines);
    }

    [Fact]
    public void Preview_KeyWordsInTextAreNoKeys_TheRestIsStillRead()
    {
        // "left" is no left key and "font" no font key in the template; "Side" is no id key in the data.
        File.WriteAllText(TplPath, "{\"general\":[{\"format\":\"left:%s\\n\",\"value\":\"total\"}," +
            "{\"arryname\":\"items\",\"value\":[{\"format\":\"font %s\",\"value\":\"name\"}]},{\"format\":\"End\\n\",\"value\":\"End\"}]}");
        TemplateItemList l = new TemplateItemList();
        // Reading raises no message box even though "left" and "font" appear inside format text.
        Assert.Empty(Dialogs.Run(() => l = Read()));
        Assert.Equal(new[] { "left:%s\n", "items", "End\n" }, Formats(l.ItemList));
        Assert.Equal(new[] { "font %s" }, Formats(l.items));
        // The "Side salad" row must survive parsing as one plain value.
        File.WriteAllText("side.pf", "{\"items\":[{\"name\":\"Side salad\",\"total\":\"2\"}],\"pays\":[{\"pay_name\":\"Cash\"}]}");
        DataInfo d = Common.GetPrintData("side.pf");
        File.Delete("side.pf");
        // Each row keeps its fields as name/value pairs in file order.
        Assert.Equal(new[] { "name:Side salad", "total:2" }, d.itemList.Single().itemInfo.Select(v => v.name + ":" + v.value));
        Assert.Single(d.paysList);
    }

    [Fact]
    public void Editor_EditedAndAddedLines_AreSavedAsPrintViewReadsThem()
    {
        TemplateEdit te = Edit();
        Assert.Equal(Shown, Lines(te));
        Select(te, 1);
        // The box shows the newline as the two characters backslash and n; saving turns them back
        // into a real newline, as Read shows.
        Assert.Equal("Table:%s\\n", Get<TextBox>(te, "textBox_format").Text);
        Get<TextBox>(te, "textBox_format").Text = "Desk:%s\\n";
        Get<ComboBox>(te, "comboBox_value").Text = "total";
        // Index 1 is saved as align 1; comboBox_size index 1 is saved as size 2.
        Get<ComboBox>(te, "comboBox_align").SelectedIndex = 1;
        Get<ComboBox>(te, "comboBox_size").SelectedIndex = 1;
        Get<ComboBox>(te, "comboBox_style").SelectedIndex = 2;
        Get<TextBox>(te, "textBox_width").Text = "30";
        Get<ComboBox>(te, "comboBox_jr_align").SelectedIndex = 2;
        Get<TextBox>(te, "textBox_font").Text = "Serif";
        // button_saveitem commits the edit boxes to the selected line; addnormal then inserts a
        // plain line after it, at index 2.
        Click(te, "button_saveitem");
        Click(te, "button_addnormal");
        // After that insert, index 4 is the first items line, so the added item line lands at
        // index 5 inside the section.
        Select(te, 4);
        Click(te, "button_additem");
        Assert.Equal(Resources.te_new_control, Lines(te)[2]);
        Assert.Equal("    " + Resources.te_new_control, Lines(te)[5]);
        Click(te, "button_save");

        TemplateItemList l = Read();
        // Section marker pairs are saved as single entries named items and pays.
        Assert.Equal(new[] { "Head\n", "Desk:%s\n", Resources.te_new_control, "items", "pays", "Total:%s\n" }, Formats(l.ItemList));
        PrintItem p = l.ItemList[1];
        Assert.Equal(new object[] { 2, "total", 1, 2, 0, 30, 2, "Serif" }, new object[] { p.size, p.value, p.align, p.style, p.left, p.width, p.jubu_align, p.font });
        Assert.Equal(new[] { "%s", Resources.te_new_control, "%s\n" }, Formats(l.items));
        // items[2] is the original total line, whose align 2 survives the save.
        Assert.Equal(2, l.items[2].align);
    }

    [Fact]
    public void Editor_DeletedLinesAreGoneAfterSave_EndMarkerNotAlone()
    {
        TemplateEdit te = Edit();
        Select(te, 0);
        // After Head is deleted, index 4 is the items end marker, which cannot be deleted alone.
        Click(te, "button_delitem");
        Select(te, 4);
        Assert.Equal(new[] { Resources.te_wrong_delline }, Dialogs.Run(() => Click(te, "button_delitem")));
        // Index 5 is now the pays start marker; deleting it removes the whole section, so l.pays
        // is empty.
        Select(te, 5);
        Click(te, "button_delitem");
        Click(te, "button_save");
        TemplateItemList l = Read();
        Assert.Equal(new[] { "Table:%s\n", "items", "Total:%s\n" }, Formats(l.ItemList));
        Assert.Equal(2, l.items.Count);
        Assert.Empty(l.pays);
    }

    [Fact]
    public void Editor_RevertAfterConfirm_RestoresTheFileLines()
    {
        TemplateEdit te = Edit();
        Select(te, 0);
        Click(te, "button_delitem");
        Click(te, "button_addnormal");
        // Cancel leaves the edits in place; OK reloads the lines from the file, which was never
        // saved.
        Assert.Equal(new[] { Resources.te_sure_revers }, Dialogs.Run(() => Click(te, "button_revert"), DialogResult.Cancel));
        Assert.NotEqual(Shown, Lines(te));
        Assert.Equal(new[] { Resources.te_sure_revers }, Dialogs.Run(() => Click(te, "button_revert"), DialogResult.OK));
        Assert.Equal(Shown, Lines(te));
    }

    [Fact]
    public void Editor_LeftTakesDigitsOnly_AndForcesLeftAlignment()
    {
        TemplateEdit te = Edit();
        Select(te, 4);
        TextBox left = Get<TextBox>(te, "textBox_left");
        // Invoking OnKeyPress runs the text box's KeyPress handlers; a handled key is rejected.
        MethodInfo press = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
        foreach (char c in "a.-5")
        {
            KeyPressEventArgs e = new KeyPressEventArgs(c);
            press.Invoke(left, new object[] { e });
            Assert.Equal(c != '5', e.Handled);
        }
        left.Text = "5";
        // Saving a left value warns but still saves, and forces the line's align from 2 to 0, as
        // Read shows.
        Assert.Equal(new[] { Resources.te_wrong_left }, Dialogs.Run(() => Click(te, "button_saveitem")));
        Click(te, "button_save");
        Assert.Equal(new[] { 5, 0 }, new[] { Read().items[1].left, Read().items[1].align });
    }

    [Fact]
    public void Editor_SectionLines_StayInOneSection_SectionCreatedWhenMissing()
    {
        TemplateEdit te = Edit();
        // Index 7 lies in the pays section and index 3 in the items section; adding the other
        // section's line is refused in both.
        Select(te, 7);
        Assert.Equal(new[] { Resources.te_wrong_payfor }, Dialogs.Run(() => Click(te, "button_additem")));
        Select(te, 3);
        Assert.Equal(new[] { Resources.te_wrong_itemfor }, Dialogs.Run(() => Click(te, "button_addpay")));
        Assert.Equal(Shown, Lines(te));
        // Index 6 is the pays start marker; after deleting the section, addpay recreates it right
        // after the selected Head line.
        Select(te, 6);
        Click(te, "button_delitem");
        Select(te, 0);
        Click(te, "button_addpay");
        Assert.Equal(new[] { "Head", Resources.str_pays_xunhuan, "    " + Resources.te_new_control, Resources.str_pays_endxunhuan, "Table:xxx" },
            Lines(te).Take(5));
    }

    [Fact]
    public void Editor_Preview_ShowsTheEditedLines()
    {
        TemplateEdit te = Edit();
        Select(te, 1);
        Get<TextBox>(te, "textBox_format").Text = "Desk:%s\\n";
        Click(te, "button_saveitem");
        List<string> shown = null;
        Dialogs.Run(() => Click(te, "button_preview"), handle: f =>
        {
            shown = Formats(Items((PrintView)f).ItemList);
            f.DialogResult = DialogResult.OK;
        });
        Assert.Equal(new[] { "Head\n", "Desk:%s\n", "items", "pays", "Total:%s\n" }, shown);
        // The preview used the edited line, but the file keeps Table:%s because nothing was saved.
        Assert.Equal("Table:%s\n", Read().ItemList[1].format);
    }
}
