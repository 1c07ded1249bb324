/*
 * Opens two shelf doors and moves a box lid across three hint pages, then undoes it.
 * BackUpGameObjectState caches both doors and the lid, with their local rotations and the lid's
 * position. SetObjectState writes fixed values per page, and RestoreGameObject puts back the
 * cached ones. The backup must run first, since every other method reads those fields.
 */
using UnityEngine;

public class Hint38 : HintBase {

    //退避用の変数
    private GameObject m_MiseTanaHirakiLObj;
    private GameObject m_MiseTanaHirakiRObj;
    private Quaternion m_MiseTanaHirakiLRotateBK;
    private Quaternion m_MiseTanaHirakiRRotateBK;
    private GameObject m_HoshiHakoFutaObj;
    private Vector3 m_HoshiHakoFutaPosBK;
    private Quaternion m_HoshiHakoFutaRotateBK;

    /*====================================
     * オブジェクトの状態を保存
     * (派生先クラスで必要に応じてオーバーライドする)
     *===================================*/
    protected override void BackUpGameObjectState()
    {
        //商品棚引き出し２、右と左
        GameObject go_room = GameObject.FindWithTag ("RoomController");
        Transform roomtran = go_room.transform;
        m_MiseTanaHirakiLObj = roomtran.Find ("genzai/mise/mise_tana_hiraki_L").gameObject;
        m_MiseTanaHirakiRObj = roomtran.Find ("genzai/mise/mise_tana_hiraki_R").gameObject;
        // Only the rotation of each door is saved, because the pages below change nothing else on
        // them.
        m_MiseTanaHirakiLRotateBK = m_MiseTanaHirakiLObj.transform.localRotation;
        m_MiseTanaHirakiRRotateBK = m_MiseTanaHirakiRObj.transform.localRotation;

        //ほし箱の蓋
        m_HoshiHakoFutaObj = roomtran.Find ("genzai/mise/mise_hoshi_hako_futa").gameObject;
        m_HoshiHakoFutaPosBK = m_HoshiHakoFutaObj.transform.localPosition;
        m_HoshiHakoFutaRotateBK = m_HoshiHakoFutaObj.transform.localRotation;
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
        case 1:
            //商品棚閉じ
            m_MiseTanaHirakiLObj.transform.localRotation = Quaternion.identity;
            m_MiseTanaHirakiRObj.transform.localRotation = Quaternion.identity;
            break;
        case 2:
            //商品棚開く
            m_MiseTanaHirakiLObj.transform.localRotation = Quaternion.Euler (new Vector3(0f, 110f, 0f));
            m_MiseTanaHirakiRObj.transform.localRotation = Quaternion.Euler (new Vector3(0f, -110f, 0f));

            //ほし箱蓋を前へ動かす
            m_HoshiHakoFutaObj.transform.localPosition = new Vector3(-3.4470f, 0.4588f, 10.9430f);
            m_HoshiHakoFutaObj.transform.localRotation = Quaternion.identity;

            break;
        case 3:
            //ほし箱蓋を前へ動かす
            m_HoshiHakoFutaObj.transform.localPosition = new Vector3(-3.4340f, 0.6520f, 10.988f);
            m_HoshiHakoFutaObj.transform.localRotation = Quaternion.Euler (new Vector3(20.44f, 0f, 10.83f));
            break;
        }
    }

    /*====================================
     * オブジェクトの状態を元に戻す
     * (派生先クラスでオーバーライドする)
     *===================================*/
    protected override void RestoreGameObject()
    {
        //もとの角度に戻す
        m_MiseTanaHirakiLObj.transform.localRotation = m_MiseTanaHirakiLRotateBK;
        // Both doors and the lid return to the values saved by BackUpGameObjectState, whichever
        // page ran last.
        m_MiseTanaHirakiRObj.transform.localRotation = m_MiseTanaHirakiRRotateBK;

        //もとの場所に戻す
        m_HoshiHakoFutaObj.transform.localPosition = m_HoshiHakoFutaPosBK;
        m_HoshiHakoFutaObj.transform.localRotation = m_HoshiHakoFutaRotateBK;
    }

}
