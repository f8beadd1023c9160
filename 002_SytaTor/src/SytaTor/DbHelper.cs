/*
 * Gives a WinForms menu editor its shared access to the local SQLite menu file, plus input
 * filters, grid styling, image and zip helpers. Every local query goes through getConn, which
 * lazily opens one static connection that is reused and never closed here. Query and update
 * helpers report failures in a message box and return an empty table or -1 instead of throwing.
 * Synchronise pulls menu, table, condiment and setting data from the POS server's ODBC source into
 * that same connection inside one transaction, after rotating two backup copies of the menu file.
 * GetUser and SetUser open their own short-lived connections to that ODBC source.
 */
using System;
using System.Collections.Generic;

using System.Security.Cryptography;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using SytaTor.Properties;

namespace SytaTor
{
    class DbHelper
    {
        /// <summary>
        /// The relative path is resolved against the process's current directory when the
        /// connection is first opened, which is why Synchronise sets that directory to the
        /// application folder.
        /// </summary>
        public static String sql_conn_str = "Data Source=file/menu.db3;Pooling=true"; //local (native SQLite needs /)
        /// <summary>
        /// Single connection shared by every helper and by Synchronise; because it is shared,
        /// commands run by ExecuteSQL or getTableFromSql while Synchronise's transaction is open
        /// join that transaction.
        /// </summary>
        public static SQLiteConnection gConn = new SQLiteConnection(sql_conn_str);
        public static bool b_chainStore = false; // chain-store (HQ) mode, read by PadManager.PadSetting

        #region 获取数据连接

        /// <summary>
        /// Opens the shared connection only when it is not already open and returns the same object
        /// every time, so callers must not close or dispose it.
        /// </summary>
        public static SQLiteConnection getConn()
        {
            if (gConn.State != System.Data.ConnectionState.Open)  //Open
            {
                gConn.Open();
            }

            return gConn;
        }

       
        #endregion

        #region 文本框输入只能为数字

        //Convert the input value to DBC
        public static string ToDBC(string input)
        {
            // Works on a char array copy so that each full-width character can be replaced in
            // place and the string rebuilt once at the end.
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                // 12288 is the full-width (ideographic) space, mapped to the ordinary space 32.
                if (c[i] == 12288)
                {
                    c[i] = (char)32;
                }
                else
                {
                    // The full-width forms 65281..65374 sit exactly 65248 above ASCII 33..126, so
                    // subtracting maps them across; for example full-width '1' (65297) becomes
                    // 65297 - 65248 = 49, the ASCII '1'.
                    if (c[i] > 65280 && c[i] < 65375)
                        c[i] = (char)(c[i] - 65248);
                }
            }
            return new string(c);
        }

        //组装浮点数的文本框
        public static void textBox_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // The handler is meant to be attached to a TextBox's KeyPress event; the cast throws
            // for any other sender.
            TextBox txtBox = (System.Windows.Forms.TextBox)sender;
            // Normalising first lets a full-width digit or point typed through an IME pass the
            // ASCII checks below; a single-character string always maps to a single character, so
            // [0] is safe.
            e.KeyChar = ToDBC(e.KeyChar.ToString())[0];

            // Setting Handled discards the key; only digits, backspace and the decimal point get
            // through this filter.
            if (!(e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == '\b' || e.KeyChar == '.'))
                e.Handled = true;

