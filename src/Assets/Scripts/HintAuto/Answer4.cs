/*
 * Turns two objects, L and R, between a -100 degree z rotation and no rotation as hint pages are
 * shown. BackUpGameObjectState only looks them up and saves nothing, and RestoreGameObject sets
 * both back to -100 degrees z on close.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class Answer4 : AnswerBase
{
    private GameObject m_ShikakeNekoTeLObj;         //ゲームオブジェクト（猫の手L）
    private GameObject m_ShikakeNekoTeRObj;         //ゲームオブジェクト（猫の手R）

    //------------------------
    //ゲームオブジェクトの状態を保存
    //------------------------
    protected override void BackUpGameObjectState()
    {
        //ゲームオブジェクト
        m_ShikakeNekoTeLObj = GameObject.FindWithTag("RoomController").transform.Find("genzai/mise/shikake_neko_te_L").gameObject;
        m_ShikakeNekoTeRObj = GameObject.FindWithTag("RoomController").transform.Find("genzai/mise/shikake_neko_te_R").gameObject;
    }

    //-----------------------------
    //ゲームオブジェクトの状態を設定
    //-----------------------------
    protected override void SetObjectState()
    {
        // One-based pages. On page 3 both are turned; on 4, 7 and 10 only R stays turned; on 5, 6,
        // 8 and 9 only L stays turned. Pages 1, 2 and any page past 10 keep the last rotation set.
        switch (m_PageNo + 1)
        {
            case 3:
                m_ShikakeNekoTeLObj.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, -100.0f));
                m_ShikakeNekoTeRObj.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, -100.0f));
                break;
            case 4:
            case 7:
            case 10:
                m_ShikakeNekoTeLObj.transform.localRotation = Quaternion.identity;
                m_ShikakeNekoTeRObj.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, -100.0f));
                break;
            case 5:
            case 6:
            case 8:
            case 9:
                m_ShikakeNekoTeLObj.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, -100.0f));
                m_ShikakeNekoTeRObj.transform.localRotation = Quaternion.identity;
                break;
        }
    }

    //--------------------------
    //ゲームオブジェクトを元に戻す
    //--------------------------
    protected override void RestoreGameObject()
    {
        // A fixed value rather than a saved one, so this matches the scene only when both objects
        // started at -100 degrees z; BackUpGameObjectState records no rotation.
        m_ShikakeNekoTeLObj.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, -100.0f));
        m_ShikakeNekoTeRObj.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, -100.0f));
    }
}
