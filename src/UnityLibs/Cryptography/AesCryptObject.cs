/*
 * Encrypts and decrypts strings with AES-128 in ECB mode and zero padding, keeping one provider
 * per direction. Encryption returns Base64 text, while decryption takes raw ciphertext bytes and
 * returns text, or null on failure.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace UnityLibs.Cryptography
{
	public class AesCryptObject : Cipher.CryptObject
	{
		public AesCryptObject(string enc, string dec)
		{
			Encrypt = createProvider(enc);
			Decrypt = createProvider(dec);
		}
		private RijndaelManaged Encrypt { get; set; }
		private RijndaelManaged Decrypt { get; set; }
		private RijndaelManaged createProvider(string key)
		{
			var provider = new RijndaelManaged();
			provider.KeySize = 128;
			provider.BlockSize = 128;
			// Zero padding fills the last block with NUL bytes, so "hello" (5 bytes) becomes one
			// 16-byte block, which is 24 Base64 characters.
			provider.Padding = PaddingMode.Zeros;
			// The key string's UTF-8 bytes become the key, so the string must encode to a legal
			// AES key length.
			provider.Key = Encoding.UTF8.GetBytes(key);
			provider.IV = new byte[16];
			provider.Mode = CipherMode.ECB;
			return provider;
		}
		public string encrypt(string source)
		{
			byte[] bin = cipher(Encoding.UTF8.GetBytes(source), Encrypt.CreateEncryptor(Encrypt.Key, Encrypt.IV));
			return Convert.ToBase64String(bin);
		}
		public string decrypt(byte[] source)
		{
			byte[] bin;
			string result;
			try
			{
				bin = cipher(source, Decrypt.CreateDecryptor(Decrypt.Key, Decrypt.IV));
				// Trimming removes the padding NULs, and also any NULs the plaintext itself ended
				// with.
				result = Encoding.UTF8.GetString(bin).TrimEnd('\0');
			}
			catch (FormatException)
			{
				result = null;
			}
			catch (CryptographicException)
			{
				result = null;
			}
			return result;
		}
		private byte[] cipher(byte[] source, ICryptoTransform crypt)
		{
			byte[] result;
			using (var stream = new MemoryStream())
			{
				using (var crypto = new CryptoStream(stream, crypt, CryptoStreamMode.Write))
				{
					crypto.Write(source, 0, source.Length);
					crypto.FlushFinalBlock();

					result = stream.ToArray();
				}
			}
			return result;
		}
	}
}
