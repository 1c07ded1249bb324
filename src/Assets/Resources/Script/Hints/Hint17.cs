/*
 * Moves one cup in the room to fixed spots for each hint page and puts it back afterwards.
 * BackUpGameObjectState looks up the cup and records its local position. SetObjectState overwrites
 * that position, and RestoreGameObject writes the saved value back. The lookup must run before
 * either of the other two methods, because both read the cached object.
 */
using UnityEngine;

public class Hint17 : HintBase {

    //退避用の変数
    private GameObject m_YunomiMachaObj;
    private Vector3 m_YunomiMachaPosBK;

    /*====================================
     * オブジェクトの状態を保存
     * (派生先クラスで必要に応じてオーバーライドする)
     *===================================*/
    protected override void BackUpGameObjectState()
    {
        //ゆのみ
        GameObject go_room = GameObject.FindWithTag ("RoomController");
        Transform roomtran = go_room.transform;
        // The path is relative to the object tagged RoomController; the cup is cached here and
        // later pages use this reference.
        m_YunomiMachaObj = roomtran.Find ("genzai/mise/yunomi_macha").gameObject;
        m_YunomiMachaPosBK = m_YunomiMachaObj.transform.localPosition;
    }

    /*====================================
     * オブジェクトの状態を変更
     * (派生先クラスでオーバーライドする)
     *===================================*/
    protected override void SetObjectState()
    {
        //ヒントページ番号
        int hintpageno = m_PageNo + 1;

        switch(hintpageno) {
        case 1:
        // Pages 1 and 2 share one position.
        case 2:
            //ゆのみを動かす
            m_YunomiMachaObj.transform.localPosition = new Vector3(2.6240f, 0.9364f, 10.658f);
            break;
        case 3:
            //ゆのみを動かす
            m_YunomiMachaObj.transform.localPosition = new Vector3(2.6910f, 1.0927f, 10.6606f);
            break;
        }
    }

    /*====================================
     * オブジェクトの状態を元に戻す
     * (派生先クラスでオーバーライドする)
     *===================================*/
    protected override void RestoreGameObject()
    {
        //ゆのみを動かす
        m_YunomiMachaObj.transform.localPosition = m_YunomiMachaPosBK;
    }

}
