using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Reflection;

namespace dalmetia
{
    /// <summary>
    /// 匹配字体图标
    /// </summary>
    public abstract partial class FontImages
    {
        private static readonly PrivateFontCollection m_FontCollection;
        private static readonly Dictionary<string, Font> m_OtfFonts;
        private static readonly Dictionary<string, Font> m_Fonts;
        private static Dictionary<int, float> m_IconFontSizes;
        private static readonly FontFamily m_Family;

        static FontImages()
        {
            m_FontCollection = new PrivateFontCollection(); m_Fonts = new Dictionary<string, Font>(); m_OtfFonts = new Dictionary<string, Font>(); m_IconFontSizes = new Dictionary<int, float>();
            // CodeBase is a URI string, so the folder that holds the font depends on
            // CodeBaseUri.FileScheme being stripped before Path.GetDirectoryName runs.
            string basePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase.Replace(CodeBaseUri.FileScheme, ""));
            string fontDirectory = Path.Combine(basePath, "Font");
            if (!Directory.Exists(fontDirectory))
            {
                Directory.CreateDirectory(fontDirectory);
            }
            string FullName = Path.Combine(fontDirectory, "FontAwesome.otf");
            // The embedded font is written to disk only when the file is missing, so later runs
            // reuse the copy already there.
            if (!File.Exists(FullName))
            {
                Stream Data = Assembly.GetExecutingAssembly().GetManifestResourceStream(@"BosSimple.Controls.Icon.Font.FontAwesome.otf");
                FileStream fos = new FileStream(FullName, FileMode.Create, FileAccess.Write);
                Data.CopyTo(fos);
                fos.Close();
                Data.Close();
            }
            // Only this one file is added, so every lookup of Families[0] in this class gets this
            // same family.
            m_FontCollection.AddFontFile(FullName);
            // libgdiplus (Mono) draws a private font in its default font, which has none of these
            // glyphs; where a font of the same family is installed, that one is used.
            m_Family = Array.Find(new InstalledFontCollection().Families, f => f.Name == m_FontCollection.Families[0].Name) ?? m_FontCollection.Families[0];
            //此处设置字号大小
            float index = 8.0f;
            // This builds 71 point sizes from 8.0 to 43.0 in steps of 0.5, so i = 70 gives 8 + 70
            // × 0.5 = 43. Keys are made from the float's string form, such as "otf-8" and
            // "otf-8.5", and lookups must format the size the same way.
            for (int i = 0; i <= 70; i++)
            {
                var testKey = "otf-" + index;
                m_OtfFonts.Add(testKey, new Font(m_Family, index, FontStyle.Regular, GraphicsUnit.Point));
                index = index + 0.5f;
            }
        }

        /// <summary>
        /// Font Awesome 字体图标
        /// </summary>
        public static FontFamily FontAwesome
        {
            get { return m_Family; }
        }

        /// <summary>
        /// Elegant Icons 字体图标
        /// </summary>
        public static FontFamily ElegantIcons
        {
            // No package serves the Elegant Icons font, so this returns the same family as
            // FontAwesome: only one font file is loaded.
            get { return m_Family; }
        }

        /// <summary>
        /// 获取字体图标的Icon类型
        /// </summary>
        public static Icon GetIcon(FontIcons icon, int size = 32, Color? foreColor = null, Color? backColor = null)
        {
            // BuildIconSize keeps the colours; the icon itself is drawn at the size asked for.
            BuildIconSize(icon, foreColor, backColor);
            return BuildIcon(icon, size);

        }

        /// <summary>
        /// 获取字体图标的Bitmap类型
        /// </summary>
        public static Bitmap GetImage(FontIcons icon, int size = 32, Color? foreColor = null, Color? backColor = null)
        {
            return GetIcon(icon, size, foreColor, backColor).ToBitmap();
        }

        /// <summary>
        /// 生成字体图标信息
        /// </summary>
        /// <returns>生成的字体图标Size</returns>
        private static Size BuildIconSize(FontIcons icon, object foreColor, object backColor)
        {
            Size iconSize;
            var tempident = (int)ToFontIcon(icon);
            // Glyph codes at or above 0xf000 take the SetModel path, and lower codes take the
            // ReferenceModel path. BuildIcon branches on the same test, so the two must stay in
            // step.
            if (GlyphCode(tempident) >= 0xf000)
            { iconSize = SetModel(icon, foreColor, backColor); }
            else
            { iconSize = ReferenceModel(icon, foreColor, backColor); }
            return iconSize;
        }

        /// <summary>
        /// 返回字体图标的Icon类型
        /// </summary>
        /// <param name="icon"></param>
        /// <param name="size">字体图标大小，默认为32，可自定义</param>
        /// <returns></returns>
        private static Icon BuildIcon(object icon, int size)
        {
            Icon createIcon;
            var iconSize = SetModel(icon, size, size);
            var tempIdent = (int)ToFontIcon(icon);
            if (GlyphCode(tempIdent) >= 0xf000)
            {
                // The indexer throws KeyNotFoundException unless an entry for this size has been
                // added to m_IconFontSizes beforehand.
                DrawOtfGlyph(icon, iconSize, m_IconFontSizes[size], out createIcon);
            }
            else
            {
                DrawElegantGlyph(icon, iconSize, out createIcon);
            }
            return createIcon;
        }
    }
    public partial class RepositoryPlug
    {
        /// <summary>
        /// 得到金额型文本输入框
        /// </summary>
        /// <param name="decimalPlaces">保留小数位数</param>
        /// <returns></returns>
        public static DevExpress.XtraEditors.Repository.RepositoryItemTextEdit GetMoneyPlug(int decimalPlaces = 2)
        {
            return NewMoneyPlug(decimalPlaces);
        }

        /// <summary>
        /// 得到整型文本输入框
        /// </summary>
        /// <returns></returns>
        public static DevExpress.XtraEditors.Repository.RepositoryItemTextEdit GetIntPlug()
        {
            return NewIntPlug();
        }

        /// <summary>
        /// 得到小型文本输入框
        /// </summary>
        /// <param name="decimalPlaces">保留小数位数</param>
        /// <returns></returns>
        public static DevExpress.XtraEditors.Repository.RepositoryItemTextEdit GetDecimalPlug(int decimalPlaces = 3)
        {
            return NewDecimalPlug(decimalPlaces);
        }

        /// <summary>
        /// 得到普通文本输入框
        /// </summary>
        /// <returns></returns>
        public static DevExpress.XtraEditors.Repository.RepositoryItemTextEdit GetStringPlug(int mask = 0)
        {
            return NewStringPlug(mask);
        }

        /// <summary>
        /// 获取下拉框选项
        /// </summary>
        /// <param name="i">传入按钮样式</param>
        /// <returns>下拉选项</returns>
        public static DevExpress.XtraEditors.Repository.RepositoryItemComboBox GetComboBoxPlug(DevExpress.XtraEditors.Controls.ButtonPredefines i = DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, int mask = 0)
        {
            return NewComboBoxPlug(i, mask);
        }

        /// <summary>
        /// 获取带弹出层备注框
        /// </summary>
        /// <param name="specHigh">指定弹出框的高度</param>
        public static DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit GetMemoEditPlug(int specHigh)
        {
            return NewMemoEditPlug(specHigh);
        }
    }
}
