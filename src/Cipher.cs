using UnityEngine;
using UnityLibs.Cryptography;

/// <summary>
/// 通信時の暗号化周りを担当する
/// </summary>
[RequireComponent(typeof(BindDontDestroyOnLoad))]
public class Cipher : MonoBehaviour
{
	/// <summary>
	/// 暗号化クラスのインタフェース
	/// </summary>
	public interface CryptObject
	{
		string encrypt(string source);
		string decrypt(byte[] source);
	}
	/// <summary>
	/// 暗号化クラスのインスタンス
	/// </summary>
	public static Cipher Instance { get; private set; }
	/// <summary>
	/// 暗号化クラス
	/// </summary>
	public CryptObject Crypt { get; set; }

	/// <summary>
	/// 開始時
	/// </summary>
	private void Awake()
	{
		// Each Awake overwrites Instance, so with several Cipher components the last one to wake
		// is used.
		Instance = GetComponent<Cipher>();
		// encode and decode always go through the current Crypt, which the public setter can
		// replace.
		Crypt = new AesCryptObject("YOUR_AES_KEY_16B", "YOUR_AES_KEY_16B");
	}
	/// <summary>
	/// 暗号化
	/// </summary>
	/// <param name="data"></param>
	/// <returns></returns>
	public string encode(string data)
	{
		return Crypt.encrypt(data);
	}
	/// <summary>
	/// 復号化
	/// </summary>
	/// <param name="data"></param>
	/// <returns></returns>
	public string decode(byte[] data)
	{
		return Crypt.decrypt(data);
	}
}
