namespace dalmetia
{
    /// <summary>
    /// Near, Center and Far run 0 to 2. SameColumn (3) follows each column header's alignment
    /// instead of a fixed side.
    /// </summary>
    public enum EFooterAlignType
    {
        /// <summary>
        /// 表尾单元条目靠近表格最左侧，类似与集合collection容器首元素(第一列)
        /// </summary>
        eFooterAlignNear = 0,
        /// <summary>
        /// 表尾单元条目靠近表格最左侧和表格最右侧是每行条目的中间部分，类似于集合collection容器中间元素(hash>0),但此情况需要列绑定函数'binding function'
        /// </summary>
        eFooterAlignCener =1,
        /// <summary>
        /// 表尾单元条目靠近表格最右侧，类似于集合collection容器尾元素(第EndIndex列)
        /// </summary>
        eFooterAlignFar = 2,
        /// <summary>
        /// 为了更贴切表尾和表头对应关系，此处选择与对应表头对齐方式匹配
        /// </summary>
        eFooterAignSameColumn =3,
        /// <summary>
        /// 所有表尾单元条目都自定义绘制靠左
        /// </summary>
        eFooterAignAll =4
    }
}
