using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SytaTor;

/// <summary>
/// Test fixture for SytaTor: a fresh menu file for each test. DbHelper's one static connection opens file/menu.db3
/// relative to the working folder (the test output folder, where the runner starts). Fresh() closes that connection,
/// clears SQLite's connection pool (the connection string pools), deletes the file and builds it again from the shipped
/// schema.sql, so the next DbHelper call opens the new file; it also empties the picture folder file/image (Mono's
/// file dialog can hang when it is closed at once on a folder of pictures). Call it first in each test class's
/// constructor, then add the test's own rows with Exec.
/// </summary>
public static class MenuDb
{
    public static void Fresh()
    {
        if (Directory.Exists("file/image")) Directory.Delete("file/image", true);
        Directory.CreateDirectory("file/image");
        DbHelper.gConn.Close();
        SQLiteConnection.ClearAllPools();
        File.Delete("file/menu.db3");
        Exec(File.ReadAllText("schema.sql"));
    }

    /// <summary>Runs SQL on the menu file; unlike DbHelper it throws on error instead of showing a message.</summary>
    public static void Exec(string sql)
    {
        using (SQLiteCommand cmd = new SQLiteCommand(sql, DbHelper.getConn())) cmd.ExecuteNonQuery();
    }

    public static DataTable Query(string sql)
    {
        DataTable t = new DataTable();
        using (SQLiteDataAdapter a = new SQLiteDataAdapter(sql, DbHelper.getConn())) a.Fill(t);
        return t;
    }

    /// <summary>The first value the query returns, as text ("" for none).</summary>
    public static string Str(string sql)
    {
        using (SQLiteCommand cmd = new SQLiteCommand(sql, DbHelper.getConn())) return System.Convert.ToString(cmd.ExecuteScalar());
    }
}

/// <summary>Reaches a form's controls and handlers as the designer wired them.</summary>
public static class Ui
{
    public static T Get<T>(Control c, string name) where T : Control { return (T)c.Controls.Find(name, true)[0]; }

    public static T Field<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    /// <summary>Edits a node's label as the user does (begin, type, end), which raises AfterLabelEdit.</summary>
    public static void EditLabel(TreeNode node, string text)
    {
        node.BeginEdit();
        foreach (Control c in node.TreeView.Controls)
        {
            if (c is TextBox) c.Text = text;
        }
        node.EndEdit(false);
    }

    /// <summary>Clicks a grid row's first cell with the left button, through the grid's own mouse events.</summary>
    public static void ClickRow(DataGridView dgv, int row)
    {
        Rectangle r = dgv.GetCellDisplayRectangle(0, row, false);
        MouseEventArgs m = new MouseEventArgs(MouseButtons.Left, 1, r.X + 5, r.Y + 5, 0);
        foreach (string ev in new[] { "OnMouseDown", "OnMouseUp" })
            typeof(DataGridView).GetMethod(ev, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dgv, new object[] { m });
    }

    /// <summary>Calls a private event handler, as its control would.</summary>
    public static void Call(object o, string handler, System.EventArgs e = null)
    {
        o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public)
            .Invoke(o, new object[] { null, e ?? System.EventArgs.Empty });
    }
}
