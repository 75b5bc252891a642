/*
 * Tests start Cipher the way the engine would, by adding it to a fresh GameObject. They then check
 * the singleton and the scene it is kept in, and compare encode, decode and the factory against
 * fixed Base64 ciphertexts.
 */
using System;
using UnityEngine;
using UnityLibs.Cryptography;
using Xunit;

public class CipherTests
{
	/// <summary>
	/// Each call builds a new GameObject, so Cipher.Instance is expected to point at the most
	/// recent Cipher.
	/// </summary>
	private static Cipher start()
	{
		return new GameObject().AddComponent<Cipher>();
	}

	[Fact]
	public void StartSetsInstanceAndOutlivesSceneLoads()
	{
		var cipher = start();
		Assert.Same(cipher, Cipher.Instance);
		Assert.NotNull(cipher.GetComponent<BindDontDestroyOnLoad>());
		Assert.Equal("DontDestroyOnLoad", cipher.gameObject.scene.name);
	}

	[Fact]
	public void EncodeIsAes128EcbWithZeroPadding()
	{
		start();
		Assert.Equal("JZ4IRgKXCYBa2E+RiqLd5A==", Cipher.Instance.encode("hello"));
		Assert.Equal("GXWA9KkCFBQSCzTVDS9OoA==", Cipher.Instance.encode("0123456789abcdef"));
	}

	[Fact]
	public void DecodeDropsPaddingAndRefusesPartBlocks()
	{
		start();
		Assert.Equal("hello", Cipher.Instance.decode(Convert.FromBase64String(Cipher.Instance.encode("hello"))));
		// Input that is not valid ciphertext must come back as null rather than throw.
		Assert.Null(Cipher.Instance.decode(new byte[3]));
	}

	[Fact]
	public void FactoryEncryptsWithEncAndDecryptsWithDec()
	{
		var key = "0123456789abcdef";
		Assert.Equal("secret", CryptObjectFactory.create(CryptObjectFactory.Type.AES, key).decrypt(Convert.FromBase64String("cJ/8HGVL1oq7RplUx3FLiI==")));
		var crypt = CryptObjectFactory.create(CryptObjectFactory.Type.AES, key, "YOUR_AES_KEY_16B");
		Assert.Equal("cJ/8HGVL1oq7RplUx3FLiI==", crypt.encrypt("secret"));
		Assert.Equal("hello", crypt.decrypt(Convert.FromBase64String("JZ4IRgKXCYBa2E+RiqLd5A==")));
	}
}
