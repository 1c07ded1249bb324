/*
 * On each enable, shows exactly one of two clear-info objects: m_ARTextObj when
 * ApplicationController.language is ARABIC, and m_TextObj for every other value.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ClearObj : MonoBehaviour
{
    // クリア情報
    public GameObject m_TextObj;
    /// <summary>
    /// Both references must be assigned, since each enable activates one and deactivates the other.
    /// </summary>
    public GameObject m_ARTextObj;

    void OnEnable()
    {
        //表示言語毎に全体用クリア情報および全体用クリア情報アラビア語表示を切り替えて表示
        //表示言語がアラビア語の場合
        if(ApplicationController.language == Const.Language.ARABIC)
        {
            //表示言語毎に全体用クリア情報を非表示に設定
            m_TextObj.SetActive(false);
            
            //表示言語毎に全体用クリア情報アラビア語表示を表示に設定
            m_ARTextObj.SetActive(true);
        }
        //表示言語がアラビア語以外の場合
        else
        {
            //表示言語毎に全体用クリア情報を表示に設定
            m_TextObj.SetActive(true);
            
            //表示言語毎に全体用クリア情報アラビア語表示を非表示に設定
            m_ARTextObj.SetActive(false);
        } 
    }
}
