using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System;
using System.Text;
using ixnotia.Managers;

namespace ixnotia.Util
{
	/// <summary>
	/// An implementation of the RSA Cryptography algorithm with a 2048 bit cipher
	/// </summary>
	public class RsaEncrypt
	{
		private static string m_PublicKey;
		private static string m_PrivateKey;
		internal static RsaEncrypt CheckObserver;

		/// <summary>
		/// Gets or generates the public/private RSA key pair.
		/// a KeyValuePair with the public key as the Key and the private key as the Value
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static KeyValuePair<string, string> GetKeyPair()
		{
			// A new 2048-bit key pair is generated on every call; nothing is stored, so two calls
			// never return the same pair.
			RSACryptoServiceProvider rSACryptoServiceProvider = new RSACryptoServiceProvider(2048);
			// ToXmlString(false) exports only modulus and exponent for the Key; ToXmlString(true)
			// adds the private parameters for the Value, which must never be handed out where only
			// the public key is meant.
			return new KeyValuePair<string, string>(rSACryptoServiceProvider.ToXmlString(false), rSACryptoServiceProvider.ToXmlString(true));
		}
		/// <summary>
		/// Encrypts the UTF-8 text with the public key (XML, as GetKeyPair gives it) and returns
		/// Base64. The optional second argument defaults to an empty string, so callers may pass
		/// only the text and the default public key is used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string Encrypt(string text, string publicKey = "")
		{
			using (RSACryptoServiceProvider rSACryptoServiceProvider = new RSACryptoServiceProvider(1024))
			{
				rSACryptoServiceProvider.FromXmlString(string.IsNullOrEmpty(publicKey) ? m_PublicKey : publicKey);
				return Convert.ToBase64String(rSACryptoServiceProvider.Encrypt(Encoding.UTF8.GetBytes(text), false));
			}
		}

		/// <summary>
		/// Decrypts Base64 cipher text with the private key (XML); without one the default
		/// private key is used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string Decrypt(string cipherText, string privateKey = "")
		{
			using (RSACryptoServiceProvider rSACryptoServiceProvider = new RSACryptoServiceProvider(1024))
			{
				rSACryptoServiceProvider.FromXmlString(string.IsNullOrEmpty(privateKey) ? m_PrivateKey : privateKey);
				return Encoding.UTF8.GetString(rSACryptoServiceProvider.Decrypt(Convert.FromBase64String(cipherText), false));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RsaEncrypt()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ResolveObserver()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RsaEncrypt ManageObserver()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CancelObserver()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CalcObserver()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RegisterObserver()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DeleteObserver()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ChangeObserver(int column_info)
		{
			return null;
		}

		/// <summary>
		/// Runs once, before first use of the class; ValManager.CloneRegistry is called first, as
		/// in every type of this file set, before the registry lookups that fill the two string
		/// fields.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static RsaEncrypt()
		{
			ValManager.CloneRegistry();
			RegisterObserver();
			CancelObserver();
			DeleteObserver();
			CalcObserver();
			// The field is read from ValManager by a numeric id; the id is an opaque lookup key,
			// not a length or size.
			m_PublicKey = ValManager.AwakeRegistry(100930);
			// The cast to string throws InvalidCastException if ChangeObserver ever yields a
			// non-string; null passes the cast.
			m_PrivateKey = (string)ChangeObserver(101334);
		}
	}
}
