namespace alvonor.Common
{
    /// <summary>
    /// Hooks that the static constructors call before first use; they do nothing.
    /// </summary>
    public static class Broadcaster
    {
        public static void PatchRules()
        {
        }

        public static void ResetRules()
        {
        }

        public static void GetRules()
        {
        }
    }
}

namespace alvonor.Items
{
    public static class SystemRules
    {
        public static void DisableAttribute()
        {
        }
    }

    /// <summary>
    /// The registration chain of Advisor's static initialiser; it registers nothing.
    /// </summary>
    internal class PrototypeAction
    {
        internal static PrototypeAction InsertMap(System.RuntimeTypeHandle handle)
        {
            return new PrototypeAction();
        }

        internal PrototypeAction FillAssociateObjectType(object relate)
        {
            return this;
        }

        internal object RegisterFieldWrapper(object field)
        {
            return null;
        }
    }

    internal static class RelateAction
    {
        internal static object FillAssociateObjectType;
    }

    internal static class FieldAction
    {
        internal static object RegisterFieldWrapper;
    }
}

namespace alvonor
{
    /// <summary>
    /// Named by the query and base classes' using static lines; it holds nothing.
    /// </summary>
    public static class BWhith
    {
    }
}

namespace alvonor.Resolver
{
}

namespace alvonor.L3
{
    /// <summary>
    /// Keeps the namespace that FrmMain names by a using line; it holds nothing.
    /// </summary>
    internal static class L3Marker
    {
    }
}
