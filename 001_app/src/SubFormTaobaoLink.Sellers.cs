using DataCollect.Helper;
using DataCollect.Models;
using DevExpress.XtraBars;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;

namespace app
{
    /// <summary>
    /// 卖家(店铺)列表: kept in the page's settings, listed in popupMenuSeller; the seller chosen
    /// there filters the grid, and the links of a disabled seller are left out of it. A link's
    /// seller is its sShopName (店铺名称), as the link spider records it.
    /// </summary>
    public partial class SubFormTaobaoLink
    {
        /// <summary>
        /// 业务页设置文件, beside conf_TaobaoLink.json in the working directory.
        /// </summary>
        public const string PageConfFile = "conf_TaobaoLink_Page.json";

        private const string SellersKey = "sellers";

        private const string AllSellersText = "全部";

        public class SellerItem
        {
            public string Name;
            public bool Enabled = true;
        }

        private List<SellerItem> m_Sellers = new List<SellerItem>();

        /// <summary>
        /// The seller chosen in the filter; null for 全部.
        /// </summary>
        private SellerItem m_SelectedSeller;

        internal void LoadSellers(DictionaryScaffold conf)
        {
            m_Sellers = conf[SellersKey]?.ToObject<List<SellerItem>>() ?? new List<SellerItem>();
            // The progress bar's layout item spans the row the filter sits in.
            btnSellerFilter.BringToFront();
            SelectSeller(null);
        }

        internal void SaveSellers(DictionaryScaffold conf)
        {
            conf[SellersKey] = JArray.FromObject(m_Sellers);
        }

        internal string SelectedSeller
        {
            get { return m_SelectedSeller?.Name; }
        }

        /// <summary>
        /// Adds name at the end, or before the chosen seller (at the top when none is chosen). An
        /// empty name or one already listed is refused (false).
        /// </summary>
        internal bool AddSeller(string name, bool beforeSelected)
        {
            if (string.IsNullOrWhiteSpace(name) || m_Sellers.Exists(o => o.Name == name))
            {
                return false;
            }
            int index = beforeSelected ? System.Math.Max(0, m_Sellers.IndexOf(m_SelectedSeller)) : m_Sellers.Count;
            m_Sellers.Insert(index, new SellerItem { Name = name });
            FillSellerMenu();
            return true;
        }

        /// <summary>
        /// Deletes the chosen seller; the filter goes back to 全部.
        /// </summary>
        internal void RemoveSeller()
        {
            m_Sellers.Remove(m_SelectedSeller);
            SelectSeller(null);
        }

        internal void EnableSeller(bool enabled)
        {
            m_SelectedSeller.Enabled = enabled;
            SelectSeller(m_SelectedSeller);
        }

        /// <summary>
        /// Shows the chosen seller's links again; returns how many the grid shows.
        /// </summary>
        internal int TestSeller()
        {
            SelectSeller(m_SelectedSeller);
            return SellerLinks(linkModels).Count;
        }

        /// <summary>
        /// The links the grid shows: none of a disabled seller, only the chosen seller's when one is
        /// chosen.
        /// </summary>
        private List<TaobaoLinkModel> SellerLinks(List<TaobaoLinkModel> links)
        {
            HashSet<string> disabled = new HashSet<string>(m_Sellers.Where(o => !o.Enabled).Select(o => o.Name));
            return links.Where(o => !disabled.Contains(o.sShopName)
                && (m_SelectedSeller == null || o.sShopName == m_SelectedSeller.Name)).ToList();
        }

        private void SelectSeller(SellerItem seller)
        {
            m_SelectedSeller = seller;
            btnSellerFilter.Text = seller == null ? AllSellersText : seller.Name;
            FillSellerMenu();
            BuildTable();
        }

        /// <summary>
        /// 全部, then each seller; a disabled one is marked.
        /// </summary>
        private void FillSellerMenu()
        {
            foreach (BarItemLink link in popupMenuSeller.ItemLinks)
            {
                barManager1.Items.Remove(link.Item);
            }
            popupMenuSeller.ClearLinks();
            popupMenuSeller.AddItem(NewSellerItem(AllSellersText, null));
            foreach (SellerItem seller in m_Sellers)
            {
                popupMenuSeller.AddItem(NewSellerItem(seller.Enabled ? seller.Name : seller.Name + " (已禁用)", seller));
            }
        }

        private BarButtonItem NewSellerItem(string caption, SellerItem seller)
        {
            BarButtonItem item = new BarButtonItem(barManager1, caption);
            item.ItemClick += (s, e) => SelectSeller(seller);
            return item;
        }
    }
}
