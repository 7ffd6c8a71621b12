/*
 * Holds twelve static readonly values computed once, when the type is first touched. The static
 * constructor runs ValManager.CloneRegistry, CalcRegistry and three setup methods. It then fills
 * each field in declaration order, mostly from ValManager.AwakeRegistry or DestroyEvent with an
 * integer argument, and m_Repository from ModelProperty.CompareBroadcaster applied to
 * ModelProperty.ConcatObject.
 */
namespace ixnotia.Templates
{
    using System.IO.Compression;
    using System.Security.Cryptography;

    internal class Tag
    {
        internal static readonly object _Pool;
        internal static readonly object _Product;
        internal static readonly object visitor;
        internal static readonly object collection;
        internal static readonly object _Page;
        internal static readonly object m_Watcher;
        internal static readonly object m_Repository;
        internal static readonly object m_Schema;
        internal static readonly object connection;
        internal static readonly object @record;
        internal static readonly object m_System;
        internal static readonly object predicate;

static Tag()
        {
            global::ixnotia.Managers.ValManager.CloneRegistry();
            ixnotia.Managers.ValManager.CalcRegistry();
            SelectEvent();
            GetEvent();
            SortEvent();
            // Static readonly fields can only be assigned here. If any call below throws, the type
            // fails to initialise and every later access to Tag throws
            // TypeInitializationException.
            _Pool = ixnotia.Managers.ValManager.AwakeRegistry(86624);
            _Product = DestroyEvent(86720);
            visitor = DestroyEvent(86792);
            collection = DestroyEvent(86866);
            _Page = ixnotia.Managers.ValManager.AwakeRegistry(86932);
            m_Watcher = DestroyEvent(87002);
            // This is the only field not taken from an integer-keyed call. It reads
            // ModelProperty's static members, so ModelProperty initialises first if it has not
            // already.
            m_Repository = ModelProperty.CompareBroadcaster(ModelProperty.ConcatObject);
            m_Schema = DestroyEvent(87026);
            connection = ixnotia.Managers.ValManager.AwakeRegistry(87088);
            @record = DestroyEvent(87112);
            m_System = DestroyEvent(87166);
            predicate = DestroyEvent(87300);
        }

        internal static void SortEvent()
        {

        }
        internal static bool PatchEvent()
        {
            return true;
        }
        internal static Tag CollectEvent()
        {
            return null;
        }
        internal static void SelectEvent()
        {
        }
        internal static void GetEvent()
        {
        }
        internal static object DestroyEvent(int column_info)
        {
            return null;
        }
    }
}
