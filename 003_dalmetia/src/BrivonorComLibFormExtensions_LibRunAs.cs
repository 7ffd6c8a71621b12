/*
 * Extension methods that find and invoke public form methods tagged with BrivonorDefinedAttribute,
 * and bind a repository editor to a grid column by field name. IsDefinedMethod and the lookup
 * inside ExeMethodIfDefined use the same match: the attribute must be declared on the method
 * itself, and the requested name must equal the method's name or the Text of one of its
 * attributes. ExeAutoInitIfDefined checks for an AutoInit match first, and only then invokes it
 * with the caller string.
 */
namespace dalmetia
{
	using DevExpress.Utils;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Grid;
	using System;
	using System.Linq;
	using System.Windows.Forms;
    using System.Reflection;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// 扩展方法：FormExtensions_HasMethod
    /// </summary>
    public static class FormExtensions_HasMethod
    {
        /// <summary>
        /// 是否存在带自定义属性的方法
        /// </summary>
        /// <param name="setup"></param>
        /// <param name="connection"></param>
        /// <returns>返回值是否有自定义对象</returns>
        public static bool IsDefinedMethod(this XtraForm setup, string connection)
        {
            // Scans the public methods of the form's runtime type, inherited ones included, and
            // stops at the first match; a null or empty connection never matches.
            return Array.Exists(setup.GetType().GetMethods(), o =>
            {
                var custom = o.GetCustomAttributes(typeof(BrivonorDefinedAttribute), false);
                // Gathers the Text of each attached attribute, so a method can be reached through
                // any of its tag texts as well as through its own name.
                var strs = custom.Select(rootfilepath => rootfilepath as BrivonorDefinedAttribute).Where(obj => null != obj)
                            .Select(obj => obj.Text).Distinct().ToList();
                if (o.IsDefined(typeof(BrivonorDefinedAttribute), false) && !String.IsNullOrEmpty(connection)
                                                                    && (o.Name.Equals(connection) || strs.Contains(connection)))
                    return true;
                return false;
            });
        }

        /// <summary>
        /// 属性已经定义了自定义方法则自动进行初始化
        /// </summary>
        /// <param name="key"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static bool ExeAutoInitIfDefined(this XtraForm key, string caller = "")
        {
            // Returns false without invoking anything when no tagged AutoInit is found; a tagged
            // method whose attribute Text is AutoInit also counts as a match.
            if (!key.IsDefinedMethod("AutoInit"))
                return false;
            key.ExeMethodIfDefined<object>("AutoInit", caller);
            return true;
        }

        /// <summary>
        /// 执行自定义属性的方法
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="spec"></param>
        /// <param name="cust"></param>
        /// <param name="temp"></param>
        /// <returns></returns>
        public static T ExeMethodIfDefined<T>(this XtraForm spec, string cust, string temp)
        {
            T ExeMethodIfDefinedEx()
            {
                string strMethodName = cust;
                // Array.Find keeps the first match in GetMethods order, so when two methods answer
                // to the same name only one of them is called.
                MethodInfo methodInfo = Array.Find(spec.GetType().GetMethods(), o =>
                {
                    var custom = o.GetCustomAttributes(typeof(BrivonorDefinedAttribute), false);
                    var strs = custom.Select(rootfilepath => rootfilepath as BrivonorDefinedAttribute).Where(obj => null != obj)
                                .Select(obj => obj.Text).Distinct().ToList();
                    if (o.IsDefined(typeof(BrivonorDefinedAttribute), false) && !String.IsNullOrEmpty(strMethodName)
                                                                        && (o.Name.Equals(strMethodName) || strs.Contains(strMethodName)))
                        return true;
                    return false;
                });

                if (null != methodInfo)
                {
                    ParameterInfo[] paramInfos = methodInfo.GetParameters();
                    // Only methods with zero or one parameter are called, and the single argument
                    // is always the temp string; a method with two or more parameters is skipped
                    // and default(T) is returned.
                    if (null == paramInfos || paramInfos.Length <= 0)
                    {
                        return (T)methodInfo.Invoke(spec, null);
                    }
                    else if (1 == paramInfos.Length)
                    {
                        object[] parameters = new object[] { temp };
                        return (T)methodInfo.Invoke(spec, parameters);
                    }
                }

                return default(T);
            }

            return ExeMethodIfDefinedEx();
        }
    }
    #region 初始化列表
    /// <summary>
    /// Attaches a repository editor to a grid column chosen by its field name.
    /// </summary>
    public static class GridViewExtensions_ColumnEdit
    {
        /// <summary>
        /// 创建编辑连接
        /// </summary>
        /// <param name="asset"></param>
        /// <param name="second"></param>
        /// <param name="rule"></param>
        /// <returns></returns>
        public static bool BindColumnEditEx(this GridView asset, string second, RepositoryItem rule)
        { 
            bool BindColumnEditExEx()
            {
                foreach (GridColumn col in asset.Columns)
                {
                    // Only the first column whose FieldName equals second gets the editor, by a
                    // case-sensitive ordinal compare; the result is false when no column matches.
                    if (second.Equals(col.FieldName))
                    {
                        col.ColumnEdit = rule;
                        return true;
                    }
                }
                return false;
            }

            return BindColumnEditExEx();
        }
    }
    #endregion
}
