namespace dalmetia
{
    /// <summary>
    /// 软件使用的固定标记的常量
    /// </summary>
    public class DalmeTiaConst
    {
        /// <summary>
        /// 选择列的 字段名字
        /// </summary>
        public const string CheckedColumnFieldName = "bUIChecked";
    }
}
