using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using Newtonsoft.Json;
using DevExpress.XtraGrid;
using DevExpress.XtraLayout;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    /// <summary>
    /// Holds the tree list passed to the constructor plus two caller-supplied callbacks. One takes
    /// a node with a flag, the other a list of ints with a flag.
    /// </summary>
    public class TreeListAutoRelSelector
    {
        DevExpress.XtraTreeList.TreeList _ConsumerCallback;

        Action<TreeListNode, bool> setterCallback;//节点选中状态设置
        Action<List<int>, bool> m_ValueCallback = null;
        /// <summary>
        /// Created at construction and public, so callers can read or add ids without a null check.
        /// Adding an id twice leaves one entry.
        /// </summary>
        public HashSet<int> _IdSet = new HashSet<int>();
        /// <summary>
        /// NoInlining keeps each of these methods as a separate frame, so it appears in stack
        /// traces and is never merged into its caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TreeListAutoRelSelector(DevExpress.XtraTreeList.TreeList reference, Action<TreeListNode, bool> vis, Action<List<int>, bool> template)
        {
            setterCallback = vis;
            m_ValueCallback = template;
            
            _ConsumerCallback = reference;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BindEvent_AutoSelectRelNodes()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetCallback(TreeListNode value, bool rejectcaller)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ManageCallback(DevExpress.XtraTreeList.Nodes.TreeListNode value, bool useattr)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void VerifyCallback(DevExpress.XtraTreeList.Nodes.TreeListNode node, bool checkord)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StopCallback(object ident, NodeEventArgs connection)
        {
        }
    }

    public static class TreeListExtensions_BestFit
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BestShow(this DevExpress.XtraTreeList.TreeList spec)
        {
            
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BestFitEx(this DevExpress.XtraTreeList.TreeList key, int versionreg = 400, int position_dic = 30)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BestFitScale(this DevExpress.XtraTreeList.TreeList key, IGridConfBase second)
        {

        }
    }
    public static class TreeListExtensions_CheckboxSelectorColumn
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetXPCheckboxSelectorColumn(this DevExpress.XtraTreeList.TreeList param)
        {
            
        }
    }
    public static class TreeListExtensions_ClearSession
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ClearSession(this DevExpress.XtraTreeList.TreeList last, int indexresult, bool usefilter)
        {
            // Returns 0 in every case, whatever indexresult and usefilter hold.
            return 0;
        }

    }
    public static class TreeListExtensions_Models
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T GetFocusedModelEx<T>(this DevExpress.XtraTreeList.TreeList first) where T : class
        {
            // The class constraint on T is what lets null be assigned here, so callers must treat
            // a null result as "no model".
            T r = null;

            return r;
        }
    }
    public static class TreeListExtensions_PreOrderScan
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PreOrderScan(this DevExpress.XtraTreeList.TreeList reference, Action<TreeListNode, int, int> counter)
        {
        }
    }
}
