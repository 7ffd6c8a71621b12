using ixnotia.Common;
using ixnotia.Managers;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace ixnotia.Util
{
    /// <summary>
    /// 类型处理逻辑工具类
    /// </summary>
    public static class AttributeHelper
    {
        /// <summary>
        /// NoInlining keeps each method as its own JIT-compiled frame, so it stays visible in stack
        /// traces and by name in reflection. Every member here carries it, and dropping it would
        /// let the JIT fold small bodies into their callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Type GetFieldType<T>(string var1)
        {
            return default(Type);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetFieldRemark<T>(string res)
        {
            return default(string);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTableName(this Type asset)
        {
            return default(string);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetColName(this PropertyInfo ident)
        {
            return default(string);
        }

        /// <summary>
        /// The primary-key flag is a public field on PrimaryKeyAttribute, so it can be set as a
        /// named argument, for example [PrimaryKey("Id", autoIncrement = true)].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsIncrement(this Type instance)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetPrimary(this Type asset)
        {
            return default(string);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsPrimary(this Type reference, PropertyInfo token)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ExistIsDeletedColumn(this Type def)
        {
            return true;
        }

        /// <summary>
        /// This is generic over the entity, so the key is looked up on typeof(T) and not on the
        /// runtime type of the value passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetPrimaryKeyValue<T>(T value)
        {
            return default(object);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static AttributeHelper()
        {
            ValManager.CloneRegistry();
            DefineInfo();
            CreateInfo();
            SearchInfo();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object PostInfo(object b)
        {
            return default(object);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool PublishInfo()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InstantiateInfo(object b)
        {
            return default(object);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SetupInfo(object b)
        {
            return default(object);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InterruptInfo(Type asset)
        {
            return default(object);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CompareInfo(object b)
        {
            return default(object);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CustomizeInfo(int column_info)
        {
            return default(object);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DefineInfo()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CreateInfo()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SearchInfo()
        {
        }
    }

    /// <summary>
    /// Class CharsCountLimitAttribute.
    /// </summary>
    [AttributeUsage(System.AttributeTargets.Property)]
    public class CharsCountLimitAttribute : Attribute
    {
        /// <summary>
        /// Gets the maximum size of the chars count.
        /// </summary>
        /// <value>The maximum size of the chars count.</value>
        public int MaxCharsCount {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(int);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        private int refAdapter;
        internal static CharsCountLimitAttribute FlushInfo;

        /// <summary>
        /// Initializes a new instance of the <see cref="CharsCountLimitAttribute" /> class.
        /// </summary>
        /// <param name="position_i">The position i.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CharsCountLimitAttribute(int position_i = 0)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static CharsCountLimitAttribute()
        {
            ValManager.CloneRegistry();
            ValManager.CalcRegistry();
            QueryInfo();
            CollectInfo();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ListInfo()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static CharsCountLimitAttribute PrepareInfo()
        {
            return default(CharsCountLimitAttribute);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void QueryInfo()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PatchInfo()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CollectInfo()
        {
        }
    }

    /// <summary>
    /// Class ColumnAttribute.
    /// </summary>
    [AttributeUsage(System.AttributeTargets.Property)]
    public class ColumnAttribute : Attribute
    {
        /// <summary>
        /// Gets the col name.
        /// </summary>
        /// <value>The name of the col.</value>
        public string ColName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(string);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
            }
        }
        private string errorAdapter;
        internal static ColumnAttribute SortInfo;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ColumnAttribute(string def)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ColumnAttribute()
        {
            ValManager.CloneRegistry();
            NewInfo();
            DestroyInfo();
            BridgeRegistry.ListRecord();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SelectInfo()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ColumnAttribute GetInfo()
        {
            return default(ColumnAttribute);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DestroyInfo()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NewInfo()
        {
        }
    }

    /// <summary>
    /// Class ComeFromAttribute.
    /// </summary>
    [AttributeUsage(System.AttributeTargets.Property)]
    public class ComeFromAttribute : Attribute
    {
        /// <summary>
        /// Gets the come from.
        /// </summary>
        /// <value>The come from.</value>
        public string ComeFrom {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(string);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
            }
        }
        private string _InstanceAdapter;
        internal static ComeFromAttribute WriteInfo;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ComeFromAttribute(string task)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ComeFromAttribute()
        {
            ValManager.CloneRegistry();
            ValManager.CalcRegistry();
            RestartInfo();
            BridgeRegistry.ListRecord();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool OrderInfo()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ComeFromAttribute CalculateInfo()
        {
            return default(ComeFromAttribute);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RestartInfo()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CountInfo() {}
    }

    /// <summary>
    /// Class PrimaryKeyAttribute.
    /// </summary>
    [AttributeUsage(System.AttributeTargets.Class)]
    public class PrimaryKeyAttribute : Attribute
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PrimaryKeyAttribute(string item)
        {
        }


        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(string);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
            }
        }
        private string interceptorAdapter;
        internal static PrimaryKeyAttribute CallInfo;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FillInfo()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloneInfo()
        {
        }
        /// <summary>
        /// Automatics the increment.
        /// </summary>
        public bool autoIncrement;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MapInfo()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PrimaryKeyAttribute LogoutInfo()
        {
            return default(PrimaryKeyAttribute);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExcludeInfo()
        {
        }
    }

    /// <summary>
    /// Class TableAttribute.
    /// </summary>
    [AttributeUsage(System.AttributeTargets.Class)]
    public class TableAttribute : Attribute
    {
        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(string);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
            }
        }
        private string m_IdentifierAdapter;
        internal static TableAttribute RunInfo;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TableAttribute(string first)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TableAttribute()
        {
            ValManager.CloneRegistry();
            InvokeInfo();
            ForgotInfo();
            AddInfo();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool PopInfo()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static TableAttribute StopInfo()
        {
            return default(TableAttribute);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReadInfo()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeInfo()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ForgotInfo()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddInfo()
        {
        }
    }

    public class DateSelectorHelper
    {
        private static DateSelectorHelper AssetInfo;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetDateSegment(EDateSelector task, out DateTime map, out DateTime consumer)
        {
            map = default(DateTime);
            consumer = default(DateTime);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DateSelectorHelper() {}

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DateSelectorHelper()
        {
            ValManager.CloneRegistry();
            ValManager.CalcRegistry();
            ValManager.SearchRegistry();
            InsertPublisher();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime RevertInfo(DateTime asset)
        {
            return (DateTime)(object)default(object);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime IncludePublisher(DateTime first)
        {
            return (DateTime)(object)default(object);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime TestPublisher(DateTime spec)
        {
            return (DateTime)(object)default(object);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime EnablePublisher(DateTime spec)
        {
            return (DateTime)(object)default(object);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime PushPublisher(DateTime item)
        {
            return (DateTime)(object)default(object);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime ValidatePublisher(DateTime first)
        {
            return (DateTime)(object)default(object);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime LoginPublisher(DateTime init)
        {
            return (DateTime)(object)default(object);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool PrintInfo()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateSelectorHelper ConcatInfo()
        {
            return default(DateSelectorHelper);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RatePublisher()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ComputePublisher()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InsertPublisher()
        {
        }
    }
    /// <summary>
    /// Helper helper.
    /// </summary>
    public class PasswordHelper
    {
        internal static PasswordHelper ManagePublisher;

        /// <summary>
        /// Determines whether [is has chinese chars] [the specified text].
        /// </summary>
        /// <param name="var1">The text.</param>
        /// <returns><c>true</c> if [is has chinese chars] [the specified text]; otherwise, <c>false</c>.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsHasChineseChars(string var1)
        {
            return true;
        }

        /// <summary>
        /// Determines whether [is has cap chasrs] [the specified text].
        /// </summary>
        /// <param name="def">The text.</param>
        /// <returns><c>true</c> if [is has cap chasrs] [the specified text]; otherwise, <c>false</c>.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsHasCapChasrs(string def)
        {
            return true;
        }

        /// <summary>
        /// Determines whether [is has num chasrs] [the specified text].
        /// </summary>
        /// <param name="last">The text.</param>
        /// <returns><c>true</c> if [is has num chasrs] [the specified text]; otherwise, <c>false</c>.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsHasNumChasrs(string last)
        {
            return true;
        }

        /// <summary>
        /// Determines whether [is standard password] [the specified text].
        /// </summary>
        /// <param name="instance">The text.</param>
        /// <returns><c>true</c> if [is standard password] [the specified text]; otherwise, <c>false</c>.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsStdPassword(string instance)
        {
            return true;
        }

        /// <summary>
        /// Determines whether [is trust password] [the specified text].
        /// </summary>
        /// <param name="info">The text.</param>
        /// <param name="selection">The selection.</param>
        /// <returns><c>true</c> if [is trust password] [the specified text]; otherwise, <c>false</c>.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsTrustPassword(string info, ref string selection)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PasswordHelper() {}

        [MethodImpl(MethodImplOptions.NoInlining)]
        static PasswordHelper()
        {
            ValManager.CloneRegistry();
            MovePublisher();
            InitPublisher();
            BridgeRegistry.ListRecord();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RegisterPublisher(int column_info)
        {
            return default(object);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CancelPublisher()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PasswordHelper CalcPublisher()
        {
            return default(PasswordHelper);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DeletePublisher(object b, object c)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ChangePublisher(object b)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RemovePublisher(object b)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ConnectPublisher(bool isv)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindPublisher(object b)
        {
            return default(object);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdatePublisher(object b)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitPublisher()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void VisitPublisher()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MovePublisher()
        {
        }
    }
    public class EnumHelper
    {
        private static EnumHelper SetPublisher;

        /// <summary>
        /// Gets the name list.
        /// </summary>
        /// <param name="last">The type.</param>
        /// <returns>List&lt;System.String&gt;.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetNameList(Type last)
        {
            return default(List<string>);
        }

        /// <summary>
        /// Gets the value list.
        /// </summary>
        /// <param name="task">The type.</param>
        /// <returns>List&lt;System.Int32&gt;.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<int> GetValueList(Type task)
        {
            return default(List<int>);
        }

        /// <summary>
        /// Existes the query type.
        /// </summary>
        /// <param name="spec">The type.</param>
        /// <param name="reg">The name.</param>
        /// <returns><c>true</c> if XXXX, <c>false</c> otherwise.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ExistQueryType(Type spec, string reg)
        {
            return true;
        }

        /// <summary>
        /// Gets the enum value.
        /// </summary>
        /// <param name="key">The type.</param>
        /// <param name="second">The string.</param>
        /// <returns>System.Int32.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetEnumValue(Type key, string second)
        {
            return default(int);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EnumHelper() {}

        private Type m_EnumType;

        /// <summary>
        /// Helper for one enum type, read by GetDisplay.
        /// </summary>
        public EnumHelper(Type enumType)
        {
            m_EnumType = enumType;
        }

        /// <summary>
        /// The Description of the member with this value, else its name; a value with no member
        /// gives its number.
        /// </summary>
        public string GetDisplay(int value)
        {
            string name = Enum.GetName(m_EnumType, Enum.ToObject(m_EnumType, value));
            if (name == null)
                return value.ToString();
            var attr = m_EnumType.GetField(name).GetCustomAttribute<System.ComponentModel.DescriptionAttribute>();
            return attr == null ? name : attr.Description;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static EnumHelper()
        {
            ValManager.CloneRegistry();
            ValManager.CalcRegistry();
            VerifyPublisher();
            ViewPublisher();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReflectPublisher()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static EnumHelper ResetPublisher()
        {
            return default(EnumHelper);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartPublisher()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void VerifyPublisher()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ViewPublisher()
        {
        }
    }
}
