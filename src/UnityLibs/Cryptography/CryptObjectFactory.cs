/*
 * Builds a CryptObject, and every Type value, whether given one key or two, yields an
 * AesCryptObject.
 */
namespace UnityLibs.Cryptography
{
	public class CryptObjectFactory
	{
		public enum Type
		{
			None,
			Default,
			AES,
			TripleDES,
		}

		public static Cipher.CryptObject create(Type type, string key)
		{
			return create(type, key, key);
		}
		public static Cipher.CryptObject create(Type type, string enc, string dec)
		{
			return new AesCryptObject(enc, dec);
		}
	}
}
