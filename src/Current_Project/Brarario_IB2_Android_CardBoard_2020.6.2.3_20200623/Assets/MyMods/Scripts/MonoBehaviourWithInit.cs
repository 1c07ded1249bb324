using UnityEngine;

//===============================================
//      オイラ君クラス
//   （VERTU振動アプリで共通で使う想定）
//===============================================
public class MonoBehaviourWithInit : MonoBehaviour
{
    /// <summary>
    /// インスタンスが実行初期化済か
    /// </summary>
    private bool _isInitialized;

    /// <summary>
    /// 初期化する必要があったら初期化する
    /// </summary>
    public void InitIfNeeded()
    {
        //初期化済の場合は何もしない
        if (this._isInitialized) return;
        this.Init();

        this._isInitialized = true;
    }

    /// <summary>
    /// 初期化処理(Awake時には重い処理を行わないで下さい)
    /// </summary>
    protected virtual void Init()
    {
    }

    /// <summary>
    /// 初期化処理中に基本的に使用しないで下さい
    /// </summary>
    protected virtual void Awake()
    {
    }
}
