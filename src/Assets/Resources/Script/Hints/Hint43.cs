/*
 * Slides one drawer under the kako branch of the room along x for two pages and returns it
 * afterwards. The backup caches the drawer and its local position. SetObjectState sets per-page
 * positions, and the restore writes the cached one back, so the backup must run first.
 */
using UnityEngine;

public class Hint43 : HintBase {

    //退避用の変数
    private GameObject m_MiseTanaHikidashiKakoRObj;
    private Vector3 m_MiseTanaHikidashiKakoRPosBK;

    /*====================================
     * オブジェクトの状態を保存
     * (派生先クラスで必要に応じてオーバーライドする)
     *===================================*/
    protected override void BackUpGameObjectState()
    {
        //商品棚引き出し２、右
        GameObject go_room = GameObject.FindWithTag ("RoomController");
        Transform roomtran = go_room.transform;
        m_MiseTanaHikidashiKakoRObj = roomtran.Find ("kako/mise/mise_tana_hikidashi_kako_R").gameObject;
        m_MiseTanaHikidashiKakoRPosBK = m_MiseTanaHikidashiKakoRObj.transform.localPosition;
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
        // Only x changes between the pages: -3.2351 pulled out against -2.8810 pushed in, a travel
        // of 0.3541. Hint7 uses the same travel at a different z.
        case 1:
            //手前まで出す
            m_MiseTanaHikidashiKakoRObj.transform.localPosition = new Vector3(-3.2351f, 1.1214f, 10.9974f);
            break;
        case 2:
            //定位置へ押す
            m_MiseTanaHikidashiKakoRObj.transform.localPosition = new Vector3(-2.8810f, 1.1214f, 10.9974f);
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
        m_MiseTanaHikidashiKakoRObj.transform.localPosition = m_MiseTanaHikidashiKakoRPosBK;
    }

}
