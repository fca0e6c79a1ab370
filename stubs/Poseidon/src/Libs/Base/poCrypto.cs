// Stands in for Poseidon's poCrypto: hashing helpers.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Poseidon.Libs.Base
{
	public static class poCrypto
	{
		/// <summary>The SHA1 of the text's UTF-8 bytes, as Base64.</summary>
		public static string EncryptStringSHA1(string text)
		{
			using (var sha1 = SHA1.Create())
				return Convert.ToBase64String(sha1.ComputeHash(Encoding.UTF8.GetBytes(text ?? "")));
		}
	}
}
