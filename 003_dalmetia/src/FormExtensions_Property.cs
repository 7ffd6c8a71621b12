/*
 * Keeps per-form data in the form's Tag, either as one raw object or as a key-value dictionary
 * created by the first SetProperty. Both styles share the same Tag, so setting a raw object
 * replaces the dictionary, and the dictionary methods then treat the form as having no properties.
 * Errors in the dictionary methods are logged through Log.LogException and turned into false or
 * the caller's fallback.
 */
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
        /// <param name="form"></param>
        /// <param name="value"></param>
        public static bool SetOnlyProperty(this XtraForm form, object value)
        { 
                // Overwrites whatever Tag held, including a dictionary built by SetProperty.
                form.Tag = value; 
            
            return true;
        }

        /// <summary>
        /// 获取属性模型-强制
        /// </summary>
        /// <param name="form"></param>
        /// <param name="attr"></param>
        /// <returns></returns>
        public static object GetOnlyProperty(this XtraForm form, object attr = null)
        {
                // Returns Tag as stored, which may be the dictionary SetProperty built, or null if
                // nothing was set.
                var client= form.Tag;
               
            return client;
           
        }
        /// <summary>
        /// 设置属性模型
        /// </summary>
        /// <param name="form"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool SetProperty(this XtraForm form, object key, object value)
        {
            try
            {
                var dic = form.Tag as Dictionary<object, object>;
                // A null Tag, or a Tag holding any other object, is replaced by a new empty
                // dictionary, and the earlier value is lost.
                if (dic == null)
                {
                    dic = new Dictionary<object, object>();
                    form.Tag = dic;
                }
                // Values are stored as their ToString text, so setting the number 5 reads back as
                // the string "5". Null stays null, and an existing key is overwritten.
                dic[key] = value == null ? (object)null : value.ToString();
              
                return true;
            }
            catch(Exception ex)
            {
                // A null key makes the dictionary indexer throw; that is logged and reported as
                // false.
                Log.LogException(ex);
            }
            return false;
        }

        /// <summary>
        /// 获取属性模型
        /// </summary>
        /// <param name="form"></param>
        /// <param name="key"></param>
        /// <param name="fallback"></param>
        /// <returns></returns>
        public static object GetProperty(this XtraForm form, object key, object fallback = null)
        {
            try
            {
                var dics = form.Tag as Dictionary<object, object>;
                if (dics == null)
                {
                    return fallback;
                }
                // A missing dictionary and a missing key both give the fallback, but a key stored
                // with a null value returns null, not the fallback.
                if (!dics.ContainsKey(key))
                {
                    return fallback;
                }
                var value = dics[key];
                return value;
            }
            catch(Exception ex)
            {
                Log.LogException(ex);
                return fallback;
            }
        }

        /// <summary>
        /// 是否包含属性模型节点
        /// </summary>
        /// <param name="form"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool ExistProperty(this XtraForm form, object key)
        {
            try
            {
                var dic = form.Tag as Dictionary<object, object>;
                if (dic == null)
                {
                    // False here means there is no dictionary at all, not only that the key is
                    // absent.
                    return false;
                }
                return dic.ContainsKey(key);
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
        /// <param name="form"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool RemoveProperty(this XtraForm form, object key)
        {
            try
            {
                var dic = form.Tag as Dictionary<object, object>;
                if(dic == null)
                {
                    return false;
                }
                // Removing an absent key does not fail, so true means a dictionary exists, not
                // that the key was present.
                dic.Remove(key);
               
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
        public static void PrintUserData(this XtraForm form)
        {
            // Does nothing when Tag holds a raw object or nothing.
            var dic = form.Tag as Dictionary<object, object>;
            if (dic == null)
                return;
            foreach (var pair in dic)
                System.Diagnostics.Debug.WriteLine(pair.Key + " = " + pair.Value);
        }
    }
}
