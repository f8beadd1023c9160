/*
 * Drives PadManager.PadSetting, the pad settings window, plus a few editors hosted in plain forms,
 * and checks their saved state by opening them again or by reading the menu file in file/res.zip.
 * In the tree, each group is keyed by name (inventory_settings, cardreader_settings) and has a
 * language entry keyed "0" that shows a LocaleLang editor in panel1. One form is opened per test.
 * Dispose closes it and resets the static DbHelper.b_chainStore, which one test sets and which
 * would otherwise carry into later tests.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PadManager;
using SytaTor;
using Xunit;

/// <summary>The pad settings window PadManager.PadSetting as the start opens it.</summary>
public class PadSettingTests : System.IDisposable
{
    readonly PadSetting form;

    public PadSettingTests()
    {
        MenuDb.Fresh();
        form = Open();
    }

    public void Dispose()
    {
        form.Dispose();
        DbHelper.b_chainStore = false;
    }

    static PadSetting Open()
    {
        PadSetting f = new PadSetting();
        f.Show();
        return f;
    }

    /// <summary>Selects the language entry of a tree group; returns the editor the panel then shows.</summary>
    static LocaleLang Select(PadSetting f, string group)
    {
        TreeView tree = Ui.Get<TreeView>(f, "treeView1");
        tree.SelectedNode = tree.Nodes[group].Nodes["0"];
        // Single fails unless panel1 holds exactly one LocaleLang.
        return Ui.Get<Panel>(f, "panel1").Controls.OfType<LocaleLang>().Single();
    }

    static RadioButton English(LocaleLang lang) { return Ui.Get<RadioButton>(lang, "radioButton_en"); }

    static RadioButton Chinese(LocaleLang lang) { return Ui.Get<RadioButton>(lang, "radioButton_zh"); }

    [Fact]
    public void Languages_OfPadAppAndCardReader_SavedAndShownAgain()
    {
        // The schema starts the pad app on Chinese.
        Assert.True(Chinese(Select(form, "inventory_settings")).Checked);
        English(Select(form, "inventory_settings")).Checked = true;
        // Moving to the card reader saves the pad app's choice; the card reader keeps its own.
        LocaleLang reader = Select(form, "cardreader_settings");
        Assert.True(Chinese(reader).Checked);
        English(reader).Checked = true;
        // An empty result means the save showed no message.
        Assert.Empty(Dialogs.Run(() => Ui.Get<Button>(form, "button_save").PerformClick()));
        form.Close();

        using (PadSetting again = Open())
        {
            Assert.True(English(Select(again, "inventory_settings")).Checked);
            // Setting Chinese and then moving to the card reader saves it without the save button,
            // as the third opening shows.
            Chinese(Select(again, "inventory_settings")).Checked = true;
            Assert.True(English(Select(again, "cardreader_settings")).Checked);
        }
        using (PadSetting third = Open())
        {
            Assert.True(Chinese(Select(third, "inventory_settings")).Checked);
            Assert.True(English(Select(third, "cardreader_settings")).Checked);
        }
    }

    [Fact]
    public void Save_RebuildsThePackage_WithTheSavedChoice()
    {
        File.Delete("file/res.zip");
        // The pad app's choice goes to the PAD_LANGUAGE macro as "en-US" in the menu file packed
        // into res.zip.
        English(Select(form, "inventory_settings")).Checked = true;
        Assert.Empty(Dialogs.Run(() => Ui.Get<Button>(form, "button_save").PerformClick()));
        string db = Path.Combine(Path.GetTempPath(), "sytator-padsetting-menu.db3");
        using (ICSharpCode.SharpZipLib.Zip.ZipFile zip = new ICSharpCode.SharpZipLib.Zip.ZipFile("file/res.zip"))
        using (Stream s = zip.GetInputStream(zip.GetEntry("menu.db3")))
        using (FileStream o = File.Create(db))
            s.CopyTo(o);
        using (var c = new System.Data.SQLite.SQLiteConnection("Data Source=" + db))
        {
            c.Open();
            Assert.Equal("en-US", new System.Data.SQLite.SQLiteCommand("select macros_value from macros where macros_name='PAD_LANGUAGE'", c).ExecuteScalar());
        }
    }

    [Fact]
    public void FailedSave_KeepsUserOnTheEntry()
    {
        TreeView tree = Ui.Get<TreeView>(form, "treeView1");
        LocaleLang shown = Select(form, "inventory_settings");
        TreeNode entry = tree.SelectedNode;
        // With the table gone, saving on the way out of the entry fails.
        MenuDb.Exec("drop table macros"); // the choice can no longer be written
        // Exactly one message is shown. The selection stays on the entry and the same editor stays
        // in the panel.
        Assert.Single(Dialogs.Run(() => tree.SelectedNode = tree.Nodes["cardreader_settings"].Nodes["0"]));
        Assert.Same(entry, tree.SelectedNode);
        Assert.Same(shown, Ui.Get<Panel>(form, "panel1").Controls.OfType<LocaleLang>().Single());
    }

    [Fact]
    public void ChainStore_HidesGeneralGroup_TitleEndsWithHQ()
    {
        // The flag is read when a window is built, so it is set before Open.
        DbHelper.b_chainStore = true;
        using (PadSetting hq = Open())
        {
            Assert.EndsWith("HQ", hq.Text);
            Assert.Equal(new[] { "cardreader_settings" }, Ui.Get<TreeView>(hq, "treeView1").Nodes.Cast<TreeNode>().Select(n => n.Name));
        }
        // The shared form was built before the flag was set, and its title has no HQ.
        Assert.False(form.Text.EndsWith("HQ"));
    }

    /// <summary>The editors the tree does not reach yet: each opens on the schema's rows and saves what it shows.</summary>
    [Fact]
    public void SwitchPictures_OneUnreadable_TheOthersKeptWhenSaved()
    {
        // Pictures 1 and 3 are real JPEGs and 2 is plain text, so PagePic(2) must load and save
        // around the unreadable one without changing it.
        using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(8, 8))
            foreach (int i in new[] { 1, 3 }) b.Save("file/image/_SWITCH" + i + ".jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
        File.WriteAllText("file/image/_SWITCH2.jpg", "not a picture");
        using (Form host = new Form())
        {
            PagePic pic = new PagePic(2);
            host.Controls.Add(pic);
            host.Show();
            pic.SavePic();
        }
        Assert.True(File.Exists("file/image/_SWITCH3.jpg"));
        Assert.Equal("not a picture", File.ReadAllText("file/image/_SWITCH2.jpg"));
    }

    [Fact]
    public void OtherEditors_OpenOnSchemaRows_SaveWhatTheyShow()
    {
        using (Form host = new Form())
        {
            // Each editor opens on the schema's rows, as the first assertions show, before any
            // value is changed.
            BasicSetting basic = new BasicSetting(1);
            LayoutSetting layout = new LayoutSetting(1);
            PayType pay = new PayType();
            host.Controls.AddRange(new Control[] { basic, layout, pay });
            host.Show();
            Assert.True(Ui.Get<RadioButton>(basic, "radioButton1").Checked);
            Assert.True(Ui.Get<RadioButton>(layout, "radioButton_h16x9").Checked);
            Ui.Get<CheckBox>(basic, "checkBox_show_remark").Checked = true;
            Ui.Get<RadioButton>(layout, "radioButton_h4x3").Checked = true;
            Ui.Get<CheckBox>(pay, "checkBox_wepay_smb_qf").Checked = true;
            Ui.Get<TextBox>(pay, "textBox_wepay_smb_qf_mchid").Text = "8800";
            // Each editor's save returns 1, and no dialog comes up during the three saves.
            Assert.Empty(Dialogs.Run(() => Assert.Equal(new[] { 1, 1, 1 }, new[] { basic.saveToDb(), layout.SaveToDb(), pay.SaveToDb() })));
        }
        // New editors on the same file show the saved values.
        using (Form host = new Form())
        {
            BasicSetting basic = new BasicSetting(1);
            LayoutSetting layout = new LayoutSetting(1);
            PayType pay = new PayType();
            host.Controls.AddRange(new Control[] { basic, layout, pay });
            host.Show();
            Assert.True(Ui.Get<CheckBox>(basic, "checkBox_show_remark").Checked);
            Assert.True(Ui.Get<RadioButton>(layout, "radioButton_h4x3").Checked);
            Assert.True(Ui.Get<CheckBox>(pay, "checkBox_wepay_smb_qf").Checked);
            Assert.Equal("8800", Ui.Get<TextBox>(pay, "textBox_wepay_smb_qf_mchid").Text);
        }
    }
}
