/*
 * Reads table and column mapping off entity types by reflection, and also holds the mapping
 * attributes, a date-range calculator, password rule checks and enum listing helpers. Table and
 * column names come from TableAttribute and ColumnAttribute and fall back to the class or property
 * name. The primary key is named once on the class by PrimaryKeyAttribute and found by comparing
 * that name with each property's column name, so GetPrimaryKeyValue works only when GetPrimary,
 * GetColName and IsPrimary agree on spelling. Every type except PrimaryKeyAttribute has a static
 * constructor that calls ValManager.CloneRegistry before anything else.
 */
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
        /// Looks the property up on T, the type named at compile time, not on any runtime subtype,
        /// and returns its declared type, or null when T has no public property of that name.
        /// Type.GetProperty with a bare name is case-sensitive and throws AmbiguousMatchException
        /// when more than one property has that name, such as one hidden with new.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Type GetFieldType<T>(string propertyName)
        {
            PropertyInfo property = typeof(T).GetProperty(propertyName);
            return property == null ? null : property.PropertyType;
        }

        /// <summary>
        /// Returns the Remark text of the RemarkAttribute on T's public property. Null comes back
        /// both when the property is missing and when it carries no such attribute, so callers
        /// cannot tell the two apart.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetFieldRemark<T>(string propertyName)
        {
            PropertyInfo property = typeof(T).GetProperty(propertyName);
            RemarkAttribute attr = property == null ? null : (RemarkAttribute)Attribute.GetCustomAttribute(property, typeof(RemarkAttribute));
            return attr == null ? null : attr.Remark;
        }

        /// <summary>
        /// Extension on an entity type giving its table name. A class Order marked
        /// [Table("t_order")] gives "t_order", and an unmarked Order gives "Order".
        /// Attribute.GetCustomAttribute also searches base classes, so a subclass without its own
        /// TableAttribute takes its base class's table name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTableName(this Type type)
        {
            TableAttribute attr = (TableAttribute)Attribute.GetCustomAttribute(type, typeof(TableAttribute));
            return attr == null ? type.Name : attr.Name;
        }

        /// <summary>
        /// Returns ColumnAttribute.ColName when the property carries one, else the property name
        /// unchanged. IsPrimary relies on this, so the key name given to PrimaryKeyAttribute must
        /// be written the way this method returns it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetColName(this PropertyInfo property)
        {
            ColumnAttribute attr = (ColumnAttribute)Attribute.GetCustomAttribute(property, typeof(ColumnAttribute));
            return attr == null ? property.Name : attr.ColName;
        }

        /// <summary>
        /// True only when the type, or a base class, carries PrimaryKeyAttribute with its public
        /// autoIncrement field set. A type without the attribute counts as not auto-incrementing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsIncrement(this Type type)
        {
            PrimaryKeyAttribute attr = (PrimaryKeyAttribute)Attribute.GetCustomAttribute(type, typeof(PrimaryKeyAttribute));
            return attr != null && attr.autoIncrement;
        }

        /// <summary>
        /// Gives the key's column name as declared on the class-level PrimaryKeyAttribute, or null
        /// when the type has none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetPrimary(this Type type)
        {
            PrimaryKeyAttribute attr = (PrimaryKeyAttribute)Attribute.GetCustomAttribute(type, typeof(PrimaryKeyAttribute));
            return attr == null ? null : attr.Name;
        }

        /// <summary>
        /// Matches by column name, not property name, with an exact case-sensitive string
        /// comparison. With [PrimaryKey("id")] on the class and [Column("id")] on property Id this
        /// gives true. If Id has no ColumnAttribute, its column name is "Id", which differs from
        /// "id", so no property is the key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsPrimary(this Type type, PropertyInfo property)
        {
            return type.GetPrimary() == property.GetColName();
        }

        /// <summary>
        /// Checks only for a public property literally named IsDeleted, whatever its type and
        /// whatever column a ColumnAttribute maps it to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ExistIsDeletedColumn(this Type type)
        {
            return type.GetProperty("IsDeleted") != null;
        }

        /// <summary>
        /// Reads the key value off an entity by walking T's public properties and returning the
        /// first one IsPrimary accepts. T is the compile-time type, so an instance passed as its
        /// base type is read by the base type's key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetPrimaryKeyValue<T>(T value)
        {
            // GetProperties returns no particular order, and each pass through IsPrimary reads the
            // class attribute again, so the cost grows with the number of properties.
            foreach (PropertyInfo property in typeof(T).GetProperties())
            {
                if (typeof(T).IsPrimary(property))
                {
                    // A null value makes GetValue throw for an instance property, since there is
                    // no object to read from.
                    return property.GetValue(value, null);
                }
            }
            // Null here means the type has no PrimaryKeyAttribute or no property's column name
            // matches it. To the caller this looks the same as a key property whose value is null.
            return null;
        }

        /// <summary>
        /// The runtime runs this once, before the first call to any of the class's static or
        /// extension methods. It calls ValManager.CloneRegistry and then the three local methods in
        /// this order. If it throws, every later use of the class throws
        /// TypeInitializationException.
        /// </summary>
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
                return m_MaxCharsCount;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                m_MaxCharsCount = value;
            }
        }
        private int m_MaxCharsCount;
        internal static CharsCountLimitAttribute FlushInfo;

        /// <summary>
        /// Initializes a new instance of the <see cref="CharsCountLimitAttribute" /> class.
        /// </summary>
        /// <param name="position_i">The position i.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CharsCountLimitAttribute(int maxCharsCount = 0)
        {
            // Omitting the argument, as in a bare [CharsCountLimit], stores a limit of 0.
            MaxCharsCount = maxCharsCount;
        }

        /// <summary>
        /// Runs once before the attribute type is first used, calling ValManager.CloneRegistry and
        /// CalcRegistry and then the two local methods, in that order.
        /// </summary>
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
                return m_ColName;
            }

            // The setter is protected, so outside a subclass the column name is fixed by the
            // constructor argument.
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
                m_ColName = value;
            }
        }
        private string m_ColName;
        internal static ColumnAttribute SortInfo;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ColumnAttribute(string colName)
        {
            ColName = colName;
        }

        /// <summary>
        /// Runs once before first use of the type, in this order: ValManager.CloneRegistry, the two
        /// local methods, then BridgeRegistry.ListRecord.
        /// </summary>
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
                return m_ComeFrom;
            }

            // As with ColumnAttribute, only the constructor or a subclass can set ComeFrom.
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
                m_ComeFrom = value;
            }
        }
        private string m_ComeFrom;
        internal static ComeFromAttribute WriteInfo;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ComeFromAttribute(string comeFrom)
        {
            ComeFrom = comeFrom;
        }

        /// <summary>
        /// Runs once before first use, calling the two ValManager methods, RestartInfo, then
        /// BridgeRegistry.ListRecord.
        /// </summary>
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
        /// <summary>
        /// Name must equal the key property's column name as GetColName yields it,
        /// ColumnAttribute.ColName or else the property name, because IsPrimary compares the two
        /// strings exactly. The attribute targets classes and allows one use per class, so a type
        /// names at most one key column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PrimaryKeyAttribute(string name)
        {
            Name = name;
        }


        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return m_Name;
            }

            // The setter is protected, so outside a subclass the key name is fixed by the
            // constructor argument.
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
                m_Name = value;
            }
        }
        private string m_Name;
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
                return m_Name;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
                m_Name = value;
            }
        }
        private string m_Name;
        internal static TableAttribute RunInfo;

        /// <summary>
        /// The name given here is what GetTableName returns for the marked class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TableAttribute(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Runs once before first use, calling ValManager.CloneRegistry and then the three local
        /// methods in order.
        /// </summary>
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

    /// <summary>
    /// Turns an EDateSelector choice into a start and end DateTime measured from the machine's
    /// local date.
    /// </summary>
    public class DateSelectorHelper
    {
        private static DateSelectorHelper AssetInfo;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetDateSegment(EDateSelector selector, out DateTime start, out DateTime end)
        {
            // start is the first moment of the segment and end its last second. Weeks start on
            // Monday; eCustom leaves both at default(DateTime) for the caller to choose.
            DateTime today = DateTime.Today;
            // DayOfWeek runs from Sunday = 0 to Saturday = 6, so (d + 6) % 7 counts days since
            // Monday. Wednesday gives (3 + 6) % 7 = 2 and steps back two days. Sunday gives 6 and
            // steps back to the Monday before it.
            DateTime monday = today.AddDays(-(((int)today.DayOfWeek + 6) % 7));
            // These are the first day of the current month and of the current year, both at
            // midnight. Every range below comes from the single DateTime.Today read above, so the
            // ranges agree even if the call spans midnight.
            DateTime month = new DateTime(today.Year, today.Month, 1);
            DateTime year = new DateTime(today.Year, 1, 1);
            switch (selector)
            {
                case EDateSelector.eToday:
                    start = today;
                    // Each case first sets end to the exclusive boundary, the midnight that starts
                    // the next period. The step after the switch then pulls it back.
                    end = today.AddDays(1);
                    break;
                case EDateSelector.eYesterday:
                    start = today.AddDays(-1);
                    end = today;
                    break;
                case EDateSelector.eThisWeek:
                    start = monday;
                    end = monday.AddDays(7);
                    break;
                case EDateSelector.eLastWeek:
                    start = monday.AddDays(-7);
                    end = monday;
                    break;
                case EDateSelector.eThisMonth:
                    start = month;
                    // AddMonths rolls the year over, so in December end becomes 1 January of the
                    // next year. In January, eLastMonth starts on 1 December of the year before.
                    end = month.AddMonths(1);
                    break;
                case EDateSelector.eLastMonth:
                    start = month.AddMonths(-1);
                    end = month;
                    break;
                case EDateSelector.eThisYear:
                    start = year;
                    end = year.AddYears(1);
                    break;
                case EDateSelector.eLastYear:
                    start = year.AddYears(-1);
                    end = year;
                    break;
                case EDateSelector.eAllDate:
                    // Returns before the final subtraction, so this range spans the whole DateTime
                    // domain with end exactly MaxValue.
                    start = DateTime.MinValue;
                    end = DateTime.MaxValue;
                    return;
                default:
                    // default(DateTime) equals DateTime.MinValue, so the caller sees both ends at
                    // 00:00:00 on 1 January of year 1. Any selector value not listed above also
                    // lands here.
                    start = default(DateTime);
                    end = default(DateTime);
                    return;
            }
            // Moves the exclusive boundary back one second to the last whole second of the period,
            // so eToday yields 00:00:00 to 23:59:59 of today. A time with a fraction past that
            // second, such as 23:59:59.5, falls after end.
            end = end.AddSeconds(-1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DateSelectorHelper() {}

        /// <summary>
        /// Runs once before first use, calling three ValManager methods in order and then
        /// InsertPublisher.
        /// </summary>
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
        public static bool IsHasChineseChars(string text)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(text + "", @"[\u4e00-\u9fa5]");
        }

        /// <summary>
        /// Determines whether [is has cap chasrs] [the specified text].
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns><c>true</c> if [is has cap chasrs] [the specified text]; otherwise, <c>false</c>.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsHasCapChars(string text)
        {
            // Only ASCII A to Z count; an accented or full-width capital does not.
            return System.Text.RegularExpressions.Regex.IsMatch(text + "", "[A-Z]");
        }

        /// <summary>
        /// Determines whether [is has num chasrs] [the specified text].
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns><c>true</c> if [is has num chasrs] [the specified text]; otherwise, <c>false</c>.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsHasNumChars(string text)
        {
            // Only ASCII digits 0 to 9 count; full-width digits do not.
            return System.Text.RegularExpressions.Regex.IsMatch(text + "", "[0-9]");
        }

        /// <summary>
        /// Determines whether [is standard password] [the specified text]: 8 to 20 characters, no
        /// Chinese characters, at least one capital letter and one digit.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns><c>true</c> if [is standard password] [the specified text]; otherwise, <c>false</c>.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsStdPassword(string text)
        {
            // The reason is discarded; only the pass or fail result is returned.
            string reason = "";
            return IsTrustPassword(text, ref reason);
        }

        /// <summary>
        /// Determines whether [is trust password] [the specified text], by the rules of IsStdPassword.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="reason">Set to the first rule the text breaks, or "" when it keeps them all.</param>
        /// <returns><c>true</c> if [is trust password] [the specified text]; otherwise, <c>false</c>.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsTrustPassword(string text, ref string reason)
        {
            // Null counts as length 0 and so fails the length rule. Length counts UTF-16 code
            // units, so a character outside the Basic Multilingual Plane counts as two.
            int len = (text + "").Length;
            // The rules are checked in order and only the first failure is reported. "abc" reports
            // the length rule even though it also lacks a capital and a digit. "abcdefg1" (8
            // characters) passes the length and Chinese checks and reports the missing capital.
            if (len < 8 || len > 20) reason = "密码长度须为8到20位";
            else if (IsHasChineseChars(text)) reason = "密码不能包含中文";
            else if (!IsHasCapChars(text)) reason = "密码须包含大写字母";
            else if (!IsHasNumChars(text)) reason = "密码须包含数字";
            else reason = "";
            // Success means reason was left empty, so every failing branch must set a non-empty
            // message.
            return reason == "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PasswordHelper() {}

        /// <summary>
        /// Runs once before first use, in this order: ValManager.CloneRegistry, the two local
        /// methods, then BridgeRegistry.ListRecord.
        /// </summary>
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
    /// <summary>
    /// The static methods work on any enum type passed in, while an instance built with a type
    /// stays bound to it for GetDisplay.
    /// </summary>
    public class EnumHelper
    {
        private static EnumHelper SetPublisher;

        /// <summary>
        /// Gets the name list.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>List&lt;System.String&gt;.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetNameList(Type type)
        {
            // Enum.GetNames throws ArgumentException for a non-enum type, and names come in the
            // order of their underlying values.
            return new List<string>(Enum.GetNames(type));
        }

        /// <summary>
        /// Gets the value list.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>List&lt;System.Int32&gt;.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<int> GetValueList(Type type)
        {
            List<int> list = new List<int>();
            // Each value goes through Convert.ToInt32, so an enum whose values lie outside the int
            // range, such as a uint member above int.MaxValue, throws OverflowException.
            foreach (object value in Enum.GetValues(type))
            {
                list.Add(Convert.ToInt32(value));
            }
            return list;
        }

        /// <summary>
        /// Existes the query type.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="name">The name.</param>
        /// <returns><c>true</c> if XXXX, <c>false</c> otherwise.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ExistQueryType(Type type, string name)
        {
            // Matches member names exactly and case-sensitively, and nothing else. For an enum
            // with a member worth 2, "2" gives false here, while GetEnumValue(type, "2") returns
            // 2.
            return GetNameList(type).Contains(name);
        }

        /// <summary>
        /// Gets the enum value.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="name">The string.</param>
        /// <returns>System.Int32.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetEnumValue(Type type, string name)
        {
            // Enum.Parse accepts a member name, a numeric string or comma-separated names of a
            // flags enum, all case-sensitive. It throws ArgumentException for a name it cannot
            // match.
            return Convert.ToInt32(Enum.Parse(type, name));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EnumHelper() {}

        /// <summary>
        /// Set only by the one-argument constructor. The parameterless constructor leaves it null,
        /// and GetDisplay on such an instance throws.
        /// </summary>
        private Type m_EnumType;

        /// <summary>
        /// Helper for one enum type, read by GetDisplay.
        /// </summary>
        public EnumHelper(Type enumType)
        {
            // The type is not checked here; a non-enum type makes GetDisplay throw on its first
            // call.
            m_EnumType = enumType;
        }

        /// <summary>
        /// The Description of the member with this value, else its name; a value with no member
        /// gives its number.
        /// </summary>
        public string GetDisplay(int value)
        {
            // Enum.ToObject turns the int into a value of the enum type, and GetName gives null
            // when no member has that exact value, including a combination of flags. When two
            // members share a value, one of their names is returned.
            string name = Enum.GetName(m_EnumType, Enum.ToObject(m_EnumType, value));
            if (name == null)
                return value.ToString();
            // The member's public static field carries any DescriptionAttribute. A member Open
            // marked [Description("Opened")] displays as "Opened", and an unmarked Open displays
            // as "Open".
            var attr = m_EnumType.GetField(name).GetCustomAttribute<System.ComponentModel.DescriptionAttribute>();
            return attr == null ? name : attr.Description;
        }

        /// <summary>
        /// Runs once before first use, calling ValManager.CloneRegistry and CalcRegistry and then
        /// the two local methods in order.
        /// </summary>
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
