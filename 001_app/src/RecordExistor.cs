/*
 * Process-wide singleton holding a set of link URLs, used to tell whether a link record has
 * already been seen. Callers assign RecordIdSet, query it with ExistRecord_链接 and empty it with
 * ClearSession.
 */
using bstlib;
using DataCollect.Models;
using System.Collections.Generic;
using System.Linq;

using ACL = DataCollect.CCL.ArticleInformationCCL;
using AM = DataCollect.Models.ArticleInformationModel;

namespace app
{
    public class RecordExistor
    {
        protected RecordExistor() { }


        /// <summary>
        /// 单件模式实例化
        /// </summary>
        /// <returns></returns>
        public static RecordExistor GetRef()
        {
            // Double-checked locking: the outer test skips the lock once the instance exists, and
            // the inner test stops two threads that both saw null from creating two instances.
            if (m_Instance == null)
            {
                lock (_MessageKey)
                {
                    if (m_Instance == null)
                    {
                        m_Instance = new RecordExistor();
                    }
                }
            }
            return m_Instance;
        }

      

        public bool ExistRecord_链接(TaobaoLinkModel mod)
        {
            // Matching is by URL string under the set's comparer, and RecordIdSet must have been
            // assigned first.
            return RecordIdSet.Contains(mod.URL);
        }

        private HashSet<string> m_RecordIdSet;
        /// <summary>
        /// 链接记录唯一标识集合
        /// </summary>
        public HashSet<string> RecordIdSet
        {
            get
            {

                return m_RecordIdSet;
            }
            set
            {
                m_RecordIdSet = value;

            }
        }
        private static RecordExistor m_Instance = null;
        private static readonly object _MessageKey = new object();
        /// <summary>
        /// 清除所有缓存数据
        /// </summary>
        public void ClearSession()
        {
            // Empties the set in place, so every holder of this set object sees it empty.
            RecordIdSet.Clear();

        }
    }
}
