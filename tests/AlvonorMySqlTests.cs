using System;
using System.Collections.Generic;
using System.Linq;
using alvonor;
using MySql.Data.MySqlClient;
using Xunit;

namespace tests
{
    /// <summary>
    /// The MariaDB that .ci/run starts on 127.0.0.1:3306, with its user alvonor_test.
    /// </summary>
    public static class MySqlTestServer
    {
        /// <summary>
        /// No database is named here, so each test names its own in the SQL. Connection Timeout=3
        /// keeps the probe short when nothing listens.
        /// </summary>
        public static readonly string ConnectStr = new MySqlConnectBuilder
        {
            Host = "127.0.0.1", Port = 3306, DataBaseName = "", UserName = "alvonor_test", Password = "alvonor_test"
        }.GetConnectString() + "Connection Timeout=3;";

        /// <summary>
        /// The probe runs once, on first use of the class; MySqlFact and the test constructor both
        /// read the result.
        /// </summary>
        public static readonly bool Answers = Probe();

        private static bool Probe()
        {
            try
            {
                using (var connection = new MySqlConnection(ConnectStr)) { connection.Open(); }
                return true;
            }
            catch (Exception) { return false; }
        }
    }

    /// <summary>
    /// Skipped when no server answers, except under CI (CI=true), where .ci/run has started one
    /// and the tests must run, so they fail instead.
    /// </summary>
    public sealed class MySqlFactAttribute : FactAttribute
    {
        public MySqlFactAttribute()
        {
            // Skip is set in the attribute's constructor, so xUnit reports the test as skipped
            // without running it.
            if (!MySqlTestServer.Answers && Environment.GetEnvironmentVariable("CI") != "true")
                Skip = "no MySQL server answers on 127.0.0.1:3306 (.ci/run starts one)";
        }
    }

    public class MySqlLinkRow
    {
        public int nId { get; set; }
        public string sTitle { get; set; }
        /// <summary>
        /// These are nullable so that a NULL column can read as null, as dtCreate does for the
        /// second row.
        /// </summary>
        public int? nState { get; set; }
        public DateTime? dtCreate { get; set; }
    }

    /// <summary>
    /// Each test class instance makes its own database with a commented table, and drops it.
    /// </summary>
    public class AlvonorMySqlTests : IDisposable
    {
        /// <summary>
        /// Twelve hex characters of a new Guid keep the name short and distinct between instances.
        /// It is always backtick-quoted in SQL.
        /// </summary>
        private readonly string db = "alvonor_test_" + Guid.NewGuid().ToString("N").Substring(0, 12);

        public AlvonorMySqlTests()
        {
            // Same condition as MySqlFactAttribute: outside CI with no server there is nothing to
            // create.
            if (!MySqlTestServer.Answers && Environment.GetEnvironmentVariable("CI") != "true") return;
            MySqlMetaHelper.ConnectStr = MySqlTestServer.ConnectStr;
            Execute($"CREATE DATABASE `{db}` CHARACTER SET utf8mb4");
            // The comments give the remark and description readers something to return. Other has
            // none and reads back as "".
            Execute($"CREATE TABLE `{db}`.Link(nId INT AUTO_INCREMENT PRIMARY KEY COMMENT '记录标识', "
                + "sTitle VARCHAR(300) NOT NULL COMMENT '标题', nState INT NOT NULL DEFAULT 1, dtCreate DATETIME NULL) COMMENT='链接表'");
            Execute($"CREATE TABLE `{db}`.Other(nId INT PRIMARY KEY)");
            // 'a''b' is SQL's escaped quote and is stored as a'b. The second row leaves dtCreate
            // NULL, and its nId is one above the first.
            Execute($"INSERT INTO `{db}`.Link(sTitle, dtCreate) VALUES('a''b', '2024-05-06 07:08:09'), ('第二', NULL)");
        }

        public void Dispose()
        {
            if (MySqlTestServer.Answers) Execute($"DROP DATABASE IF EXISTS `{db}`");
        }

        private static void Execute(string sql)
        {
            using (var connection = new MySqlConnection(MySqlTestServer.ConnectStr))
            using (var command = new MySqlCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        [MySqlFact]
        public void MetaHelper_ListsDatabasesTablesAndRemarks()
        {
            Assert.Contains(db, MySqlMetaHelper.GetDataBaseList());
            Assert.Equal(new List<string> { "Link", "Other" }, MySqlMetaHelper.GetTableList(db));

            var dct = MySqlMetaHelper.GetTableRemarkDct(db);
            Assert.Equal("链接表", (string)dct["Link"]);
            Assert.Equal("", (string)dct["Other"]);
            Assert.Equal("链接表", MySqlMetaHelper.GetTableRemark(db, "Link"));
            // An unknown table gives null, not "".
            Assert.Null(MySqlMetaHelper.GetTableRemark(db, "Missing"));
        }

        [MySqlFact]
        public void MetaHelper_ReadsFieldMetadataInColumnOrder()
        {
            var fields = MySqlMetaHelper.GetTableFieldMetaList(db, "Link");

            Assert.Equal(new[] { "nId", "sTitle", "nState", "dtCreate" }, fields.Select(o => o.sFieldName));
            var id = fields[0];
            Assert.True(id.bIsPKey && id.bAutoInc && !id.bCanNull);
            Assert.Equal("Link", id.sTableName);
            Assert.Equal("int", id.sFieldType);
            Assert.Equal("记录标识", id.sFieldDesc);
            // 300 comes from VARCHAR(300). An INT column has no character length, so the next
            // column's is null.
            Assert.Equal(300, fields[1].nMaxChars);
            Assert.False(fields[1].bIsPKey || fields[1].bAutoInc || fields[1].bCanNull);
            Assert.Equal("1", fields[2].sDefVal);
            Assert.Null(fields[2].nMaxChars);
            Assert.True(fields[3].bCanNull);
            // nShowOrder counts from 1: dtCreate is the fourth column and has 4.
            Assert.Equal(4, fields[3].nShowOrder);
        }

        [MySqlFact]
        public void DbConvert_TurnsReaderRowsIntoModels()
        {
            // "sTitle AS STITLE" and the extra sNoProperty column check two things: names match
            // ignoring case, and a column with no property is passed over without error.
            using (var connection = new MySqlConnection(MySqlTestServer.ConnectStr))
            using (var command = new MySqlCommand($"SELECT nId, sTitle AS STITLE, nState, dtCreate, 'x' AS sNoProperty FROM `{db}`.Link ORDER BY nId", connection))
            {
                connection.Open();
                using (var reader = command.ExecuteReader())
                {
                    Assert.True(reader.Read());
                    // Read has already moved to the first row; the model is built from the current
                    // row without reading further.
                    var first = MySqlDbConvert.MySqlDataReaderToModel<MySqlLinkRow>(reader, "");
                    Assert.Equal("a'b", first.sTitle);
                    Assert.Equal(1, first.nState);
                    Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), first.dtCreate);

                    // The list goes on from the reader's position: only the second row is left.
                    var rest = MySqlDbConvert.MySqlDataReaderToList<MySqlLinkRow>(reader, "");
                    Assert.Single(rest);
                    Assert.Equal(first.nId + 1, rest[0].nId);
                    Assert.Equal("第二", rest[0].sTitle);
                    Assert.Null(rest[0].dtCreate);
                    // The convert leaves the reader open; the using block owns it.
                    Assert.False(reader.IsClosed);
                }
            }
        }
    }
}
