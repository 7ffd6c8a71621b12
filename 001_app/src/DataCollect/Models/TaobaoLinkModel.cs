/*
 * Holds one row of the TaobaoLink table, keyed by nId. Every stored value except nId is a string,
 * so the price, the counts, the free-shipping flag and the insert time are all kept as text. Each
 * property carries a data-contract member for serialization and ixnotia attributes giving the
 * source table and field, a character limit and a Chinese remark. URL is a second name for
 * sDetailUrl and carries IgnoreDataMember and Cfg_NotMap. Clone makes a shallow copy.
 */
namespace DataCollect.Models
{
    /// <summary>
    /// The table name TaobaoLink and the key nId repeat the ComeFrom and ComeField values given on
    /// the properties below.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [ixnotia.Util.TableAttribute("TaobaoLink")]
    [ixnotia.Util.PrimaryKeyAttribute("nId")]
    [System.Serializable()]
    public class TaobaoLinkModel
    {
        /// <summary>
        /// The only int column, and the only property also marked Attr_PrimaryKey; its character
        /// limit is 0, while every string column has a positive one.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [ixnotia.Util.ComeFromAttribute("TaobaoLink")]
        [ixnotia.Util.CharsCountLimitAttribute(0)]
        [ixnotia.Util.RemarkAttribute("记录标识")]
        [ixnotia.Util.HasNewNameAttribute(false)]
        [ixnotia.Util.ComeFieldAttribute("nId")]
        [ixnotia.Base.Attr_PrimaryKeyAttribute()]
        public virtual int nId { 
            get; 
            set; 
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        [ixnotia.Util.ComeFromAttribute("TaobaoLink")]
        [ixnotia.Util.CharsCountLimitAttribute(100)]
        [ixnotia.Util.RemarkAttribute("关键词")]
        [ixnotia.Util.HasNewNameAttribute(false)]
        [ixnotia.Util.ComeFieldAttribute("sKeyword")]
        public virtual string sKeyword { 
            get; 
            set; 
        }

        /// <summary>
        /// Kept as text, not a number, with a limit of 50.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [ixnotia.Util.ComeFromAttribute("TaobaoLink")]
        [ixnotia.Util.CharsCountLimitAttribute(50)]
        [ixnotia.Util.RemarkAttribute("产品Id")]
        [ixnotia.Util.HasNewNameAttribute(false)]
        [ixnotia.Util.ComeFieldAttribute("sProductId")]
        public virtual string sProductId { 
            get; 
            set; 
        }

        /// <summary>
        /// At 300, the largest limit after the two URL columns.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [ixnotia.Util.ComeFromAttribute("TaobaoLink")]
        [ixnotia.Util.CharsCountLimitAttribute(300)]
        [ixnotia.Util.RemarkAttribute("标题")]
        [ixnotia.Util.HasNewNameAttribute(false)]
        [ixnotia.Util.ComeFieldAttribute("sTitle")]
        public virtual string sTitle { 
            get; 
            set; 
        }

        /// <summary>
        /// Price is text, not a number, so sorting or adding these values needs parsing first: as
        /// strings, "9.9" sorts after "10".
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [ixnotia.Util.ComeFromAttribute("TaobaoLink")]
        [ixnotia.Util.CharsCountLimitAttribute(100)]
        [ixnotia.Util.RemarkAttribute("价格")]
        [ixnotia.Util.HasNewNameAttribute(false)]
        [ixnotia.Util.ComeFieldAttribute("sPrice")]
        public virtual string sPrice { 
            get; 
            set; 
        }

        /// <summary>
        /// Comment and pay counts are text as well, so the same parsing applies to them.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [ixnotia.Util.ComeFromAttribute("TaobaoLink")]
        [ixnotia.Util.CharsCountLimitAttribute(100)]
        [ixnotia.Util.RemarkAttribute("评论数")]
        [ixnotia.Util.HasNewNameAttribute(false)]
        [ixnotia.Util.ComeFieldAttribute("sCommentCount")]
        public virtual string sCommentCount { 
            get; 
            set; 
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        [ixnotia.Util.ComeFromAttribute("TaobaoLink")]
        [ixnotia.Util.CharsCountLimitAttribute(100)]
        [ixnotia.Util.RemarkAttribute("支付数量")]
        [ixnotia.Util.HasNewNameAttribute(false)]
        [ixnotia.Util.ComeFieldAttribute("sPayCount")]
        public virtual string sPayCount { 
            get; 
            set; 
        }

        /// <summary>
        /// Free shipping is text, not a bool; no set of values for it is fixed here.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [ixnotia.Util.ComeFromAttribute("TaobaoLink")]
        [ixnotia.Util.CharsCountLimitAttribute(100)]
        [ixnotia.Util.RemarkAttribute("是否包邮")]
        [ixnotia.Util.HasNewNameAttribute(false)]
        [ixnotia.Util.ComeFieldAttribute("sFreeMail")]
        public virtual string sFreeMail { 
            get; 
            set; 
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        [ixnotia.Util.ComeFromAttribute("TaobaoLink")]
        [ixnotia.Util.CharsCountLimitAttribute(100)]
        [ixnotia.Util.RemarkAttribute("旺旺")]
        [ixnotia.Util.HasNewNameAttribute(false)]
        [ixnotia.Util.ComeFieldAttribute("sWangWang")]
        public virtual string sWangWang { 
            get; 
            set; 
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        [ixnotia.Util.ComeFromAttribute("TaobaoLink")]
        [ixnotia.Util.CharsCountLimitAttribute(100)]
        [ixnotia.Util.RemarkAttribute("店铺名称")]
        [ixnotia.Util.HasNewNameAttribute(false)]
        [ixnotia.Util.ComeFieldAttribute("sShopName")]
        public virtual string sShopName { 
            get; 
            set; 
        }

        /// <summary>
        /// At 2000 this is the widest limit, shared with sHeadImg; URL reads and writes this same
        /// value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [ixnotia.Util.ComeFromAttribute("TaobaoLink")]
        [ixnotia.Util.CharsCountLimitAttribute(2000)]
        [ixnotia.Util.RemarkAttribute("详情链接")]
        [ixnotia.Util.HasNewNameAttribute(false)]
        [ixnotia.Util.ComeFieldAttribute("sDetailUrl")]
        public virtual string sDetailUrl { 
            get; 
            set; 
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        [ixnotia.Util.ComeFromAttribute("TaobaoLink")]
        [ixnotia.Util.CharsCountLimitAttribute(2000)]
        [ixnotia.Util.RemarkAttribute("首图URL")]
        [ixnotia.Util.HasNewNameAttribute(false)]
        [ixnotia.Util.ComeFieldAttribute("sHeadImg")]
        public virtual string sHeadImg { 
            get; 
            set; 
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        [ixnotia.Util.ComeFromAttribute("TaobaoLink")]
        [ixnotia.Util.CharsCountLimitAttribute(50)]
        [ixnotia.Util.RemarkAttribute("调试信息")]
        [ixnotia.Util.HasNewNameAttribute(false)]
        [ixnotia.Util.ComeFieldAttribute("sDebugFlag")]
        public virtual string sDebugFlag { 
            get; 
            set; 
        }

        /// <summary>
        /// Insert time is text limited to 30 characters, so any ordering by it is string ordering,
        /// and its format is whatever the writer used.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [ixnotia.Util.ComeFromAttribute("TaobaoLink")]
        [ixnotia.Util.CharsCountLimitAttribute(30)]
        [ixnotia.Util.RemarkAttribute("插入时间")]
        [ixnotia.Util.HasNewNameAttribute(false)]
        [ixnotia.Util.ComeFieldAttribute("sInsertTime")]
        public virtual string sInsertTime { 
            get; 
            set; 
        }

        /// <summary>
        /// 链接记录唯一标识: the detail link. Not a column of its own.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        [ixnotia.Base.Cfg_NotMapAttribute()]
        public string URL
        {
            // URL stores nothing itself: setting it sets sDetailUrl, and that value is what gets
            // serialized, under the name sDetailUrl.
            get { return sDetailUrl; }
            set { sDetailUrl = value; }
        }

        /// <summary>
        /// MemberwiseClone copies each backing field, and for a subclass instance it returns that
        /// subclass type. The fields are an int and strings, which can't change in place, so
        /// neither object can be altered through the other.
        /// </summary>
        public TaobaoLinkModel Clone()
        {
            return (TaobaoLinkModel)this.MemberwiseClone();
        }
    }
}
