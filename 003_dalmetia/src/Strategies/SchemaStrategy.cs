using System.Runtime.CompilerServices;

namespace dalmetia.Strategies
{
    /// <summary>
    /// Hooks that the static constructors call before first use; they do nothing.
    /// </summary>
    public static class SchemaStrategy
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CheckObserver()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetupObserver()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ConcatObserver()
        {
        }
    }
}

namespace dalmetia.Producers
{
    /// <summary>
    /// Has an empty body, like the hooks above.
    /// </summary>
    public static class StateStatus
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SortClient()
        {
        }
    }
}

internal sealed partial class IdentifierSingleton
{
    /// <summary>
    /// Always returns null and ignores both arguments.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object QueryInvocation(System.RuntimeTypeHandle first, IdentifierSingleton second)
    {
        return null;
    }
}

internal sealed class ValStatus
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void PostAlgo()
    {
    }
}

internal sealed class StatusValue
{
    internal static StatusValue SelectParams;

    /// <summary>
    /// Always returns null and ignores both arguments.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object QueryInvocation(object first, StatusValue second)
    {
        return null;
    }
}

internal sealed class WriterValue
{
    internal static WriterValue RegisterParam;

    /// <summary>
    /// Always returns null and ignores both arguments.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object QueryInvocation(object first, WriterValue second)
    {
        return null;
    }
}
