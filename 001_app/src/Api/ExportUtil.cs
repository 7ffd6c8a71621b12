using System;
using System.Threading.Tasks;
using DataCollect.Models;

namespace app.Api.Installer
{
    /// <summary>
    /// 导出数据查询. Placeholder: no collected data is read yet.
    /// </summary>
    public class ExportUtil
    {
        public static void ExecutionIdentity(bool value)
        {
        }

        /// <summary>
        /// Whether the query ran, and its result.
        /// </summary>
        public static Task<Tuple<bool, T>> GetCollectDataAsync<T>(Func<ConfQueryModel, string> query)
        {
            return Task.FromResult(Tuple.Create(false, default(T)));
        }
    }
}
