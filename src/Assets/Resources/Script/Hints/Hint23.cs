/*
 * Slides one drawer under the object tagged RoomController along z for the hint pages, then
 * returns it. BackUpGameObjectState caches the drawer and its local position. SetObjectState sets
 * page-specific positions, and RestoreGameObject writes the cached position back, so the backup
 * must come first.
 */
using UnityEngine;

public class Hint23 : HintBase {

    //退避用の変数
    private GameObject m_MiseTanaHirakiKakoRObj;
    private Vector3 m_MiseTanaHirakiKakoRPosBK;

    /*====================================
     * オブジェクトの状態を保存
     * (派生先クラスで必要に応じてオーバーライドする)
     *===================================*/
    protected override void BackUpGameObjectState()
    {
        //商品棚引き出し２、右
        GameObject go_room = GameObject.FindWithTag ("RoomController");
        Transform roomtran = go_room.transform;
        // This is the drawer under the kako branch, which is not the genzai branch used by other
        // hints.
        m_MiseTanaHirakiKakoRObj = roomtran.Find ("kako/mise/mise_tana_hiraki_kako_R").gameObject;
        m_MiseTanaHirakiKakoRPosBK = m_MiseTanaHirakiKakoRObj.transform.localPosition;
    }

    /*====================================
     * オブジェクトの状態を変更
     * (派生先クラスでオーバーライドする)
     *===================================*/
    protected override void SetObjectState()
    {
        //ヒントページ番号
        int hintpageno = m_PageNo + 1;

        switch (hintpageno) {
        // Only z differs between the two pages: 10.8531 pulled out against 10.288 pushed in, a
        // travel of 0.5651 units.
        case 1:
            //手前まで出す
            m_MiseTanaHirakiKakoRObj.transform.localPosition = new Vector3(-3.2724f, 0.533f, 10.8531f);
            break;
        case 2:
            //定位置まで押し込む
            m_MiseTanaHirakiKakoRObj.transform.localPosition = new Vector3(-3.2724f, 0.533f, 10.288f);
            break;
        }
    }

    /*====================================
     * オブジェクトの状態を元に戻す
     * (派生先クラスでオーバーライドする)
     *===================================*/
    protected override void RestoreGameObject()
    {
        //位置を元に戻す
        m_MiseTanaHirakiKakoRObj.transform.localPosition = m_MiseTanaHirakiKakoRPosBK;
    }

}
