using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using alvonor;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using Xunit;

namespace tests
{
    /// <summary>
    /// A model in a namespace, as every model of the program is; LiteLinkID is its LiteDB id.
    /// </summary>
    public class LiteLink
    {
        public ulong LiteLinkID { get; set; }
        public string sKind { get; set; }
        public string sUrl { get; set; }
    }

    public class AlvonorFaultTests
    {
        // The one string literal of a method with the most text: the batch it hands to SQL Server.
        private static string BatchOf(string method)
        {
            MethodInfo info = typeof(SqlBackupHelper).GetMethod(method);
            byte[] il = info.GetMethodBody().GetILAsByteArray();
            var texts = new List<string>();
            for (int i = 0; i + 4 < il.Length; i++)
            {
                if (il[i] == 0x72 && il[i + 4] == 0x70)
                {
                    texts.Add(info.Module.ResolveString(BitConverter.ToInt32(il, i + 1)));
                }
            }
            return texts.OrderByDescending(o => o.Length).First();
        }

        [Fact]
        public void LiteStoreAndLogicNameBatch_WorkForCallersInput()
        {
            // LiteDB: a type in a namespace gets a collection of its own, read back by every call.
            CSLiteTool lite = CSLiteTool.GetRef(Path.Combine(Path.GetTempPath(), "i22_" + Guid.NewGuid().ToString("N") + ".ldb"));
            lite.InsertRecord(new LiteLink { LiteLinkID = 1, sKind = "sKind", sUrl = "https://a.example.com/1" });
            lite.InsertRecord(new LiteLink { LiteLinkID = 2, sKind = "other", sUrl = "https://a.example.com/2" });

            Assert.Equal(2, lite.GetAllRecordList<LiteLink>().Count);
            Assert.Equal("https://a.example.com/1", lite.GetAllRecordList<LiteLink>("sKind").Single().sUrl);
            Assert.Equal(1, lite.GetRecordCount<LiteLink>("sKind"));
            Assert.Equal(new HashSet<string> { "https://a.example.com/1" }, lite.GetAllIdSet<LiteLink>("sUrl", "sKind"));
            Assert.Equal(1, lite.RemoveAll<LiteLink>("sKind"));
            Assert.Equal(1, lite.RemoveAll<LiteLink>());
            Assert.Equal(0, lite.GetRecordCount<LiteLink>());

            // SQL Server: the logical-file rename batch is T-SQL that compiles.
            string sql = BatchOf("DoModifyLogicName");
            new TSql150Parser(true).Parse(new StringReader(sql), out IList<ParseError> errors);
            Assert.Empty(errors.Select(o => o.Message));
        }
    }
}
