using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace dalmetia
{
    public enum BrivonorPsiOpenMode
    {
        [Description("预览")]
        Review = 0,
        [Description("编辑")]
        Edit = 1,
    }

    /// <summary>
    /// 树节点绑定的数据项，Value为关联的值列表
    /// </summary>
    public class F
    {
        public List<int> Value { get; set; } = new List<int>();
    }

    /// <summary>
    /// 目录树的行布局，ApplyCatShow与ApplyFullShow使用
    /// </summary>
    public class TreeListRow
    {
        private int m_Level;

        public TreeListRow(int level)
        {
            m_Level = level;
        }

        /// <summary>Placeholder: keeps the current rows.</summary>
        public void FarPathSlot()
        {
        }

        /// <summary>Placeholder: keeps the current rows.</summary>
        public void FarShiftRecord()
        {
        }
    }

    /// <summary>
    /// HKEY_CURRENT_USER下本程序的注册表路径
    /// </summary>
    public static class HKCU
    {
        public static class View
        {
            public static string MKURye(string name)
            {
                return @"HKEY_CURRENT_USER\Software\dalmetia\" + name;
            }
        }
    }

    /// <summary>
    /// TreeList的用户状态，按控件保存，不占用Tag
    /// </summary>
    public static class TreeListExtensions_UserState
    {
        private static readonly ConditionalWeakTable<TreeList, Dictionary<string, object>> m_States = new ConditionalWeakTable<TreeList, Dictionary<string, object>>();

        public static void SetUserStateProperty(this TreeList tree, string key, object value)
        {
            m_States.GetOrCreateValue(tree)[key] = value;
        }

        /// <summary>
        /// The stored value converted to T (an enum and its number convert both ways); fallback
        /// when nothing is stored.
        /// </summary>
        public static T GetUserStateProperty<T>(this TreeList tree, string key, T fallback = default(T))
        {
            object value;
            if (!m_States.GetOrCreateValue(tree).TryGetValue(key, out value) || value == null)
                return fallback;
            if (value is T)
                return (T)value;
            if (typeof(T).IsEnum)
                return (T)Enum.ToObject(typeof(T), value);
            return (T)Convert.ChangeType(value, typeof(T));
        }

        public static string GetFlagPropertyValue(this TreeList tree, string key, string fallback)
        {
            return tree.GetUserStateProperty(key, fallback);
        }
    }

    public static class TreeListNodeExtensions_Flag
    {
        /// <summary>Placeholder: node flags are not kept.</summary>
        public static void SetReadOnlyFlag(this TreeListNode node, bool readOnly)
        {
        }

        /// <summary>Placeholder: node flags are not kept.</summary>
        public static void SetE3dParamsBrowser(this TreeListNode node)
        {
        }

        /// <summary>Placeholder: node flags are not kept.</summary>
        public static void SetBrivonorStateChecked(this TreeListNode node, bool isChecked, bool cascade)
        {
        }
    }
}
