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
