using ixnotia.Common;
using ixnotia.Managers;

using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace ixnotia.Util
{
    /// <typeparam name="T"></typeparam>
    public abstract class SingleBase<T> where T : class
    {
        private static readonly object adapterAdapter;
        private static T _RegistryAdapter;
        private static object RevertTests;
        /// <summary>
        /// Runs once for each closed type T, so every derived singleton triggers these registry
        /// calls again, in this order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static SingleBase()
        {
            ValManager.CloneRegistry();
            ValManager.CalcRegistry();
            ValManager.SearchRegistry();
            BridgeRegistry.ListRecord();
            ixnotia.Templates.AdvisorRegistryTemplate.MoveTask();
            adapterAdapter = new object();
            // Explicitly resets the cached instance to null, which is T's default for a class.
            _RegistryAdapter = default(T);

        }

        /// <summary>
        /// Protected, so only derived types can construct an instance.
        /// </summary>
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
            if (_RegistryAdapter == null)
            {
                lock (adapterAdapter)
                {
                    if (_RegistryAdapter == null)
                    {
                        _RegistryAdapter = (T)System.Activator.CreateInstance(typeof(T), true);
                    }
                }
            }
            return _RegistryAdapter;

        }

        /// <summary>
        /// Always returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IncludeConnection()
        {
            return true;

        }

        /// <summary>
        /// Always returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TestConnection()
        {
            return null;

        }
    }
}
