/*
 * Provides one shared instance of a MonoBehaviourWithInit subclass T. The Instance getter finds an
 * active object of type T, runs InitIfNeeded on it and caches it. Every Awake goes through that
 * getter, so initialisation happens when the first copy wakes.
 */
using UnityEngine;

//===============================================
//      シング君クラス
//   （VERTU振動アプリで共通で使う想定）
//===============================================
public class SingletonMonoBehaviour<T> : MonoBehaviourWithInit where T : MonoBehaviourWithInit
{
    
    /// <summary>
    /// インスタンス
    /// </summary>
    private static T _instance;

    /// <summary>
    /// シングルトンなインスタンス
    /// （FindObjectOfTypeでOnの物を探し出すので存在しない可能性もあります）
    /// </summary>
    public static T Instance
    {
        get
        {
            //いつものようにFindObjectOfType
            if (SingletonMonoBehaviour<T>._instance == null)
            {
                // Only active objects are found, so until one exists the result stays null and the
                // lookup repeats on each access.
                SingletonMonoBehaviour<T>._instance =
                    (T) FindObjectOfType(typeof(T)); 

                //見つからなかった場合
                if (SingletonMonoBehaviour<T>._instance == null)
                    Debug.LogError(typeof(T) + " is nothing");
                else
                    SingletonMonoBehaviour<T>._instance.InitIfNeeded();
            }

            return SingletonMonoBehaviour<T>._instance;  
        }
    }

    /// <summary>
    /// 自分がシングルトンのインスタンスでなければ重複としてエラーを出す
    /// </summary>
    protected override sealed void Awake()
    {
        //自分が他の所で見つけた初期化済シングルトンと等しくなかったら
        if (this != SingletonMonoBehaviour<T>.Instance)
            Debug.LogError(typeof(T) + " is duplicated");
    }
}
