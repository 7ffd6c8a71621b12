using System.Collections.Generic;
using DataCollect.Models;
using Newtonsoft.Json.Linq;

namespace app
{
    /// <summary>
    /// 登记: what the upload and the image/title fetch read from and hand to the business page.
    /// </summary>
    public partial class SubFormTaobaoLink
    {
        /// <summary>
        /// 已登记的链接 (detail links the server accepted or handed back) of this session.
        /// </summary>
        private HashSet<string> registeredLinks = new HashSet<string>();

        /// <summary>
        /// The collected links not yet registered (detail link → link), or null before the form
        /// exists.
        /// </summary>
        internal static JObject GetUnregisteredLinks()
        {
            return currentForm?.FindUnregisteredLinks();
        }

        internal static void MarkRegistered(IEnumerable<string> urls)
        {
            currentForm?.registeredLinks.UnionWith(urls);
        }

        /// <summary>
        /// 加载拍卖链接的结果: each fetched image or title goes to the link of its detail link; a link
        /// the grid does not hold is added (the server holds it, so it is registered). The grid
        /// shows them.
        /// </summary>
        internal static void ShowFetchedLinks(List<TaobaoLinkModel> fetched)
        {
            SubFormTaobaoLink form = currentForm;
            if (null == form)
            {
                return;
            }
            foreach (TaobaoLinkModel value in fetched)
            {
                TaobaoLinkModel link = form.linkModels.Find(o => o.URL == value.URL);
                if (null == link)
                {
                    link = new TaobaoLinkModel { sDetailUrl = value.URL, sProductId = value.sProductId, sInsertTime = DateTimeHelper.GetDateTime() };
                    form.linkModels.Add(link);
                    form.registeredLinks.Add(value.URL);
                }
                link.sHeadImg = value.sHeadImg ?? link.sHeadImg;
                link.sTitle = value.sTitle ?? link.sTitle;
            }
            form.BuildTable();
        }
    }
}
