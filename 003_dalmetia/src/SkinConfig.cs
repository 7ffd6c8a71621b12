/*
 * Holds a static JSON array of skin data shared across the program and an enumeration of six
 * colour skin styles numbered 1 to 6.
 */
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;

namespace dalmetia
{
    /// <summary>
    /// The class keeps no instance state, and SkinJson has no initialiser, so it stays null until
    /// something assigns it.
    /// </summary>
    public class SkinConfig
    {
        /// <summary>
        /// 皮肤实体Json实体
        /// </summary>
        public static JArray SkinJson;

        /// <summary>
        /// Values start at 1, so the enum's default value 0 matches no named style.
        /// </summary>
        public enum ESkinStyleType
        {
            /// <summary>
            /// 绿色皮肤
            /// </summary>
            eSkinGreen = 1,
            /// <summary>
            /// 红色皮肤
            /// </summary>
            eSkinRed = 2,
            /// <summary>
            /// 蓝色皮肤
            /// </summary>
            eSkinBlue = 3,
            /// <summary>
            /// 焦糖皮肤
            /// </summary>
            eSkinCoffee = 4,
            /// <summary>
            /// 土褐色肤
            /// </summary>
            eSkinBrown = 5,
            /// <summary>
            /// 亮蓝色肤
            /// </summary>
            eSkinCyan = 6
        }
    }
}
