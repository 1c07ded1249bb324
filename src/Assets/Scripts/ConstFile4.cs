using UnityEngine;

/// <summary>
/// Dontdestroyonload.
/// 自オブジェクトをシーンをまたいで破棄しない
/// </summary>
public class DontDestroyObject : MonoBehaviour
{

    // Use this for initialization
    void Awake () {
        DontDestroyOnLoad(this.gameObject);
    }
}
