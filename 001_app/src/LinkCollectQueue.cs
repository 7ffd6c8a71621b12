/*
 * A process-wide first-in-first-out store of TaobaoLinkModel records, built on a ConcurrentQueue
 * created in the static constructor, so threads can push and pop without their own locking. Every
 * push sets the shared IsRunning flag, which nothing in this class clears.
 * TaobaoLinkSpider_ConfNameSpace holds the key names used in the collection settings JSON.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DataCollect.Models;
using DataCollect.Helper;
using System.Windows.Forms;

namespace app
{
    public class LinkCollectQueue
    {
        static ConcurrentQueue<TaobaoLinkModel> _queue;
        /// <summary>
        /// A plain static bool with no synchronisation, read and written from any thread.
        /// </summary>
        static bool _isRunning = false;
        public static bool IsRunning
        {
            get { return _isRunning; }
            set { _isRunning = value; }
        }
        static LinkCollectQueue()
        {
            _queue = new ConcurrentQueue<TaobaoLinkModel>();
        }
        public static void PushData(TaobaoLinkModel link)
        {
            _queue.Enqueue(link);
            // Set after the enqueue, so a reader that sees true already has a record waiting or
            // taken.
            IsRunning = true;

        }

        /// <summary>
        /// Takes the oldest waiting record out; false when none is waiting.
        /// </summary>
        public static bool PopData(out TaobaoLinkModel link)
        {
            return _queue.TryDequeue(out link);
        }

        public static void PushDataList(List<TaobaoLinkModel> links)
        {
            // Pushes the records one by one in list order; a null list throws.
            links.ForEach(p => PushData(p));
        }
    }
    public class TaobaoLinkSpider_ConfNameSpace
    {
        //店铺链接采集
        public const string sKeyword = "sKeyword";
        public const string sMinPrice = "sMinPrice";
        public const string sMaxPrice = "sMaxPrice";
        public const string sMinSale = "sMinSale";
        public const string sMaxSale = "sMaxSale";
        public const string sSortIndex = "sSortIndex";
        public const string sSortType = "sSortType";//排序方式 - 升序/降序
        public const string sTotalCount = "sTotalCount";
        /// <summary>
        /// Static rather than const, so this key name can be reassigned at run time.
        /// </summary>
        public static string sEveryCount = "sEveryCount";
        public const string checked_options = "checked_options";

        public static string bShopOnlyOne = "bShopOnlyOne";//店铺唯一  
    }
}
