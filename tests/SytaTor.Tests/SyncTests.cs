using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SytaTor;
using Xunit;

/// <summary>
/// The menu sync DbHelper.Synchronise, as the start runs it for `sync`, against the POS server stand-in that test.sh
/// starts (stubs/pos-server.sh, loaded with the sample rows of stubs/pos-server.sql).
/// </summary>
public class SyncTests
{
    public SyncTests()
    {
        MenuDb.Fresh();
        File.Delete("file/menu_backup.db3");
        File.Delete("file/menu_backup_2.db3");
        MenuDb.Exec("insert into menu_item(menu_item_id,menu_item_name,slu_id,disable) values(1,'旧名',5,1),(77,'本地菜',5,0)");
    }

    static string Rows(string sql, SQLiteConnection conn = null)
    {
        DataTable t = new DataTable();
        using (SQLiteDataAdapter a = new SQLiteDataAdapter(sql, conn ?? DbHelper.getConn())) a.Fill(t);
        return string.Join(";", t.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
    }

    static string Dishes(string file)
    {
        using (SQLiteConnection c = new SQLiteConnection("Data Source=" + file))
        {
            c.Open();
            return Rows("select menu_item_id from menu_item order by menu_item_id", c);
        }
    }

    [Fact]
    public void Sync_CopiesTheServerMenu_AndKeepsTheTwoEarlierStates()
    {
        Assert.Empty(Dialogs.Run(DbHelper.Synchronise));

        // Dish 1 updated (its local slu_id kept, sold-out flag reset), 2-5 added, 9 (slu 9999) not taken, 77 deleted;
        // 3 is a bargain dish of type 1, so it is sold out.
        Assert.Equal("1|宫保鸡丁|5|10|28|份|0|0;2|清蒸鲈鱼|0|10|68|斤|1|0;3|柠檬茶|0|20|12|杯|0|1;4|加辣|0|-1|0||0|0;5|少冰|0|-1|0||0|0",
            Rows("select menu_item_id,menu_item_name,slu_id,slu,price_1,unit_1,is_weight,disable from menu_item order by menu_item_id"));
        Assert.Equal("1|辣度;2|冰量", Rows("select * from condiment_groups"));
        Assert.Equal("1|4;2|5", Rows("select * from condiment_membership"));
        Assert.Equal("1|上错菜;2|客人取消", Rows("select * from reasons"));
        Assert.Equal("10|1|热菜;20|2|饮品", Rows("select * from menu_item_slu"));
        Assert.Equal("1|A1|4|||1|1;2|A2|6|||1|1", Rows("select * from tables"));
        Assert.Equal("1|大厅", Rows("select * from rvc_center"));
        Assert.Equal("1|主菜任选|2|1|1|10", Rows("select * from course_group"));
        Assert.Equal("1|1|1|宫保鸡丁|份|1|0;2|1|3|柠檬茶|杯|1|2", Rows("select * from course_detail"));
        Assert.Equal("1|厨房;2|水吧", Rows("select * from print_class"));
        Assert.Equal("CURRENCY|¥;NO_AUTO_COMBINE|1;RESTAURANT_NAME|示例餐厅", Rows("select macros_name,macros_value from macros " +
            "where macros_name in ('RESTAURANT_NAME','CURRENCY','NO_AUTO_COMBINE') order by macros_name"));
        Assert.Equal("1;77", Dishes("file/menu_backup.db3"));
        Assert.False(File.Exists("file/menu_backup_2.db3"));

        // A second sync: the backup holds the state before it, the older backup the state before the first.
        MenuDb.Exec("insert into menu_item(menu_item_id,menu_item_name) values(88,'第二次前')");
        Assert.Empty(Dialogs.Run(DbHelper.Synchronise));
        Assert.Equal("1;2;3;4;5;88", Dishes("file/menu_backup.db3"));
        Assert.Equal("1;77", Dishes("file/menu_backup_2.db3"));
        Assert.Equal("1;2;3;4;5", Dishes("file/menu.db3"));
    }

    [Fact]
    public void Sync_ServerUnreachable_WarnsAndLeavesTheMenuAsItWas()
    {
        // The server goes out of reach while its socket file is moved aside (unixODBC keeps the DSN file it read
        // first, so the test cannot point ODBCINI elsewhere).
        string sock = File.ReadAllLines(Environment.GetEnvironmentVariable("ODBCINI"))
            .Single(l => l.StartsWith("Socket")).Split('=')[1].Trim();
        string before = Rows("select * from menu_item");
        File.Move(sock, sock + ".away");
        try
        {
            Assert.Single(Dialogs.Run(DbHelper.Synchronise));
        }
        finally
        {
            File.Move(sock + ".away", sock);
        }
        Assert.Equal(before, Rows("select * from menu_item"));
        Assert.Empty(Application.OpenForms.OfType<SyncProgress>());
    }
}
