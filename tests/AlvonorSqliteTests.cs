using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using alvonor;
using Newtonsoft.Json.Linq;
using Xunit;

namespace tests
{
    /// <summary>
    /// SQLiteHelper.ConnectStr is shared, so tests that set it run in this one collection.
    /// </summary>
    [Collection("SQLiteHelper.ConnectStr")]
    public class AlvonorSqliteTests : IDisposable
    {
        private readonly string dbFile = Path.Combine(Path.GetTempPath(), "alvonor_" + Guid.NewGuid().ToString("N") + ".db");

        public void Dispose()
        {
            SQLiteConnection.ClearAllPools();
            File.Delete(dbFile);
        }

        [Fact]
        public void SQLiteHelper_CreatesInsertsQueriesAndRunsTransactions()
        {
            // Each test sets ConnectStr to its own file. In the last test DbSqlite.Open does this,
            // and the SQLiteHelper calls there rely on it.
            SQLiteHelper.ConnectStr = "Data Source=" + dbFile;
            SQLiteHelper.ExecuteNonQuery("CREATE TABLE Link(Id INTEGER PRIMARY KEY, Title TEXT)", CommandType.Text);
            SQLiteHelper.ExecuteNonQuery("INSERT INTO Link(Title) VALUES(@Title)", CommandType.Text, new SQLiteParameter("@Title", "a'b"));

            Assert.True(SQLiteHelper.IsExistTable("Link"));
            // The check compares names exactly, although SQLite itself treats table names without
            // regard to case.
            Assert.False(SQLiteHelper.IsExistTable("link"));
            Assert.Equal("a'b", SQLiteHelper.GetDataTable("SELECT Title FROM Link", CommandType.Text).Rows[0]["Title"]);

            // One item without parameters and one with them commit together.
            Assert.True(SQLiteHelper.ExecuteTrans(new List<SQLite_CommandInfo> {
                new SQLite_CommandInfo("INSERT INTO Link(Title) VALUES('plain')", false),
                new SQLite_CommandInfo("INSERT INTO Link(Title) VALUES(@Title)", false, new[] { new SQLiteParameter("@Title", "param") }) }));
            // SQLite's COUNT(*) comes back as a long, hence 3L.
            Assert.Equal(3L, SQLiteHelper.ExecuteScalar("SELECT COUNT(*) FROM Link", CommandType.Text));

            // A failing statement rolls back the whole transaction.
            Exception ex = Assert.Throws<Exception>(() => SQLiteHelper.ExecuteTrans(new List<string> {
                "INSERT INTO Link(Title) VALUES('lost')", "INSERT INTO Missing VALUES(1)" }));
            // The thrown exception is a plain Exception whose message names the failing statement.
            Assert.Contains("INSERT INTO Missing", ex.Message);
            Assert.Equal(3L, SQLiteHelper.ExecuteScalar("SELECT COUNT(*) FROM Link", CommandType.Text));
        }

        [Fact]
        public void SQLiteHelper_TryConnectTestsTheGivenDatabase()
        {
            SQLiteHelper.ConnectStr = "Data Source=" + dbFile;
            SQLiteHelper.ExecuteNonQuery("CREATE TABLE tblDataSource(Id INTEGER)", CommandType.Text);
            string errMsg = null;

            // TryConnect looks for tblDataSource in the database it is given. An empty in-memory
            // database lacks it, and the message names the table.
            Assert.False(SQLiteHelper.TryConnect("Data Source=:memory:", ref errMsg));
            Assert.Contains("tblDataSource", errMsg);
            // ConnectStr now points elsewhere, which shows that TryConnect uses the string passed
            // to it.
            SQLiteHelper.ConnectStr = "Data Source=:memory:";
            Assert.True(SQLiteHelper.TryConnect("Data Source=" + dbFile, ref errMsg));
        }

        [Fact]
        public void DbSqlite_ReturnsTaobaoLinkColumnsAsJsonWithSavedSettings()
        {
            DbSqlite.Open(dbFile);

            JArray cols = DbSqlite.dt2Json(DbSqlite.QueryTableStructure("TaobaoLink"));
            // Open seeds a new file with 12 column rows for TaobaoLink; an unknown table name
            // gives no rows.
            Assert.Equal(12, cols.Count);
            Assert.Equal("status_nameEvent", cols[0].Value<string>("BUSINESS_FIELD_NAME"));
            Assert.Equal("状态", cols[0].Value<string>("FIELD_CAPTION"));
            Assert.Equal("auction_typeEvent", cols[11].Value<string>("BUSINESS_FIELD_NAME"));
            Assert.Equal("N", cols[0].Value<string>("HIDE_FIELD_DEFAULT_Y_N"));
            Assert.Equal(100, cols[0].Value<int>("DISPLAY_WIDTH"));
            Assert.Empty(DbSqlite.QueryTableStructure("Other").Rows);

            // A user's saved setting overrides the column's default on the next read.
            DbSqlite.ExecuteSqlAnonymity("INSERT INTO DB_TEMP_FIELD(TEMP_SEQ, SOURCE_FIELD_NAME, DISPLAY_WIDTH_DEFAULT, HIDE_FIELD_DEFAULT_Y_N) VALUES(@SEQ, @NAME, @W, @H)",
                new Dictionary<string, object> { { "@SEQ", 60 }, { "@NAME", "sWangWang" }, { "@W", 240 }, { "@H", "Y" } });
            // The setting is matched by SOURCE_FIELD_NAME against the column's
            // BUSINESS_FIELD_NAME.
            JObject shop = (JObject)DbSqlite.dt2Json(DbSqlite.QueryTableStructure("TaobaoLink")).Single(o => o.Value<string>("BUSINESS_FIELD_NAME") == "sWangWang");
            Assert.Equal(240, shop.Value<int>("DISPLAY_WIDTH"));
            Assert.Equal("Y", shop.Value<string>("HIDE_FIELD_DEFAULT_Y_N"));

            // An existing file is opened as it is, not seeded again.
            DbSqlite.Open(dbFile);
            // Still 12, not 24: the second Open did not seed the rows again.
            Assert.Equal(12, DbSqlite.QueryTableStructure("TaobaoLink").Rows.Count);

            // A store made before the program's tables existed gets them when it is opened.
            SQLiteHelper.ExecuteNonQuery("DROP TABLE TaobaoLinkModel", CommandType.Text);
            DbSqlite.Open(dbFile);
            Assert.True(SQLiteHelper.IsExistTable("TaobaoLinkModel"));
        }
    }
}
