using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using alvonor;
using ixnotia.Base;
using Xunit;

namespace tests
{
    /// <summary>
    /// nId is the key and sNote carries Cfg_NotMap, so neither is among the inserted columns.
    /// </summary>
    public class SqlLink
    {
        [Attr_PrimaryKey]
        public int nId { get; set; }
        public string sTitle { get; set; }
        public int IsDeleted { get; set; }
        [Cfg_NotMap]
        public string sNote { get; set; }
    }

    /// <summary>
    /// A DAL as a caller derives it, opening the SQL builders its calls run.
    /// </summary>
    public class SqlLinkDAL : BaseDAL<SqlLink>
    {
        public static SqlModel Insert(SqlLink m, EReturnType t) => GetInsertSqlModel(m, t);
        public static SqlModel Update(SqlLink m, string where, params SqlParameter[] paras) => GetUpdateSqlModel(m, where, paras);
        public static SqlModel Delete(int id, EDeleteType t) => GetDeleteSqlModel(id, t);
    }

    /// <summary>
    /// No SQL Server here: the SQL each call builds, the missing-scripts check, and that the calls
    /// reach SqlClient's connection (refused on a closed port).
    /// </summary>
    [Collection("SqlHelper.ConnectStr")]
    public class AlvonorSqlServerTests
    {
        /// <summary>
        /// Writes the parameters as "name=value" in array order, joined by commas, for comparison
        /// as one string.
        /// </summary>
        private static string Names(SqlModel sm) => string.Join(",", sm.ParameterArray.Select(o => o.ParameterName + "=" + o.Value));

        [Fact]
        public void BaseDAL_BuildsParameterisedInsertUpdateAndDelete()
        {
            var link = new SqlLink { nId = 7, sTitle = "a'b", sNote = "not mapped" };

            var insert = SqlLinkDAL.Insert(link, EReturnType.ReturnNormal);
            // The key nId is left out of the insert. ReturnId appends SCOPE_IDENTITY to read back
            // the value the server gives it.
            Assert.Equal("INSERT INTO [SqlLink] ([sTitle],[IsDeleted]) VALUES(@sTitle,@IsDeleted)", insert.CommandText);
            // An unset IsDeleted goes as 0.
            Assert.Equal("@sTitle=a'b,@IsDeleted=0", Names(insert));
            Assert.EndsWith(";SELECT CAST(SCOPE_IDENTITY() AS int)", SqlLinkDAL.Insert(link, EReturnType.ReturnId).CommandText);
            // A null goes as DBNull, which SqlClient sends as NULL.
            Assert.Equal(DBNull.Value, SqlLinkDAL.Insert(new SqlLink(), EReturnType.ReturnNormal).ParameterArray[0].Value);

            var byKey = SqlLinkDAL.Update(link, null);
            // With a null where, the update matches on the key, whose parameter comes after the
            // set parameters.
            Assert.Equal("UPDATE [SqlLink] SET [sTitle]=@sTitle,[IsDeleted]=@IsDeleted WHERE [nId]=@nId", byKey.CommandText);
            Assert.Equal("@sTitle=a'b,@IsDeleted=0,@nId=7", Names(byKey));
            var byWhere = SqlLinkDAL.Update(link, "[sTitle]=@old", new SqlParameter("@old", "x"));
            Assert.EndsWith(" WHERE [sTitle]=@old", byWhere.CommandText);
            // With a where given, the caller's parameters follow the set ones and no key parameter
            // is added.
            Assert.Equal("@sTitle=a'b,@IsDeleted=0,@old=x", Names(byWhere));

            // A logical delete writes IsDeleted=1 as a literal, with only the key as a parameter.
            Assert.Equal("UPDATE [SqlLink] SET [IsDeleted]=1 WHERE [nId]=@nId", SqlLinkDAL.Delete(3, EDeleteType.LogicalDelete).CommandText);
            var physical = SqlLinkDAL.Delete(3, EDeleteType.PhysicalDelete);
            Assert.Equal("DELETE FROM [SqlLink] WHERE [nId]=@nId", physical.CommandText);
            Assert.Equal("@nId=3", Names(physical));
        }

        [Fact]
        public void ExeScriptListInTrans_ReportsMissingScriptsAndRunsNothing()
        {
            List<string> missing = null;
            Assert.False(SqlServerUpdateTool.ExeScriptListInTrans("db", new List<string> { "s1" }, new List<string> { "s1", "s2", "s3" }, ref missing));
            // The out list holds the scripts of the second list that are missing from the first:
            // s2 and s3.
            Assert.Equal(new List<string> { "s2", "s3" }, missing);

            // All present: the list is emptied and the transaction runs, here failing without a server.
            SqlHelper.ConnectStr = "";
            // With an empty connection string the transaction cannot connect, and the call returns
            // false rather than throwing.
            Assert.False(SqlServerUpdateTool.ExeScriptListInTrans("db", new List<string> { "s1" }, new List<string> { "s1" }, ref missing));
            Assert.Empty(missing);
        }

        [Fact]
        public void Calls_ReachSqlClientConnection()
        {
            // ",1" is SqlClient's port syntax. Nothing is expected to answer on port 1, and
            // Connect Timeout=2 bounds the wait.
            SqlHelper.ConnectStr = new SqlConnectBuilder { ServerName = "127.0.0.1,1", DefaultDBName = "db", IntegratedSecurity = false, User = "sa", Password = "x" }
                .GetConnectString() + ";Connect Timeout=2";

            // SqlHelper and BaseBLL let the SqlException through. On the same failure
            // SqlToolHelper returns "" and SqlBackupHelper returns false.
            Assert.Throws<SqlException>(() => new SqlHelper().GetScalaString("SELECT 1", "db", CommandType.Text, null));
            Assert.Throws<SqlException>(() => new BaseBLL<SqlLink>().Add(new SqlLink { sTitle = "t" }, "op"));
            Assert.Equal("", SqlToolHelper.GetStringValue("SELECT 1", "db", CommandType.Text, null));
            Assert.False(SqlBackupHelper.DoBackup("db", "db.bak", "bak"));
        }
    }
}
