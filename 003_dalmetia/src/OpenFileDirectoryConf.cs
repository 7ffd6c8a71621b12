/*
 * Keeps the last opened directory in memory through one shared instance, which the static
 * constructor creates before first use and GetRef returns. SaveDir stores a path and
 * GetLastDirectory reads it back. Nothing is written to disk, so the value resets when the process
 * ends.
 */
using System;

namespace dalmetia
{
    /// <summary>
    /// 保存最后一次打开路径
    /// </summary>
    public class OpenFileDirectoryConf
    {
        private static OpenFileDirectoryConf m_Instance = null;
        private static Object m_LockObj = new object();
        /// <summary>
        /// Empty until SaveDir is first called.
        /// </summary>
        private string m_LastDirectory = string.Empty;

        /// <summary>
        /// 构造函数
        /// </summary>
        protected OpenFileDirectoryConf() { }

        /// <summary>
        /// 获取对象引用
        /// </summary>
        /// <returns></returns>
        public static OpenFileDirectoryConf GetRef()
        {
            return m_Instance;
        }

        /// <summary>
        /// LastDirectory属性存取
        /// </summary>
        private string LastDirectory
        {
            get { return m_LastDirectory; }

            set { m_LastDirectory = value; }
        }

        /// <summary>
        /// 保存
        /// </summary>
        public bool SaveDir(string def)
        {
            LastDirectory = def;

            // Always returns true; any string, null included, is stored as given.
            return true;
        }

        /// <summary>
        /// 获取上一次打开的目录
        /// </summary>
        /// <returns></returns>
        public string GetLastDirectory()
        {
            return LastDirectory;
        }

        /// <summary> 
        /// 静态构造函数
        /// </summary>
        static OpenFileDirectoryConf()
        {
            //创建对象
            if (m_Instance == null)
            {
                // A static constructor runs once per type, so this check always passes and GetRef
                // never returns null.
                m_Instance = new OpenFileDirectoryConf();
            }
        }
    }
}
