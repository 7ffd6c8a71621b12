using System.Runtime.CompilerServices;
using ixnotia.Common;
using ixnotia.Managers;
using ixnotia.Templates;

namespace ixnotia.Util
{
	/// <summary>
	/// DES for C#
	/// </summary>
	public class DesEncrypt
	{
		private static string mappingAdapter;
		private static string _RequestAdapter;
		private static DesEncrypt PushObserver;

		/// <summary>
		/// Getter returns null and setter discards its value as shown, so assigning a key has no
		/// visible effect on a later read.
		/// </summary>
		public static string DES_KEY
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
		}

		public static string DES_IV
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Returns null for any input as shown; callers should not assume a non-null encrypted
		/// string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string Encrypt(string config)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ValidateObserver()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DesEncrypt LoginObserver()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object RateObserver()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ComputeObserver()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InsertObserver()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisableObserver()
		{
		}

		/// <summary>
		/// Returns null for any input as shown, so a round trip through Encrypt and Decrypt does
		/// not give back the original text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string Decrypt(string res)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DesEncrypt()
		{
		}

		/// <summary>
		/// Static setup runs once per application domain before Encrypt or Decrypt is first used;
		/// ValManager.CloneRegistry is called before the other registries it depends on.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DesEncrypt()
		{
			ValManager.CloneRegistry();
			DesEncrypt.DisableObserver();
			DesEncrypt.InsertObserver();
			BridgeRegistry.ListRecord();
			AdvisorRegistryTemplate.MoveTask();
			// Both fields are loaded with the same id, so they start out holding the same value.
			mappingAdapter = ValManager.AwakeRegistry(100910);
			_RequestAdapter = ValManager.AwakeRegistry(100910);
		}
	}
}
