namespace alvonor
{
    /// <summary>
    /// 数据查询实现处理类（SqlServer），SQLite_BQuery的SqlServer版本
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class BQuery<T>
    {
        public BQuery()
        {
        }
    }
}
