/*
 * Tests of the condiment group window itemCondiment run against a fresh database seeded with three
 * dishes. Handlers are called by name through Ui.Call, label edits go through Ui.EditLabel, and
 * modal boxes are answered by Dialogs.Run. Each step is checked both on screen and in the
 * condiment_groups and condiment_membership tables.
 */
using System.Linq;
using System.Windows.Forms;
using SytaTor;
using SytaTor.Properties;
using Xunit;

/// <summary>Condiment groups: itemCondiment with ChooseCondimentItem, as the start opens them.</summary>
public class CondimentTests : System.IDisposable
{
    readonly itemCondiment form;

    public CondimentTests()
    {
        MenuDb.Fresh();
        // The two item_type 1 rows are the only ones the chooser offers; 103, with item_type 0, is
        // left out.
        MenuDb.Exec("insert into menu_item(menu_item_id,menu_item_name,nlu,item_type,price_1,unit_1) values" +
            "(101,'加辣','JL',1,1,'份'),(102,'加糖','JT',1,2,'份'),(103,'米饭','MF',0,2,'碗')");
        // Created after the seed so that its tree reflects these rows; the renumber test recreates
        // it after adding groups for the same reason.
        form = new itemCondiment();
        form.Show();
    }

    public void Dispose() { form.Dispose(); }

    TreeView Tree { get { return Ui.Get<TreeView>(form, "treeView1"); } }

    [Fact]
    public void Group_CreatedRenamedFilledEmptiedDeleted()
    {
        Assert.Empty(Dialogs.Run(() => Ui.Call(form, "miNewNode_Click")));
        Assert.Equal("2-" + Resources.str_new_node, Tree.SelectedNode.Text);

        // Renumber and rename by editing the label, then rename through the name box and Save.
        TreeNode node = Tree.SelectedNode;
        // The label "07-辣度" is split into id 7 and the name; the node text drops the leading zero.
        Assert.Empty(Dialogs.Run(() => Ui.EditLabel(node, "07-辣度")));
        Assert.Equal("辣度", MenuDb.Str("select groups_name from condiment_groups where groups_id=7"));
        Assert.Equal("7-辣度", node.Text);
        Ui.Get<TextBox>(form, "textBox_name").Text = "辣味";
        Ui.Get<Button>(form, "button_save").PerformClick();
        Assert.Equal("辣味", MenuDb.Str("select groups_name from condiment_groups where groups_id=7"));
        Assert.Equal("7-辣味", node.Text);

        // Add a condiment by searching its mnemonic; dishes that are not condiments are not offered.
        string[] offered = null;
        Dialogs.Run(() => Ui.Get<Button>(form, "button_addYiyou").PerformClick(), DialogResult.OK, dlg =>
        {
            TreeView list = Ui.Get<TreeView>(dlg, "treeView1");
            offered = list.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
            // The lower-case query "jt" matches the mnemonic JT and selects that node.
            Ui.Get<TextBox>(dlg, "textBox_query").Text = "jt";
            Ui.Get<Button>(dlg, "button_query").PerformClick();
            list.SelectedNode.Checked = true;
            // The chooser's nodes are keyed by dish id.
            list.Nodes["101"].Checked = true;
            Ui.Get<Button>(dlg, "button_ok").PerformClick();
        });
        Assert.Equal(new[] { "101-加辣", "102-加糖" }, offered);
        Assert.Equal("101,102", MenuDb.Str("select group_concat(menu_item_id) from condiment_membership where condiment_groups_id=7"));
        DataGridView grid = Ui.Get<DataGridView>(form, "dataGridView1");
        // Column 2 of the grid holds the dish name.
        Assert.Equal(new[] { "加辣", "加糖" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value));

        // Remove the first from the group; the other stays, in the file and on screen.
        grid.ClearSelection();
        grid.Rows[0].Selected = true;
        // Yes confirms the removal.
        Dialogs.Run(() => Ui.Get<Button>(form, "button_del").PerformClick(), DialogResult.Yes);
        Assert.Equal("102", MenuDb.Str("select group_concat(menu_item_id) from condiment_membership"));
        Assert.Equal("加糖", grid.Rows.Cast<DataGridViewRow>().Single().Cells[2].Value);

        // Delete the group.
        Dialogs.Run(() => Ui.Call(form, "miDeleteNode_Click"), DialogResult.Yes);
        Assert.Equal("0", MenuDb.Str("select count(*) from condiment_groups"));
        Assert.Equal(0, Tree.Nodes.Count);
    }

    [Fact]
    public void Renumber_ToAnIdInUse_IsRefused()
    {
        // Group 4 exists, so renumbering group 3 to 4 must clash.
        MenuDb.Exec("insert into condiment_groups values(3,'甜度'),(4,'辣度')");
        form.Dispose();
        itemCondiment f = new itemCondiment();
        f.Show();
        TreeView tree = Ui.Get<TreeView>(f, "treeView1");
        TreeNode node = tree.Nodes[0];
        var said = Dialogs.Run(() => Ui.EditLabel(node, "4-甜度"));
        Assert.Equal(new[] { Resources.str_id_exist }, said);
        // The refused label stays in edit mode; EndEdit(true) cancels it, and the text and the row
        // keep id 3.
        Assert.True(node.IsEditing);
        node.EndEdit(true);
        Assert.Equal("3-甜度", node.Text);
        Assert.Equal("甜度", MenuDb.Str("select groups_name from condiment_groups where groups_id=3"));
        f.Dispose();
    }
}
