using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SSPlugin
{
	/// <summary>encrypts short texts (i.e. passwords) for storage in the plugins.xml file
	/// </summary>
	public static class Encryption
	{
		/// <summary>encrypts a text with the given key, the result is a base64 string
		/// </summary>
		public static string Encrypt(string text, string key)
		{
			using (Aes aes = createAes(key))
			using (ICryptoTransform encryptor = aes.CreateEncryptor())
			{
				byte[] data = Encoding.UTF8.GetBytes(text);
				return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
			}
		}

		/// <summary>decrypts a text that Encrypt made with the same key
		/// </summary>
		public static string Decrypt(string text, string key)
		{
			using (Aes aes = createAes(key))
			using (ICryptoTransform decryptor = aes.CreateDecryptor())
			{
				byte[] data = Convert.FromBase64String(text);
				return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
			}
		}

		private static Aes createAes(string key)
		{
			// key and iv are derived from the key text, so the same key always decrypts
			Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(key, Encoding.UTF8.GetBytes("SSPlugin.Encryption"), 1000);
			Aes aes = Aes.Create();
			aes.Key = derive.GetBytes(32);
			aes.IV = derive.GetBytes(16);
			return aes;
		}
	}
}
