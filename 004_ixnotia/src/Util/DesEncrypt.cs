/*
 * Encrypts and decrypts strings with DES, using a key and IV held in static fields that every call
 * reads afresh. Encrypt turns UTF-8 text into Base64 cipher text and Decrypt reverses it, so both
 * must run with the same DES_KEY and DES_IV. The static constructor fills both fields once, before
 * any member is first used, after a fixed series of setup calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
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
		private static string m_DesKey;
		private static string m_DesIV;
		private static DesEncrypt PushObserver;

		/// <summary>
		/// The 8-character key; Encrypt and Decrypt read it on each call.
		/// </summary>
		public static string DES_KEY
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				m_DesKey = value;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return m_DesKey;
			}
		}

		/// <summary>
		/// The IV must be 8 bytes after UTF-8 encoding, like the key, or creating the transform
		/// fails.
		/// </summary>
		public static string DES_IV
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				m_DesIV = value;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return m_DesIV;
			}
		}

		/// <summary>
		/// DES-CBC with DES_KEY and DES_IV; the cipher text comes back as Base64.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string Encrypt(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return text;
			}

			using (DES des = DES.Create())
			using (ICryptoTransform encryptor = des.CreateEncryptor(Encoding.UTF8.GetBytes(DES_KEY ?? ""), Encoding.UTF8.GetBytes(DES_IV ?? "")))
			{
				// The default PKCS7 padding rounds up to whole 8-byte blocks: 5 bytes of text give
				// 8 bytes of cipher (12 Base64 characters), and 8 bytes give 16 (24 characters).
				byte[] data = Encoding.UTF8.GetBytes(text);
				return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
			}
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
		/// Reverses Encrypt with the same DES_KEY and DES_IV.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string Decrypt(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return text;
			}

			using (DES des = DES.Create())
			using (ICryptoTransform decryptor = des.CreateDecryptor(Encoding.UTF8.GetBytes(DES_KEY ?? ""), Encoding.UTF8.GetBytes(DES_IV ?? "")))
			{
				// Input that is not Base64 throws here; a wrong key or IV usually throws at the
				// padding check in TransformFinalBlock.
				byte[] data = Convert.FromBase64String(text);
				return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DesEncrypt()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DesEncrypt()
		{
			ValManager.CloneRegistry();
			DesEncrypt.DisableObserver();
			DesEncrypt.InsertObserver();
			BridgeRegistry.ListRecord();
			AdvisorRegistryTemplate.MoveTask();
			// Both fields come from the same call with the same argument. A later DES_KEY or
			// DES_IV assignment replaces them, because this constructor always runs before the
			// setter does.
			m_DesKey = ValManager.AwakeRegistry(100910);
			m_DesIV = ValManager.AwakeRegistry(100910);
		}
	}
}
