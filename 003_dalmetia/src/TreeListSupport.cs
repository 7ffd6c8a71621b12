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
    /// 目录树的行布局，ApplyCatShow与ApplyFullShow使用：节点在level层以下时为目录或记录
    /// </summary>
    public class TreeListRow
    {
        private TreeList m_Tree;
        private int m_Level;

        public TreeListRow(TreeList tree, int level)
        {
            m_Tree = tree;
            m_Level = level;
        }

        /// <summary>
        /// 只显示目录：below the level, a node shows only when it has children.
        /// </summary>
        public void ShowDirectoriesOnly()
        {
            m_Tree.NodesIterator.DoOperation(n => n.Visible = n.Level <= m_Level || n.HasChildren);
        }

        /// <summary>
        /// 显示全部记录：every node shows.
        /// </summary>
        public void ShowAllRecords()
        {
            m_Tree.NodesIterator.DoOperation(n => n.Visible = true);
        }
    }

    /// <summary>
    /// HKEY_CURRENT_USER下本程序的注册表路径
    /// </summary>
    public static class HKCU
    {
        public static class View
        {
            /// <summary>
            /// No registry path of this program is known, so the name comes back as given.
            /// </summary>
            public static string KeyPath(string name)
            {
                return name;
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

    /// <summary>
    /// 节点的标志：只读标志与状态选中标志，按节点保存，不占用Tag
    /// </summary>
    public static class TreeListNodeExtensions_Flag
    {
        private class NodeFlags
        {
            public bool ReadOnly;
            public bool StateChecked;
        }

        private static readonly ConditionalWeakTable<TreeListNode, NodeFlags> m_Flags = new ConditionalWeakTable<TreeListNode, NodeFlags>();

        public static void SetReadOnlyFlag(this TreeListNode node, bool readOnly)
        {
            m_Flags.GetOrCreateValue(node).ReadOnly = readOnly;
        }

        public static bool GetReadOnlyFlag(this TreeListNode node)
        {
            return m_Flags.GetOrCreateValue(node).ReadOnly;
        }

        /// <summary>
        /// 浏览模式：the node is read-only and its state unchecked.
        /// </summary>
        public static void SetBrowseFlag(this TreeListNode node)
        {
            NodeFlags flags = m_Flags.GetOrCreateValue(node);
            flags.ReadOnly = true;
            flags.StateChecked = false;
        }

        /// <summary>
        /// Sets the node's state flag, and with cascade its descendants' too.
        /// </summary>
        public static void SetBrivonorStateChecked(this TreeListNode node, bool isChecked, bool cascade)
        {
            m_Flags.GetOrCreateValue(node).StateChecked = isChecked;
            if (cascade)
            {
                foreach (TreeListNode child in node.Nodes)
                    child.SetBrivonorStateChecked(isChecked, true);
            }
        }

        public static bool GetBrivonorStateChecked(this TreeListNode node)
        {
            return m_Flags.GetOrCreateValue(node).StateChecked;
        }
    }
}
