using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;

namespace dalmetia
{
    /// <summary>
    /// 功能描述:XtraForm扩展-属性系统
    /// </summary>
    public static class FormExtensions_Property
    {
        /// <summary>
        /// 设置属性模型-强制设置
        /// </summary>
        /// <param name="i"></param>
        /// <param name="pred"></param>
        public static bool SetOnlyProperty(this XtraForm i, object pred)
        { 
                // Replaces Tag wholesale, including any dictionary that SetProperty keeps there.
                i.Tag = pred; 
            
            return true;
        }

        /// <summary>
        /// 获取属性模型-强制
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="attr"></param>
        /// <returns></returns>
        public static object GetOnlyProperty(this XtraForm instance, object attr = null)
        {
                var client= instance.Tag;
               
            return client;
           
        }
        /// <summary>
        /// 设置属性模型
        /// </summary>
        /// <param name="value"></param>
        /// <param name="cfg"></param>
        /// <param name="util"></param>
        /// <returns></returns>
        public static bool SetProperty(this XtraForm value, object cfg, object util)
        {
            try
            {
                // Settings live in the form's Tag. If Tag holds anything other than this
                // dictionary type, it is replaced and that value is lost.
                var dic = value.Tag as Dictionary<object, object>;
                if (dic == null)
                {
                    dic = new Dictionary<object, object>();
                    value.Tag = dic;
                }
                // Values are stored as strings, so storing 5 makes GetProperty return "5", not an
                // int. Null stays null.
                dic[cfg] = util == null ? (object)null : util.ToString();
              
                return true;
            }
            catch(Exception ex)
            {
                // A null key throws inside the dictionary and ends up here, so the call returns
                // false.
                Log.LogException(ex);
            }
            return false;
        }

        /// <summary>
        /// 获取属性模型
        /// </summary>
        /// <param name="item"></param>
        /// <param name="second"></param>
        /// <param name="dic"></param>
        /// <returns></returns>
        public static object GetProperty(this XtraForm item, object second, object dic = null)
        {
            try
            {
                var dics = item.Tag as Dictionary<object, object>;
                // The default is returned when no dictionary exists or the key is absent. A stored
                // null comes back as null, not as the default.
                if (dics == null)
                {
                    return dic;
                }
                if (!dics.ContainsKey(second))
                {
                    return dic;
                }
                var value = dics[second];
                return value;
            }
            catch(Exception ex)
            {
                Log.LogException(ex);
                return dic;
            }
        }

        /// <summary>
        /// 是否包含属性模型节点
        /// </summary>
        /// <param name="item"></param>
        /// <param name="pred"></param>
        /// <returns></returns>
        public static bool ExistProperty(this XtraForm item, object pred)
        {
            try
            {
                // True even when the stored value is null.
                var dic = item.Tag as Dictionary<object, object>;
                if (dic == null)
                {
                    return false;
                }
                return dic.ContainsKey(pred);
            }
            catch(Exception ex)
            {
                Log.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// 移除属性模型的字段节点
        /// </summary>
        /// <param name="info"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool RemoveProperty(this XtraForm info, object b)
        {
            try
            {
                var dic = info.Tag as Dictionary<object, object>;
                if(dic == null)
                {
                    return false;
                }
                // Removing a missing key still returns true. False means only that no dictionary
                // exists or an exception occurred.
                dic.Remove(b);
               
                return true;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// Writes each value kept by SetProperty to the debug output, one "key = value" line each.
        /// </summary>
        public static void PrintUserData(this XtraForm config)
        {
            var dic = config.Tag as Dictionary<object, object>;
            if (dic == null)
                return;
            foreach (var pair in dic)
                System.Diagnostics.Debug.WriteLine(pair.Key + " = " + pair.Value);
        }
    }
}
