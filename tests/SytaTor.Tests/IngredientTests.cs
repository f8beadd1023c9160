/*
 * Tests of the ingredients window run against a fresh database. They create a node, rename it
 * through its label, fill the details and a picture, and save. They then check the ingredients
 * row, reopen the window to see the data reloaded, and delete the node.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SytaTor;
using SytaTor.Properties;
using Xunit;

/// <summary>Ingredients: the ingredients window as the start opens it.</summary>
public class IngredientTests : System.IDisposable
{
    readonly ingredients form;

    public IngredientTests()
    {
        MenuDb.Fresh();
        form = new ingredients();
        form.Show();
    }

    public void Dispose() { form.Dispose(); }

    [Fact]
    public void Ingredient_AddedRenamedEditedDeleted()
    {
        string pic = Pictures.Make("flour.png");
        Assert.Empty(Dialogs.Run(() => Ui.Call(form, "miNewNode_Click")));
        TreeView tree = Ui.Get<TreeView>(form, "treeView1");
        TreeNode node = tree.SelectedNode;
        // In an empty table the first new ingredient gets id 1.
        Assert.Equal("1-" + Resources.str_new_node, node.Text);

        // The label "5-面粉" renumbers the row to 5 and renames it.
        Assert.Empty(Dialogs.Run(() => Ui.EditLabel(node, "5-面粉")));
        Assert.Equal("面粉", MenuDb.Str("select name from ingredients where id=5"));

        Ui.Get<TextBox>(form, "textBox_name").Text = "高筋面粉";
        Ui.Get<TextBox>(form, "textBox_detail").Text = "做面条";
        Assert.Equal(new[] { "Open" }, Dialogs.Run(() => Ui.Call(form, "pictureBox2_Click"), DialogResult.OK, dlg => Pictures.Pick(dlg, pic)));
        Ui.Get<Button>(form, "button_save").PerformClick();
        // The picture is stored as its file name only.
        Assert.Equal("高筋面粉|flour.png|做面条", MenuDb.Str("select name||'|'||picture||'|'||desc from ingredients where id=5"));
        Assert.Equal("5-高筋面粉", node.Text);

        // Shown again when the window opens anew.
        using (ingredients again = new ingredients())
        {
            again.Show();
            Assert.Equal("高筋面粉", Ui.Get<TextBox>(again, "textBox_name").Text);
            Assert.Equal("做面条", Ui.Get<TextBox>(again, "textBox_detail").Text);
            Assert.NotNull(Ui.Get<PictureBox>(again, "pictureBox2").Image);
        }

        // The node is selected again because the delete acts on the selected node.
        tree.SelectedNode = node;
        Assert.Equal(new[] { Resources.str_sure_del }, Dialogs.Run(() => Ui.Call(form, "miDeleteNode_Click"), DialogResult.Yes));
        Assert.Equal("0", MenuDb.Str("select count(*) from ingredients"));
        Assert.Equal(0, tree.Nodes.Count);
        // With nothing selected, delete asks nothing and does nothing.
        Assert.Empty(Dialogs.Run(() => Ui.Call(form, "miDeleteNode_Click")));
    }
}
