using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using alvonor;
using ixnotia.Base;
using MySql.Data.MySqlClient;
using Xunit;

namespace tests
{
    /// <summary>
    /// Note carries Cfg_NotMap and the table has no Note column, so the first add only succeeds if
    /// Note is left out of the insert.
    /// </summary>
    public class CrudLink
    {
        [Attr_PrimaryKey]
        public int Id { get; set; }
        public string Title { get; set; }
        [Attr_Order]
        public int Sort { get; set; }
        public int IsDeleted { get; set; }
        [Cfg_NotMap]
        public string Note { get; set; }
    }

    /// <summary>
    /// The SQLite family on a temporary file, through SQLite_BaseBLL as a caller uses it.
    /// </summary>
    [Collection("SQLiteHelper.ConnectStr")]
    public class AlvonorCrudTests : IDisposable
    {
        /// <summary>
        /// A new file per instance, and xUnit makes a new instance per test, so each test starts on
        /// an empty table.
        /// </summary>
        private readonly string dbFile = Path.Combine(Path.GetTempPath(), "alvonor_crud_" + Guid.NewGuid().ToString("N") + ".db");
        private readonly SQLite_BaseBLL<CrudLink> bll = new SQLite_BaseBLL<CrudLink>();

        public AlvonorCrudTests()
        {
            // ConnectStr is static, which is why this class is in the "SQLiteHelper.ConnectStr"
            // collection: the tests that set it must not run in parallel.
            SQLiteHelper.ConnectStr = new SQLiteConnectBuilder { DBName = dbFile }.GetConnectString();
            SQLiteHelper.ExecuteNonQuery("CREATE TABLE CrudLink(Id INTEGER PRIMARY KEY AUTOINCREMENT, Title TEXT NOT NULL, Sort INTEGER, IsDeleted INTEGER DEFAULT 0)", CommandType.Text);
        }

        public void Dispose()
        {
            // Pooled connections can keep the file open, and then the delete would fail.
            SQLiteConnection.ClearAllPools();
            File.Delete(dbFile);
        }

        [Fact]
        public void Bll_AddsGetsUpdatesAndDeletesLogicallyThenPhysically()
        {
            // The single quote in "O'Hare" has to come back unchanged through the insert, the read
            // and ExistByName.
            int id = bll.AddReturnId(new CrudLink { Title = "O'Hare", Sort = 2, Note = "not a column" }, "tester");
            Assert.True(bll.Add(new CrudLink { Title = "other", Sort = 1 }, "tester"));
            Assert.NotEqual(0, id);

            CrudLink link = bll.GetModelById(id, "Id");
            Assert.Equal("O'Hare", link.Title);
            Assert.Equal(2, link.Sort);
            Assert.True(bll.ExistByName("Title", "O'Hare"));
            Assert.Equal(id, bll.GetPrimaryKeyValue(link));

            link.Title = "changed";
            Assert.True(bll.Update(link, "tester"));
            // GetModel takes a where clause with its parameters; "Id<>@Id" picks the other row.
            Assert.Equal("changed", bll.GetModel(null, "Id=@Id", new[] { new SQLiteParameter("@Id", id) }).Title);
            Assert.Equal("other", bll.GetModel(null, "Id<>@Id", new[] { new SQLiteParameter("@Id", id) }).Title);

            // A logical delete leaves the row, gone from valid data and present in deleted data.
            Assert.True(bll.Delete(id));
            Assert.Null(bll.GetModelById(id, "Id"));
            // With the default query type a logically deleted row is not counted: 2 rows, 1
            // deleted, gives 1. AllData counts both and gives 2.
            Assert.Equal(1, bll.GetCount(null, null));
            Assert.Equal(2, bll.GetCount(null, null, EDataQueryType.AllData));
            Assert.Equal(id, bll.GetDeletedModelList("Id").Single().Id);
            Assert.Equal("changed", bll.GetLogicDeletedModel(null, "Id=" + id, null).Title);
            Assert.Equal(EDataExistType.ExistButIsDeleted, bll.GetExistType("Id", id.ToString()));

            // A physical delete removes it.
            Assert.True(new SQLite_BaseDAL<CrudLink>().Delete(id, EDeleteType.PhysicalDelete));
            // After the physical delete the row reads as NotExist, not ExistButIsDeleted; the one
            // remaining row still counts.
            Assert.Equal(EDataExistType.NotExist, bll.GetExistType("Id", id.ToString()));
            Assert.Equal(1, bll.GetCount(null, null, EDataQueryType.AllData));
        }

