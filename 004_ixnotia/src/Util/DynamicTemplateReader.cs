/*
 * Holds a static reader whose DynamicRead answers null for any class name. Its static constructor
 * runs ValManager.CloneRegistry and then three empty methods of this class, once, before first
 * use.
 */
using System.Runtime.CompilerServices;
using ixnotia.Managers;

namespace ixnotia.Util
{
	public class DynamicTemplateReader
	{
		internal static DynamicTemplateReader ReadOrder;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string DynamicRead(string className)
		{
			// No lookup is done: callers get null whatever className is, so they must handle a
			// null result.
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AddOrder(bool isv)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AssetOrder(int column_info)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PrintOrder(object b)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatOrder(object b)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool InvokeOrder()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DynamicTemplateReader ForgotOrder()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RevertOrder()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void IncludeObserver()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void TestObserver()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EnableObserver()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DynamicTemplateReader()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DynamicTemplateReader()
		{
			// This runs once, before any member of the type is reached; if CloneRegistry throws,
			// every later use fails with TypeInitializationException.
			ValManager.CloneRegistry();
			DynamicTemplateReader.TestObserver();
			DynamicTemplateReader.RevertOrder();
			DynamicTemplateReader.EnableObserver();
		}
	}
}