            // A point as the first character is refused, so the box never starts with '.'.
            if (e.KeyChar == '.')
            {
                if (txtBox.Text.Length == 0)
                    e.Handled = true;
                else
                {
                    bool oldParsed = false;
                    bool newParsed = false;
                    float oldValue;
                    float newValue;

                    // The point is judged by whether the text still parses with it appended: "12"
                    // becomes "12." and parses, so it is kept; "1.5" becomes "1.5." and fails
                    // while "1.5" parses, so the second point is refused.
                    oldParsed = float.TryParse(txtBox.Text, out oldValue);
                    newParsed = float.TryParse(txtBox.Text + e.KeyChar.ToString(), out newValue);
                    if (!newParsed)
                    {
                        // When neither the old nor the new text parses, the key is accepted so the
                        // point check does not block editing of text that was already unparsable.
                        if (oldParsed)//是否有小数点
                            e.Handled = true;
                        else
                            e.Handled = false;
                    }

                }
            }
        }

        //组装整形的文本框
        public static void textBox_int_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // Same filter as textBox_KeyPress but for whole numbers: the point passes the first
            // check only to be refused by the second, so digits and backspace are all that get
            // through.
            TextBox txtBox = (System.Windows.Forms.TextBox)sender;
            e.KeyChar = ToDBC(e.KeyChar.ToString())[0];

            if (!(e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == '\b' || e.KeyChar == '.'))
                e.Handled = true;

            if (e.KeyChar == '.')
            {
                e.Handled = true;
            }
        }

        #endregion

        #region 得到新的ID
        /// <summary>
        /// Returns the first free id above beginId, or -1 when the query fails; tableName and
        /// idName are placed into the SQL text as given.
        /// </summary>
        public static int getId(String tableName, String idName, int beginId)
        {
            // The query takes every existing id plus beginId, keeps those at or above beginId
            // whose successor is not taken, and returns the smallest plus one. With ids {1,2,3,5}
            // and beginId 0: candidates 0,1,2 have taken successors, 3 does not, so the result is
            // 3 + 1 = 4.
            String sql = "SELECT MIN(" + idName + ") + 1 FROM ";
            // UNION with beginId guarantees at least one candidate row even when the table is
            // empty, so an empty table with beginId 100 yields 101.
            sql += "(SELECT " + idName + " from " + tableName + " UNION SELECT " + beginId + " )";
            sql += " T1 WHERE T1." + idName + ">=" + beginId;
            sql += " AND (T1." + idName + "+1) NOT IN (SELECT " + idName + " FROM " + tableName + ");";

            SQLiteConnection conn = getConn();
            try
            {
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = sql;
                cmd.Connection = conn;
                using (SQLiteDataReader read = cmd.ExecuteReader())
                if (read.Read())
                {
                    // MIN over no qualifying rows gives NULL, which is treated like an empty table
                    // and yields beginId + 1.
                    if (read.IsDBNull(0))
                    {
                        return beginId + 1;
                    }
                    return read.GetInt32(0);
                }
                else
                {
                    return beginId + 1;
                }
            }
            catch (Exception)
            {
                // Any failure, such as an unknown table or column name, yields -1 without a
                // message, so callers must check for a negative id before inserting.
                return -1;
            }

        }
        #endregion

        #region 从Sql语句获取DataTable类型结果集
        //str 为sql查询语句
        public static DataTable getTableFromSql(String str)
        {
            // The "result" table is created before filling so that the method returns that (empty)
            // table instead of null when the query fails.
            DataSet ds = new DataSet();
            ds.Tables.Add("result");  //DataSet中可以包含多个数据表,先生成表
            try
            {
                // getConn is inside the try, so a failure to open the menu file is reported by the
                // same warning as a bad query.
                SQLiteConnection sql_conn = getConn();
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(str, sql_conn);
                adapter.Fill(ds, "result");
            }
            catch (Exception ex)
            {
                // This call's result is discarded; the message box shows the full exception text.
                ex.GetBaseException();
                MessageBox.Show(ex.ToString(), Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return ds.Tables["result"];

        }
        #endregion

        #region 执行修改语句并返回结果(insert update delete)
        //执行修改语句并返回结果(insert update delete)
        //strSql insert update delete语句
        //成功返回0，失败返回-1
        public static int ExecuteSQL(String strSql)
        {
            // Statements run on the shared connection, so inside Synchronise they become part of
            // its open transaction; a failure here shows a warning and returns -1 without
            // throwing, so it does not trigger the caller's rollback.
            try
            {
                SQLiteConnection conn = getConn();
                SQLiteCommand cmd = new SQLiteCommand(strSql, conn);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return -1;

            }
            return 0;
        }
        #endregion

        #region 从原Id拷贝到新Id
        /// <summary>
        /// 从原Id拷贝内容到新Id，并新插入Id所在的行
        /// </summary>
        /// <param name="strCopyId">被拷贝Id</param>
        /// <param name="toId">粘贴到的新Id</param>
        /// <param name="tableName">表名</param>
        /// <param name="idName">表中Id名</param>
        /// <returns></returns>
        public static int copyFromId(String strCopyId, String toId, String tableName, String idName)
        {
            // The source row is fetched with a parameter for the id, while the table and column
            // names are concatenated into the SQL.
            String str = "select * from " + tableName;//记录
            str += " where " + idName + "=@copyId";
            SQLiteCommand cmd = new SQLiteCommand(str);
            cmd.Parameters.AddWithValue("@copyId", strCopyId);
            DataTable dt = getTableFromCommand(cmd);

            // getTableFromCommand returns its pre-created table even when the query fails, so the
            // row-count check below is what stops the copy when nothing was read.
            if (dt == null)
            {
                return -1;
            }

            if (dt.Rows.Count <= 0)
            {
                return -1;
            }

            // A fresh command is built because the insert needs its own parameter set, starting
            // with @toId.
            cmd = new SQLiteCommand();
            str = "insert into " + tableName + "(";
            // Column list for the insert: DateTime columns are left out so that the new row gets
            // whatever the table supplies for them; every other column is copied in its SELECT
            // order.
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                if (dt.Columns[i].DataType == Type.GetType("System.DateTime"))
                {
                    continue;
                }
                str += dt.Columns[i].ColumnName;
                if (i < dt.Columns.Count - 1)
                {
                    str += ",";
                }
            }
            // A skipped DateTime column at the end leaves a trailing comma in each list.
            str = str.TrimEnd(',') + ") values(@toId,";
            cmd.Parameters.AddWithValue("@toId", toId);

            for (int i = 1; i < dt.Columns.Count; i++)
            {
                if (dt.Columns[i].DataType == Type.GetType("System.DateTime"))
                {
                    continue;
                }
                // Parameter names use the column index, so a skipped DateTime column leaves a gap
                // (@p1, @p3) and names stay matched to their columns.
                str = str + "@p" + i;
                // Every copied value is sent as it was read, NULL as NULL.
                cmd.Parameters.AddWithValue("@p" + i, dt.Rows[0][i]);
                if (i < dt.Columns.Count - 1)
                {
                    str += ",";
                }
            }
            str = str.TrimEnd(',') + ")";

            cmd.CommandText = str;
            // The insert runs through the fill helper; it returns no rows, and a failure only
            // shows that helper's warning.
            getTableFromCommand(cmd);
            // The result is 0 once the source row has been found, whatever the insert's outcome
            // was.
            return 0;

        }

        /// <summary>
        /// Like getTableFromSql but for a parameterised command; it attaches the shared connection
        /// itself, so callers build commands without a connection.
        /// </summary>
        private static DataTable getTableFromCommand(SQLiteCommand cmd)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add("result");
            try
            {
                cmd.Connection = getConn();
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                adapter.Fill(ds, "result");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return ds.Tables["result"];
        }
        #endregion

        #region string类型转数据库可接受的类型
        /// <summary>
        /// string类型转数据库可接受的类型
        /// eg: a'b --> a''b
        /// </summary>
        /// <param name="orgStr"></param>
        /// <returns></returns>
        public static string DbFormatStr(string orgStr)
        {
            // Doubling single quotes lets the value sit inside a '...' SQL literal, as in the
            // summary's example; a null orgStr throws here.
            string str = orgStr.Replace("'", "''");
            return str;
        }
        #endregion

        #region String->Int
        /// <summary>
        /// 将字符串转换为整形
        /// </summary>
        /// <param name="str">输入的字符串</param>
        /// <returns>-1为不能转换成整形</returns>
        public static int Convert2Int(string str)
        {
            // -1 is returned for any string Convert.ToInt32 rejects, such as "abc", "12.5" or
            // "3000000000" (out of Int32 range).
            int id = -1;
            try
            {
                id = Convert.ToInt32(str);
            }
            catch (Exception)
            {
            }

            return id;
        }
        #endregion

        #region DataGridView标准化
        /// <summary>
        /// 设置DataGridView的一般属性，主要是颜色等
        /// </summary>
        /// <param name="dgv"></param>
        public static void SetDataView(DataGridView dgv)
        {
            // Plain rows are grey and alternate rows and the empty area are ivory, giving striped
            // grids.
            dgv.RowsDefaultCellStyle.BackColor = Color.FromArgb(194, 194, 194);
            dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.Ivory;
            dgv.BackgroundColor = Color.Ivory;
        }
        #endregion

        #region 图片
        /// <summary>
        /// 菜品等的图片只保存文件名，读取时从 ./file/image 取，所以别处选的图片先复制到那里。返回文件名（没有图片时为 null）
        /// </summary>
        public static string CopyToImageFolder(string location)
        {
            // GetFileName keeps only the last path segment, so images from different folders with
            // the same file name end up as one file in ./file/image.
            string name = Path.GetFileName(location);
            // The copy overwrites an existing file of that name; it is skipped when the source
            // already is that file, as explained on SameFile.
            if (name != null && !SameFile(location, "./file/image/" + name))
                File.Copy(location, "./file/image/" + name, true);
            return name;
        }

        /// <summary>
        /// 两个路径是否指向同一文件：Mono 把文件复制到自身时会把它清空，所以这时不复制
        /// </summary>
        public static bool SameFile(string path1, string path2)
        {
            // Both paths are made absolute against the current directory and compared as strings,
            // so "./file/image/a.png" and a full path to that same file count as equal.
            return Path.GetFullPath(path1) == Path.GetFullPath(path2);
        }
        #endregion

        #region 打包平板下载的资源
        /// <summary>
        /// 把菜单文件 file/menu.db3 和 file/image 下的图片打成一个 zip（menu.db3、image/...），供平板下载。
        /// zipFile 为 null 时写 file/res.zip
        /// </summary>
        public static void UpdateZipRes(string zipFile)
        {
            // File.Create overwrites an existing zip, so each call produces a fresh archive rather
            // than adding to the old one.
            if (zipFile == null) zipFile = "file/res.zip";
            using (ICSharpCode.SharpZipLib.Zip.ZipOutputStream zip = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(File.Create(zipFile)))
            {
                // The menu file is added first and under a bare name, so the tablet sees menu.db3
                // at the archive root.
                AddZipEntry(zip, "file/menu.db3", "menu.db3");
                if (Directory.Exists("file/image"))
                {
                    // Only files directly inside file/image are packed, under "image/"; subfolders
                    // are not walked, and a missing image folder still yields a zip holding just
                    // the menu file.
                    foreach (string f in Directory.GetFiles("file/image"))
                        AddZipEntry(zip, f, "image/" + Path.GetFileName(f));
                }
            }
        }

        /// <summary>
        /// Each entry must be opened with PutNextEntry, filled and closed with CloseEntry before
        /// the next one starts; the entry time copies the file's last-write time.
        /// </summary>
        private static void AddZipEntry(ICSharpCode.SharpZipLib.Zip.ZipOutputStream zip, string file, string name)
        {
            zip.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry(name) { DateTime = File.GetLastWriteTime(file) });
            // The menu file stays open on the shared connection, so it is read with shared access.
            using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                fs.CopyTo(zip);
            // Closing the entry finishes its compressed data so the next PutNextEntry starts
            // cleanly.
            zip.CloseEntry();
        }
        #endregion

        #region 数据库同步程序
        /// <summary>
        /// Order of work: rotate backups, open a Serializable transaction on the shared connection,
        /// refresh each local table from the POS server, delete local items the server no longer
        /// has, disable bargain items, then commit; any exception rolls everything back.
        /// </summary>
        public static void Synchronise()
        {
            // The current directory is set first because both the backup paths below and the
            // relative path in sql_conn_str depend on it.
            System.IO.Directory.SetCurrentDirectory(Application.StartupPath);
            string strFile = Directory.GetCurrentDirectory() + "\\file\\menu.db3";
            string strBackup = Directory.GetCurrentDirectory() + "\\file\\menu_backup.db3";
            string strBackup_2 = Directory.GetCurrentDirectory() + "\\file\\menu_backup_2.db3";

            // Two backup generations are kept: the oldest is deleted, the previous backup becomes
            // menu_backup_2, and the current file becomes menu_backup. Errors in these file steps
            // happen before the try and reach the caller.
            File.Delete(strBackup_2);

            if (File.Exists(strBackup))
                File.Move(strBackup, strBackup_2);

            // The copy is taken before any change, so menu_backup.db3 always holds the state
            // before this run.
            File.Copy(strFile, strBackup, true);

            // Collects every item id read from the server; after all tables are refreshed, local
            // menu items whose id is missing here are deleted.
            List<int> itemIdList = new List<int>();//菜单项目的ID的列表，用来删除新库中没有的菜单项目

            //创建进度条
            SyncProgress sp = new SyncProgress();
            sp.Show();

            string sql_str;
            OdbcConnection mysqlConnection;
            SQLiteConnection sqlLiteConnection;

            sql_str = "DSN=agile_pos";
            // The ODBC connection is only created here; it is opened inside the try so that a
            // missing data source is caught and rolled back.
            mysqlConnection = new OdbcConnection(sql_str);
            sqlLiteConnection = DbHelper.getConn();
            OdbcCommand mysqlCommand = new OdbcCommand();
            mysqlCommand.Connection = mysqlConnection;
            SQLiteCommand sqlLiteCommand = new SQLiteCommand();
            sqlLiteCommand.Connection = sqlLiteConnection;
            // The progress window gets a fixed step for setup and then one step per row copied.
            sp.Increase(5);
            //Transaction
            SQLiteTransaction transaction = sqlLiteConnection.BeginTransaction(IsolationLevel.Serializable);

            SQLiteDataReader sqlLitereader = null;

            try
            {
                // The ODBC data source must be configured on this machine. A failure to open it lands in
                // the catch below, before anything is written, so the local file stays unchanged.
                mysqlConnection.Open();
                #region menu_item表
                // Rows with a NULL slu_id fail both tests and, like rows with slu_id 9999, are
                // skipped; their ids never enter itemIdList, so any local copies are deleted near
                // the end.
                mysqlCommand.CommandText = "select * from menu_item LEFT JOIN menu_item_class ON menu_item.class_id=menu_item_class.item_class_id WHERE slu_id=-1 OR slu_id <>9999";
                OdbcDataReader mysqlreader = mysqlCommand.ExecuteReader();
                while (mysqlreader.Read())
                {
                    string id = mysqlreader["item_id"].ToString();
                    itemIdList.Add(System.Convert.ToInt32(id));
                    //看看表有没有，如果有就更新
                    sqlLiteCommand.CommandText = "select count(*) from menu_item where menu_item_id=@menu_item_id";
                    sqlLiteCommand.Parameters.Clear();
                    sqlLiteCommand.Parameters.AddWithValue("@menu_item_id", id);
                    sqlLitereader = sqlLiteCommand.ExecuteReader();
                    if (sqlLitereader.Read())
                    {
                        SQLiteCommand cmdInsert = new SQLiteCommand();
                        cmdInsert.Connection = sqlLiteConnection;

                        string itemName = mysqlreader["item_name1"].ToString();
                        int is_weightOrdinal = mysqlreader.GetOrdinal("weight_entry_required");
                        int is_weight = 0;
                        try
                        {
                            // weight_entry_required is read as a boolean and stored as 0 or 1;
                            // NULL or any value GetBoolean cannot read leaves 0.
                            is_weight = System.Convert.ToInt32(mysqlreader.GetBoolean(is_weightOrdinal));
                        }
                        catch (Exception)
                        {
                        }

                        // The same parameter set serves both the insert and the update below;
                        // parameters the chosen statement does not use are left unused.
                        cmdInsert.Parameters.AddWithValue("@menu_item_id", id);
                        cmdInsert.Parameters.AddWithValue("@menu_item_name", itemName);
                        cmdInsert.Parameters.AddWithValue("@nlu", mysqlreader["nlu"].ToString());
                        cmdInsert.Parameters.AddWithValue("@condiment", mysqlreader["required_condiment"]);
                        cmdInsert.Parameters.AddWithValue("@item_type", mysqlreader["item_type"]);
                        cmdInsert.Parameters.AddWithValue("@price_1", mysqlreader["price_1"]);
                        cmdInsert.Parameters.AddWithValue("@unit_1", mysqlreader["unit_1"].ToString());
                        cmdInsert.Parameters.AddWithValue("@price_2", mysqlreader["price_2"]);
                        cmdInsert.Parameters.AddWithValue("@unit_2", mysqlreader["unit_2"].ToString());
                        cmdInsert.Parameters.AddWithValue("@price_3", mysqlreader["price_3"]);
                        cmdInsert.Parameters.AddWithValue("@unit_3", mysqlreader["unit_3"].ToString());
                        cmdInsert.Parameters.AddWithValue("@price_4", mysqlreader["price_4"]);
                        cmdInsert.Parameters.AddWithValue("@unit_4", mysqlreader["unit_4"].ToString());
                        cmdInsert.Parameters.AddWithValue("@slu", mysqlreader["slu_id"].ToString());
                        cmdInsert.Parameters.AddWithValue("@is_weight", is_weight.ToString());

                        if (sqlLitereader.GetInt32(0) == 0)//没有
                        {
                            // New items get slu_id 0 and disable 0; slu_id from the server goes to
                            // the separate slu column.
                            cmdInsert.CommandText = "insert into menu_item(menu_item_id,slu_id,menu_item_name,nlu,condiment,item_type,";
                            cmdInsert.CommandText += "price_1,unit_1,price_2,unit_2,price_3,unit_3,price_4,unit_4,slu,disable,is_weight) values(";
                            cmdInsert.CommandText += "@menu_item_id,0,@menu_item_name,@nlu,@condiment,@item_type,"
                                + "@price_1,@unit_1,@price_2,@unit_2,@price_3,@unit_3,@price_4,@unit_4,@slu,0,@is_weight);";
                            cmdInsert.ExecuteNonQuery();
                        }
                        else//有
                        {
                            // Existing rows are updated in place, which keeps local columns not
                            // listed here; disable is reset to 0 so an item disabled by an earlier
                            // run is re-enabled unless the bargain step below disables it again.
                            cmdInsert.CommandText = "update menu_item set menu_item_name=@menu_item_name"
                             + ",nlu=@nlu,condiment=@condiment,item_type=@item_type"
                             + ",price_1=@price_1,unit_1=@unit_1"
                             + ",price_2=@price_2,unit_2=@unit_2"
                             + ",price_3=@price_3,unit_3=@unit_3"
                             + ",price_4=@price_4,unit_4=@unit_4"
                             + ",slu=@slu,is_weight=@is_weight,disable=0" + " where menu_item_id=@menu_item_id";
                            cmdInsert.ExecuteNonQuery();
                        }
                    }
                    // The count reader is closed on every row before sqlLiteCommand is reused for
                    // the next item's reader.
                    sqlLitereader.Close();
                    sp.Increase(1);

                }
                mysqlreader.Close();
                sqlLiteCommand.Parameters.Clear();
                #endregion


                #region condiment_groups
                // The remaining lookup tables are dropped, recreated and refilled from the server
                // rather than merged; since SQLite DDL is transactional, a rollback also restores
                // the dropped tables.
                sqlLiteCommand.CommandText = "DROP TABLE IF EXISTS condiment_groups";
                sqlLiteCommand.ExecuteNonQuery();
                sqlLiteCommand.CommandText = "CREATE TABLE [condiment_groups] ([groups_id] INT,[groups_name] TEXT);";
                sqlLiteCommand.ExecuteNonQuery();



                //插入条目
                mysqlCommand.CommandText = "select * from condiment_groups;";
                mysqlreader = mysqlCommand.ExecuteReader();
                while (mysqlreader.Read())
                {
                    SQLiteCommand cmdInsert = new SQLiteCommand();
                    cmdInsert.Connection = sqlLiteConnection;
                    // groups_id is read from the server column named scomdiment_groups_id and the
                    // name from comdiment_groups_name, spelled as given.
                    cmdInsert.CommandText = "REPLACE INTO condiment_groups(groups_id,groups_name)VALUES (";
                    cmdInsert.CommandText += "@groups_id,@groups_name";
                    cmdInsert.CommandText += ")";
                    cmdInsert.Parameters.AddWithValue("@groups_id", mysqlreader["scomdiment_groups_id"]);
                    cmdInsert.Parameters.AddWithValue("@groups_name", mysqlreader["comdiment_groups_name"].ToString());
                    cmdInsert.ExecuteNonQuery();
                    sp.Increase(1);
                }

                mysqlreader.Close();
                #endregion


                #region condiment_membership
                sqlLiteCommand.CommandText = "DROP TABLE IF EXISTS condiment_membership";
                sqlLiteCommand.ExecuteNonQuery();
                sqlLiteCommand.CommandText = "CREATE TABLE [condiment_membership] ([condiment_groups_id] INT,[menu_item_id] INT);";
                sqlLiteCommand.ExecuteNonQuery();



                //插入条目
                mysqlCommand.CommandText = "select distinct * from condiment_membership;";
                mysqlreader = mysqlCommand.ExecuteReader();
                while (mysqlreader.Read())
                {
                    SQLiteCommand cmdInsert = new SQLiteCommand();
                    cmdInsert.Connection = sqlLiteConnection;
                    cmdInsert.CommandText = "INSERT INTO condiment_membership(condiment_groups_id,menu_item_id)VALUES (";
                    cmdInsert.CommandText += "@condiment_groups_id,@menu_item_id";
                    cmdInsert.CommandText += ")";
                    cmdInsert.Parameters.AddWithValue("@condiment_groups_id", mysqlreader["condiment_groups_id"]);
                    cmdInsert.Parameters.AddWithValue("@menu_item_id", mysqlreader["menu_item_id"].ToString());
                    cmdInsert.ExecuteNonQuery();
                    sp.Increase(1);
                }
                mysqlreader.Close();
                #endregion

                #region reasons
                sqlLiteCommand.CommandText = "DROP TABLE IF EXISTS reasons";
                sqlLiteCommand.ExecuteNonQuery();
                sqlLiteCommand.CommandText = "CREATE TABLE [reasons] ([reason_id] INT,[reason_name] TEXT);";
                sqlLiteCommand.ExecuteNonQuery();



                //插入条目
                mysqlCommand.CommandText = "select * from reasons;";
                mysqlreader = mysqlCommand.ExecuteReader();
                while (mysqlreader.Read())
                {
                    SQLiteCommand cmdInsert = new SQLiteCommand();
                    cmdInsert.Connection = sqlLiteConnection;
                    cmdInsert.CommandText = "INSERT INTO reasons(reason_id,reason_name)VALUES (";
                    cmdInsert.CommandText += "@reason_id,@reason_name";
                    cmdInsert.CommandText += ")";
                    cmdInsert.Parameters.AddWithValue("@reason_id", mysqlreader["reason_id"]);
                    cmdInsert.Parameters.AddWithValue("@reason_name", mysqlreader["reason_name"].ToString());
                    cmdInsert.ExecuteNonQuery();
                    sp.Increase(1);
                }

                mysqlreader.Close();
                #endregion
                #region menu_item_slu

                sqlLiteCommand.CommandText = "DROP TABLE IF EXISTS menu_item_slu";
                sqlLiteCommand.ExecuteNonQuery();
                //系统管理slu体系，因为其中的组不作为菜式的slu项目
                sqlLiteCommand.CommandText = "CREATE TABLE [menu_item_slu] ([slu_id] INT,[major_group] INT,[slu_name] TEXT);";
                sqlLiteCommand.ExecuteNonQuery();

                //插入条目
                mysqlCommand.CommandText = "select * from descriptors_menu_item_slu,item_main_group " +
                    "WHERE descriptors_menu_item_slu.dmi_slu_id=item_main_group.second_group_id " +
                    "AND dmi_slu_id NOT IN(SELECT second_group_id FROM item_main_group WHERE main_group_id=9999);";
                mysqlreader = mysqlCommand.ExecuteReader();
                while (mysqlreader.Read())
                {
                    SQLiteCommand cmdInsert = new SQLiteCommand();
                    cmdInsert.Connection = sqlLiteConnection;
                    cmdInsert.CommandText = "INSERT INTO menu_item_slu(slu_id,major_group,slu_name)VALUES (";
                    cmdInsert.CommandText += "@slu_id,@major_group,@slu_name";
                    cmdInsert.CommandText += ")";
                    cmdInsert.Parameters.AddWithValue("@slu_id", mysqlreader["dmi_slu_id"]);
                    cmdInsert.Parameters.AddWithValue("@major_group", mysqlreader["main_group_id"]);
                    cmdInsert.Parameters.AddWithValue("@slu_name", mysqlreader["dmi_slu_name"].ToString());
                    cmdInsert.ExecuteNonQuery();
                    sp.Increase(1);
                }

                mysqlreader.Close();
                #endregion

                #region 桌号表 table
                sqlLiteCommand.CommandText = "DROP TABLE IF EXISTS tables";
                sqlLiteCommand.ExecuteNonQuery();
                // table_status and description exist in the local schema but are not filled below,
                // so they stay NULL.
                sqlLiteCommand.CommandText = "CREATE TABLE [tables] ([table_id]  INTEGER NOT NULL,[table_name]  TEXT,[seat_num]  INTEGER,[table_status]  INTEGER,[description]  TEXT,[rvc_center_id]  INTEGER,[floor]  INTEGER)";
                sqlLiteCommand.ExecuteNonQuery();
                // Only server tables with table_status other than 6 and a positive table_id are
                // copied.
                mysqlCommand.CommandText = "select * from tables WHERE table_status<>6 AND table_id>0;";
                mysqlreader = mysqlCommand.ExecuteReader();
                while (mysqlreader.Read())
                {
                    SQLiteCommand cmdInsert = new SQLiteCommand();
                    cmdInsert.Connection = sqlLiteConnection;
                    cmdInsert.CommandText = "INSERT INTO tables(table_id,table_name,seat_num,rvc_center_id,floor)VALUES (";
                    cmdInsert.CommandText += "@table_id,@table_name,@seat_num,@rvc_center_id,@floor)";
                    cmdInsert.Parameters.AddWithValue("@table_id", mysqlreader["table_id"]);
                    cmdInsert.Parameters.AddWithValue("@table_name", mysqlreader["table_name"].ToString());
                    cmdInsert.Parameters.AddWithValue("@seat_num", mysqlreader["seat_num"]);
                    cmdInsert.Parameters.AddWithValue("@rvc_center_id", mysqlreader["rvc_center_id"]);
                    cmdInsert.Parameters.AddWithValue("@floor", mysqlreader["floor"]);
                    cmdInsert.ExecuteNonQuery();
                    sp.Increase(1);
                }
                mysqlreader.Close();
                #endregion

                #region 餐厅 rvc_center
                sqlLiteCommand.CommandText = "DROP TABLE IF EXISTS rvc_center";
                sqlLiteCommand.ExecuteNonQuery();
                sqlLiteCommand.CommandText = "CREATE TABLE [rvc_center] ([rvc_center_id]  INTEGER,[rvc_center_name]  TEXT(30))";
                sqlLiteCommand.ExecuteNonQuery();
                mysqlCommand.CommandText = "select * from rvc_center;";
                mysqlreader = mysqlCommand.ExecuteReader();
                while (mysqlreader.Read())
                {
                    SQLiteCommand cmdInsert = new SQLiteCommand();
                    cmdInsert.Connection = sqlLiteConnection;
                    cmdInsert.CommandText = "INSERT INTO rvc_center(rvc_center_id,rvc_center_name)VALUES (";
                    cmdInsert.CommandText += "@rvc_center_id,@rvc_center_name)";
                    cmdInsert.Parameters.AddWithValue("@rvc_center_id", mysqlreader["rvc_center_id"]);
                    cmdInsert.Parameters.AddWithValue("@rvc_center_name", mysqlreader["rvc_center_name"].ToString());
                    cmdInsert.ExecuteNonQuery();
                    sp.Increase(1);
                }
                mysqlreader.Close();
                #endregion

                #region 套餐选项 course_group
                sqlLiteCommand.CommandText = "DROP TABLE IF EXISTS course_group";
                sqlLiteCommand.ExecuteNonQuery();
                sqlLiteCommand.CommandText = "CREATE TABLE [course_group] ([course_group_id] INT,[course_group_name] TEXT,[menu_item_id] INT,";
                sqlLiteCommand.CommandText = sqlLiteCommand.CommandText + "[is_must] INT,[choose_num] INT,[slu_id] INT);";
                sqlLiteCommand.ExecuteNonQuery();
                mysqlCommand.CommandText = "select * from course_group;";
                mysqlreader = mysqlCommand.ExecuteReader();
                while (mysqlreader.Read())
                {
                    SQLiteCommand cmdInsert = new SQLiteCommand();
                    cmdInsert.Connection = sqlLiteConnection;
                    // No column list is given, so the parameter order must match the CREATE TABLE
                    // order above; adding a column to one without the other breaks the insert.
                    cmdInsert.CommandText = "INSERT INTO course_group VALUES (";
                    cmdInsert.CommandText += "@course_group_id,@course_group_name,@menu_item_id,@is_must,@choose_num,@slu_id)";
                    cmdInsert.Parameters.AddWithValue("@course_group_id", mysqlreader["course_group_id"]);
                    cmdInsert.Parameters.AddWithValue("@course_group_name", mysqlreader["course_group_name"].ToString());
                    cmdInsert.Parameters.AddWithValue("@menu_item_id", mysqlreader["menu_item_id"]);
                    cmdInsert.Parameters.AddWithValue("@is_must", mysqlreader["is_must"]);
                    cmdInsert.Parameters.AddWithValue("@choose_num", mysqlreader["choose_num"]);
                    cmdInsert.Parameters.AddWithValue("@slu_id", mysqlreader["slu_id"]);
                    cmdInsert.ExecuteNonQuery();
                    sp.Increase(1);
                }
                mysqlreader.Close();
                #endregion

                #region 套餐选项明细 course_detail
                sqlLiteCommand.CommandText = "DROP TABLE IF EXISTS course_detail";
                sqlLiteCommand.ExecuteNonQuery();
                sqlLiteCommand.CommandText = "CREATE TABLE [course_detail] ([detail_id] INT,[course_group_id] INT,[menu_item_id] INT,";
                sqlLiteCommand.CommandText = sqlLiteCommand.CommandText + "[item_course_name] TEXT,[unit] TEXT,[num] REAL,[price] REAL);";
                sqlLiteCommand.ExecuteNonQuery();
                mysqlCommand.CommandText = "select * from course_detail;";
                mysqlreader = mysqlCommand.ExecuteReader();
                while (mysqlreader.Read())
                {
                    SQLiteCommand cmdInsert = new SQLiteCommand();
                    cmdInsert.Connection = sqlLiteConnection;
                    cmdInsert.CommandText = "INSERT INTO course_detail VALUES (";
                    cmdInsert.CommandText += "@detail_id,@course_group_id,@menu_item_id,@item_course_name,@unit,@num,@price)";
                    cmdInsert.Parameters.AddWithValue("@detail_id", mysqlreader["detail_id"]);
                    cmdInsert.Parameters.AddWithValue("@course_group_id", mysqlreader["course_group_id"]);
                    cmdInsert.Parameters.AddWithValue("@menu_item_id", mysqlreader["menu_item_id"]);
                    cmdInsert.Parameters.AddWithValue("@item_course_name", mysqlreader["item_course_name"].ToString());
                    cmdInsert.Parameters.AddWithValue("@unit", mysqlreader["unit"].ToString());
                    cmdInsert.Parameters.AddWithValue("@num", mysqlreader["num"]);
                    cmdInsert.Parameters.AddWithValue("@price", mysqlreader["price"]);
                    cmdInsert.ExecuteNonQuery();
                    sp.Increase(1);
                }
                mysqlreader.Close();
                #endregion

                #region 打印堂口 print_class
                sqlLiteCommand.CommandText = "DROP TABLE IF EXISTS print_class";
                sqlLiteCommand.ExecuteNonQuery();
                sqlLiteCommand.CommandText = "CREATE TABLE [print_class] ([class_id] INT,[class_name] TEXT)";
                sqlLiteCommand.ExecuteNonQuery();
                mysqlCommand.CommandText = "select * from print_class;";
                mysqlreader = mysqlCommand.ExecuteReader();
                while (mysqlreader.Read())
                {
                    SQLiteCommand cmdInsert = new SQLiteCommand();
                    cmdInsert.Connection = sqlLiteConnection;
                    cmdInsert.CommandText = "INSERT INTO print_class VALUES (";
                    cmdInsert.CommandText += "@class_id,@class_name)";
                    cmdInsert.Parameters.AddWithValue("@class_id", mysqlreader["print_class_id"]);
                    cmdInsert.Parameters.AddWithValue("@class_name", mysqlreader["print_class_name"].ToString());
                    cmdInsert.ExecuteNonQuery();
                    sp.Increase(1);
                }
                mysqlreader.Close();
                #endregion

                #region macros_value
                // macros is not dropped: existing local settings are kept and only these values
                // are written. Whether REPLACE overwrites an existing row depends on a uniqueness
                // constraint on macros_name in the local table.
                mysqlCommand.CommandText = "select restaurant_name from restaurant;";
                mysqlreader = mysqlCommand.ExecuteReader();
                // Only the first restaurant row is used; when the server has none, the local
                // RESTAURANT_NAME stays as it was.
                if (mysqlreader.Read())
                {
                    SQLiteCommand cmdInsert = new SQLiteCommand();
                    cmdInsert.Connection = sqlLiteConnection;
                    cmdInsert.CommandText = "REPLACE INTO macros(macros_name,macros_value)VALUES (";
                    cmdInsert.CommandText += "'RESTAURANT_NAME',@macros_value)";
                    cmdInsert.Parameters.AddWithValue("@macros_value", mysqlreader[0].ToString());
                    cmdInsert.ExecuteNonQuery();
                    sp.Increase(1);
                }
                mysqlreader.Close();
                //货币单位
                mysqlCommand.CommandText = "select macros_value from macros WHERE macros_name='CURRENCY'";
                mysqlreader = mysqlCommand.ExecuteReader();
                if (mysqlreader.Read())
                {
                    SQLiteCommand cmdInsert = new SQLiteCommand();
                    cmdInsert.Connection = sqlLiteConnection;
                    cmdInsert.CommandText = "REPLACE INTO macros(macros_name,macros_value)VALUES (";
                    cmdInsert.CommandText += "'CURRENCY',@macros_value)";
                    cmdInsert.Parameters.AddWithValue("@macros_value", mysqlreader[0].ToString());
                    cmdInsert.ExecuteNonQuery();
                    sp.Increase(1);
                }
                mysqlreader.Close();
                //点单合并设置
                mysqlCommand.CommandText = "select macros_value from macros WHERE macros_name='NO_AUTO_COMBINE'";
                mysqlreader = mysqlCommand.ExecuteReader();
                if (mysqlreader.Read())
                {
                    SQLiteCommand cmdInsert = new SQLiteCommand();
                    cmdInsert.Connection = sqlLiteConnection;
                    cmdInsert.CommandText = "REPLACE INTO macros(macros_name,macros_value)VALUES (";
                    cmdInsert.CommandText += "'NO_AUTO_COMBINE',@macros_value)";
                    cmdInsert.Parameters.AddWithValue("@macros_value", mysqlreader[0].ToString());
                    cmdInsert.ExecuteNonQuery();
                    sp.Increase(1);
                }
                mysqlreader.Close();
                #endregion

                //移出远程服务器没有的菜单项
                //取出本地的菜单项目
                sql_str = "select menu_item_id from menu_item";
                // This read and the deletes below go through the shared connection, so they see
                // the uncommitted rows written above and are part of the same transaction.
                DataTable resultTable = DbHelper.getTableFromSql(sql_str);

                List<int> needRemove = new List<int>();
                for (int i = 0; i < resultTable.Rows.Count; i++)
                {
                    int menu_id = System.Convert.ToInt32(resultTable.Rows[i]["menu_item_id"].ToString());
                    // IndexOf is a linear search, so this check takes time proportional to local
                    // items times server items.
                    if (itemIdList.IndexOf(menu_id) < 0)
                    {
                        needRemove.Add(menu_id);
                    }
                }
                for (int i = 0; i < needRemove.Count; i++)
                {
                    // A failed delete only shows ExecuteSQL's warning; it does not throw, so the
                    // transaction still commits.
                    sql_str = "DELETE from menu_item where menu_item_id = " + needRemove[i].ToString();
                    DbHelper.ExecuteSQL(sql_str);
                }

                #region 屏蔽已经过去的特价菜，和特价菜库存为0的菜式
                // This must run after the menu_item refresh, which sets disable=0 on every updated
                // item; doing it earlier would undo the disabling. Types 1 and 3 are disabled
                // outright, type 2 only when bargain_num_cur is 0 or less.
                mysqlCommand.CommandText = "select * from bargain_price_item where bargain_stype=1 OR bargain_stype=3 OR(bargain_stype=2 AND bargain_num_cur<=0);";
                mysqlreader = mysqlCommand.ExecuteReader();
                while (mysqlreader.Read())
                {
                    SQLiteCommand cmdInsert = new SQLiteCommand();
                    cmdInsert.Connection = sqlLiteConnection;
                    cmdInsert.CommandText = "UPDATE menu_item set disable=1 where menu_item_id=";
                    cmdInsert.CommandText += "@menu_item_id";
                    // bargain_item_number is matched against menu_item_id; ids with no local item
                    // update nothing.
                    cmdInsert.Parameters.AddWithValue("@menu_item_id", mysqlreader["bargain_item_number"].ToString());
                    cmdInsert.ExecuteNonQuery();
                }
                mysqlreader.Close();
                #endregion

                // Nothing written above is visible in the menu file to other connections until
                // this commit.
                transaction.Commit();
            }
            catch (Exception ex)
            {
                // The local reader may still be open when the failure happened mid-loop, so it is
                // disposed before the rollback.
                if (sqlLitereader != null)
                {
                    sqlLitereader.Dispose();
                }
                transaction.Rollback();
                MessageBox.Show(ex.Message, Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            // Reached on both success and failure, so the progress window always closes and the
            // POS server connection is released.
            sp.Dispose();
            mysqlConnection.Dispose();
        }
        #endregion

        #region 登录账号 (POS服务器)
        /// <summary>
        /// Reads the login account and its password from the POS server's database (DSN agile_pos, as Synchronise);
        /// both stay empty, after a warning, when it cannot be read.
        /// </summary>
        public static void GetUser(out string id, out string pwd)
        {
            // Both outputs start empty so they are always assigned, and stay empty when the query
            // fails or the account table has no rows.
            id = "";
            pwd = "";
            try
            {
                using (OdbcConnection conn = new OdbcConnection("DSN=agile_pos"))
                {
                    conn.Open();
                    // Only the first row in account_id order is read; further accounts are
                    // ignored.
                    OdbcCommand cmd = new OdbcCommand("select account_id,account_pwd from account order by account_id", conn);
                    OdbcDataReader read = cmd.ExecuteReader();
                    if (read.Read())
                    {
                        id = read[0].ToString();
                        pwd = read[1].ToString();
                    }
                    read.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Saves the account's password in the POS server's database. As ExecuteSQL: 0 when saved, -1 (after a
        /// warning) when it failed.
        /// </summary>
        public static int SetUser(string id, string pwd)
        {
            // Opens its own ODBC connection, separate from the shared SQLite one, and disposes it
            // when the statement is done.
            try
            {
                using (OdbcConnection conn = new OdbcConnection("DSN=agile_pos"))
                {
                    conn.Open();
                    // ODBC parameters are positional ?, so the values must be added in the order
                    // pwd then id; the names given to AddWithValue are not used for matching.
                    OdbcCommand cmd = new OdbcCommand("update account set account_pwd=? where account_id=?", conn);
                    cmd.Parameters.AddWithValue("@account_pwd", pwd);
                    cmd.Parameters.AddWithValue("@account_id", id);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return -1;
            }
            // 0 is also returned when no account has that id, because the count of updated rows is
            // not checked.
            return 0;
        }
        #endregion
    }
}