        [Fact]
        public void Bll_AddListCommitsAllOrNoneAndListsInOrder()
        {
            // The null title breaks NOT NULL, so the whole list is rolled back.
            Assert.ThrowsAny<Exception>(() => bll.AddList(new List<CrudLink> { new CrudLink { Title = "a", Sort = 1 }, new CrudLink { Title = null, Sort = 2 } }, "tester"));
            // 0 even under AllData: the valid first item "a" was not kept either.
            Assert.Equal(0, bll.GetCount(null, null, EDataQueryType.AllData));

            Assert.True(bll.AddList(new List<CrudLink> { new CrudLink { Title = "c", Sort = 3 }, new CrudLink { Title = "a", Sort = 1 }, new CrudLink { Title = "b", Sort = 2 } }, "tester"));
            // The items are added as c, a, b and listed as a, b, c, which is Sort order (the
            // Attr_Order property), not insertion order.
            Assert.Equal(new[] { "a", "b", "c" }, bll.GetRowsModelList(null, null, null).Select(o => o.Title));
        }

        [Fact]
        public void MetaHelper_ListsTablesAndColumns()
        {
            // Only CrudLink is listed, though AUTOINCREMENT makes SQLite create its own
            // sqlite_sequence table.
            Assert.Equal(new[] { "CrudLink" }, SQLiteMetaHelper.GetTableList());

            List<FieldMetaModel> fields = SQLiteMetaHelper.GetTableFieldMetaList("CrudLink");
            Assert.Equal(new[] { "Id", "Title", "Sort", "IsDeleted" }, fields.Select(o => o.sFieldName));
            Assert.True(fields[0].bIsPKey && fields[0].bAutoInc);
            Assert.Equal("int", fields[0].sCSharpType);
            Assert.False(fields[1].bCanNull || fields[1].bIsPKey);
            // Defaults come back as text: DEFAULT 0 gives "0".
            Assert.Equal("0", fields[3].sDefVal);
        }

        [Fact]
        public void ParameterArrays_ReadParametersByName()
        {
            // The return value reads as a bool: 1 is true, and 0 (below) is false.
            var sqlParas = new[] { new System.Data.SqlClient.SqlParameter(SqlParameterFactory.ReturnValueParam, 1), new System.Data.SqlClient.SqlParameter("@Name", DBNull.Value) };
            Assert.True(sqlParas.GetReturnBool());
            // The name lookup ignores case, so "@name" finds "@Name"; its DBNull gives the
            // fallback "none".
            Assert.Equal("none", sqlParas.GetStringParam("@name", "none"));
            // With no fallback passed, a missing name gives -1.
            Assert.Equal(-1, sqlParas.GetInt32Param("@Missing"));

            var myParas = new[] { new MySqlParameter(MySqlParameterFactory.ReturnValueParam, 0), new MySqlParameter(MySqlParameterFactory.ErrorInfo, "bad") };
            Assert.False(myParas.GetReturnBool());
            Assert.Equal("bad", myParas.GetErrorInfo());
        }

        [Fact]
        public void MySqlConnectBuilder_AppendsCharset()
        {
            var builder = new MySqlConnectBuilder { Host = "localhost", Port = 3306, DataBaseName = "db", UserName = "u", Password = "p", Charset = "utf8mb4" };
            // The charset is checked by parsing the string back, not by matching text.
            Assert.Equal("utf8mb4", new MySqlConnectionStringBuilder(builder.GetConnectString()).CharacterSet);
        }
    }
}
