/*
 * Tests of the dish editor EditItem open dish 201 with Show and then ShowItemInfo, change
 * controls, save through button_save, and read the menu_item row back. They also check that a bad
 * price writes nothing and that mnemonics come from ChineseSpell.
 */
using System.Windows.Forms;
using SytaTor;
using SytaTor.Properties;
using Xunit;

/// <summary>The dish editor EditItem, as the menu pages open it: ShowItemInfo, then the user edits and saves.</summary>
public class EditItemTests
{
    public EditItemTests()
    {
        MenuDb.Fresh();
        MenuDb.Exec("insert into condiment_groups values(3,'辣度'),(4,'甜度')");
        // Dish 201 starts with hot 2, condiment 0 and course type 0.
        MenuDb.Exec("insert into menu_item(menu_item_id,menu_item_name,nlu,slu_id,slu_priority,item_type,price_1,unit_1," +
            "condiment,disable,hot,recommend,description) values(201,'宫保鸡丁','GBJD',0,5,0,28,'份',0,0,2,1,'微辣')");
    }

    static EditItem Open(string id)
    {
        EditItem e = new EditItem();
        e.Show();
        // ShowItemInfo is called after Show, as the menu pages do, to fill the controls from the
        // row.
        e.ShowItemInfo(id);
        return e;
    }

    [Fact]
    public void Dish_LoadedEditedSavedAndShownAgain()
    {
        string pic = Pictures.Make("tofu.png");
        using (EditItem e = Open("201"))
        {
            Assert.Equal("宫保鸡丁", Ui.Get<TextBox>(e, "textBox_name").Text);
            Assert.Equal("28", Ui.Get<TextBox>(e, "textBox_price1").Text);
            Assert.Equal("2", Ui.Get<ComboBox>(e, "comboBox_hot").Text);

            Ui.Get<TextBox>(e, "textBox_name").Text = "麻婆豆腐";
            // Changing the name recomputes the mnemonic from the pinyin initials.
            Assert.Equal("MPDF", Ui.Get<TextBox>(e, "textBox_nlu").Text);
            Ui.Get<TextBox>(e, "textBox_price1").Text = "18.5";
            Ui.Get<TextBox>(e, "textBox_price2").Text = "30";
            Ui.Get<TextBox>(e, "textBox_unit2").Text = "大份";
            // radioButton3 is saved as item_type 2.
            Ui.Get<RadioButton>(e, "radioButton3").Checked = true;
            // Value 4 is the id of the group 甜度, saved as condiment 4.
            Ui.Get<ComboBox>(e, "comboBox_require_condiment").SelectedValue = 4;
            Ui.Get<CheckBox>(e, "checkBox_disable").Checked = true;
            Ui.Get<TextBox>(e, "textBox_dsc").Text = "麻辣";
            // "Open" is the caption of the file dialog; Pictures.Pick chooses the file in it.
            Assert.Equal(new[] { "Open" }, Dialogs.Run(() => Ui.Call(e, "pictureBox2_Click"), DialogResult.OK, dlg => Pictures.Pick(dlg, pic)));
            Assert.Empty(Dialogs.Run(() => Ui.Get<Button>(e, "button_save").PerformClick()));
            // A successful save closes and disposes the editor.
            Assert.True(e.IsDisposed);
        }
        // price_2 comes back as 30.0, a real number, and the picture is stored as its file name
        // only.
        Assert.Equal("麻婆豆腐|MPDF|18.5|30.0|大份|2|4|1|麻辣|tofu.png", MenuDb.Str("select menu_item_name||'|'||nlu||'|'||price_1||'|'||" +
            "price_2||'|'||unit_2||'|'||item_type||'|'||condiment||'|'||disable||'|'||description||'|'||picture from menu_item"));

        using (EditItem e = Open("201"))
        {
            Assert.Equal("麻婆豆腐", Ui.Get<TextBox>(e, "textBox_name").Text);
            Assert.True(Ui.Get<RadioButton>(e, "radioButton3").Checked);
            Assert.Equal("甜度", Ui.Get<ComboBox>(e, "comboBox_require_condiment").Text);
            Assert.True(Ui.Get<CheckBox>(e, "checkBox_disable").Checked);
            Assert.EndsWith("tofu.png", Ui.Get<PictureBox>(e, "pictureBox2").ImageLocation);
            Assert.NotNull(Ui.Get<PictureBox>(e, "pictureBox2").Image);
        }
    }

    [Fact]
    public void Dish_WithoutCondimentGroup_KeepsItsCourseTypeWhenSaved()
    {
        MenuDb.Exec("update menu_item set condiment=null,course_item_type=2");
        using (EditItem e = Open("201")) Assert.Empty(Dialogs.Run(() => Ui.Get<Button>(e, "button_save").PerformClick()));
        // A null condiment is saved as 0, and course_item_type 2 is kept.
        Assert.Equal("2|0", MenuDb.Str("select course_item_type||'|'||condiment from menu_item"));
    }

    [Fact]
    public void Price_NotANumber_IsRefusedAndNothingSaved()
    {
        using (EditItem e = Open("201"))
        {
            Ui.Get<TextBox>(e, "textBox_name").Text = "麻婆豆腐";
            Ui.Get<TextBox>(e, "textBox_price2").Text = "12元";
            // "12元" is not a number, so the save shows one warning and the form stays open.
            Assert.Equal(new[] { Resources.str_note_wrong_number }, Dialogs.Run(() => Ui.Get<Button>(e, "button_save").PerformClick()));
            Assert.False(e.IsDisposed);
        }
        Assert.Equal("宫保鸡丁", MenuDb.Str("select menu_item_name from menu_item"));
    }

    [Fact]
    public void Mnemonic_IsThePinyinInitialsOfTheName()
    {
        // Chinese characters become pinyin initials, while digits and Latin letters are kept as
        // they are.
        Assert.Equal("GBJD2H", ChineseSpell.GetChineseSpell("宫保鸡丁2号"));
        Assert.Equal("KLCola", ChineseSpell.GetChineseSpell("可乐Cola"));
    }
}
