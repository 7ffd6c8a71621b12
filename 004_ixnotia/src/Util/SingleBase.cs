/*
 * Gives each subclass T one lazily created instance, made on the first GetRef call and then
 * returned to every caller. Each closed type, such as SingleBase<MyConnector>, gets its own static
 * constructor run, lock and instance field, so different subclasses never share an instance.
 */
using ixnotia.Common;
using ixnotia.Managers;

using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace ixnotia.Util
{
    /// <typeparam name="T"></typeparam>
    public abstract class SingleBase<T> where T : class
    {
        private static readonly object m_Lock;
        private static T m_Instance;
        private static object RevertTests;
        [MethodImpl(MethodImplOptions.NoInlining)]
        static SingleBase()
        {
            ValManager.CloneRegistry();
            ValManager.CalcRegistry();
            ValManager.SearchRegistry();
            BridgeRegistry.ListRecord();
            ixnotia.Templates.AdvisorRegistryTemplate.MoveTask();
            m_Lock = new object();
            m_Instance = default(T);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected SingleBase()
        {
        }

        /// <summary>
        ///     get_Instance - 单件模式.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T GetRef()
        {
            // Double-checked: the outer test skips the lock once the instance exists. The inner
            // test stops a thread that waited on the lock from creating a second instance.
            if (m_Instance == null)
            {
                lock (m_Lock)
                {
                    if (m_Instance == null)
                    {
                        // Passing true for nonPublic lets Activator call a protected or private
                        // parameterless constructor of T.
                        m_Instance = (T)System.Activator.CreateInstance(typeof(T), true);
                    }
                }
            }
            return m_Instance;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IncludeConnection()
        {
            return true;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TestConnection()
        {
            return null;

        }
    }
}
