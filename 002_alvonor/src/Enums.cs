namespace alvonor
{
    /// <summary>
    /// 新增的返回类型：ReturnNormal 返回受影响的行数，ReturnId 返回新记录的ID
    /// </summary>
    public enum EReturnType
    {
        ReturnNormal = 0,
        ReturnId = 1,
    }

    /// <summary>
    /// 删除类型：1-逻辑删除；2-物理删除
    /// </summary>
    public enum EDeleteType
    {
        LogicalDelete = 1,
        PhysicalDelete = 2,
    }

    /// <summary>
    /// 数据查询类型：有效数据、已逻辑删除的数据、全部数据
    /// </summary>
    public enum EDataQueryType
    {
        ValidData = 0,
        DeletedData = 1,
        AllData = 2,
    }

    /// <summary>
    /// 数据存在类型：不存在、存在、存在但已逻辑删除
    /// </summary>
    public enum EDataExistType
    {
        NotExist = 0,
        Exist = 1,
        ExistButIsDeleted = 2,
    }

    /// <summary>
    /// 标头的Cookies数据
    /// </summary>
    public class SHeaderCookies
    {
    }
}
