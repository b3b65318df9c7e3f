/*
 * Turns text into Base64 AES ciphertext and back, with both the AES key and the IV derived from
 * the passphrase alone, so the same text and passphrase always give the same output. Decrypt
 * returns an empty string instead of throwing when the input is not Base64 or decryption raises a
 * CryptographicException.
 */
namespace GarleTra
{
	using System;
	using System.Security.Cryptography;
	using System.Text;

	public static class Encryption
	{
		public static string Encrypt(string text, string key)
		{
			using (Aes aes = CreateAes(key))
			using (ICryptoTransform encryptor = aes.CreateEncryptor())
			{
				byte[] plain = Encoding.UTF8.GetBytes(text);
				return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
			}
		}

		public static string Decrypt(string text, string key)
		{
			try
			{
				using (Aes aes = CreateAes(key))
				using (ICryptoTransform decryptor = aes.CreateDecryptor())
				{
					byte[] cipher = Convert.FromBase64String(text);
					return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
				}
			}
			catch (FormatException)
			{
				return "";
			}
			catch (CryptographicException)
			{
				return "";
			}
		}

		private static Aes CreateAes(string key)
		{
			Aes aes = Aes.Create();
			using (SHA256 sha = SHA256.Create())
			{
				// SHA-256 gives 32 bytes, so the key is AES-256.
				byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
				byte[] iv = new byte[16];
				Array.Copy(sha.ComputeHash(hash), iv, iv.Length);
				aes.Key = hash;
				aes.IV = iv;
			}
			return aes;
		}
	}
}
