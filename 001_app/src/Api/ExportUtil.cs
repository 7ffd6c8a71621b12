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

        public static Task<CollectData<T>> GetCollectDataAsync<T>(Func<ConfQueryModel, string> query)
        {
            return Task.FromResult(new CollectData<T>());
        }
    }

    /// <summary>
    /// Whether a query ran (Item1) and its result (Item2); it stands for its result where one is
    /// expected.
    /// </summary>
    public class CollectData<T>
    {
        public bool Item1 { get; set; }
        public T Item2 { get; set; }

        public static implicit operator T(CollectData<T> data)
        {
            return data.Item2;
        }
    }
}
