using alvonor;
using DataCollect.Models;

namespace app
{
    /// <summary>
    /// 拍卖链接表 (TaobaoLink) 业务逻辑。
    /// </summary>
    public class TaobaoLinkBLL : SQLite_BaseBLL<TaobaoLinkModel>
    {
        private static readonly TaobaoLinkBLL m_Instance = new TaobaoLinkBLL();

        public static TaobaoLinkBLL Instance
        {
            get { return m_Instance; }
        }

        public void Dispose()
        {
        }
    }
}
