using UnityEngine;

/// <summary>
/// シーンを読み込んでもオブジェクトを破棄させない
/// </summary>
public class BindDontDestroyOnLoad : MonoBehaviour
{
	/// <summary>
	/// 開始時
	/// </summary>
	private void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}
}
