/*
 * Shows an item on page 2 by sending DispHintItem data to the object tagged ItemController. Page 1
 * is blank, and no scene object is altered, so the backup and restore hooks stay empty.
 */
using UnityEngine;

public class Hint31 : HintBase {

    /*====================================
     * オブジェクトの状態を保存
     * (派生先クラスで必要に応じてオーバーライドする)
     *===================================*/
    protected override void BackUpGameObjectState()
    {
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
            break;
        case 2:
            // Hint49 shows the same item with the same middle vector, but with a different first
            // vector and a scale of 0.6 against 0.5 here.
            DispHintItemInfo hintitem = new DispHintItemInfo(Const.Item.DORAYAKI, new Vector3(0.0380f, -0.0679f, 0f), new Vector3(53.0f, -163.6f , -7), new Vector3(0.5f, 0.5f, 0.5f));
            GameObject go = GameObject.FindWithTag ("ItemController");
            go.SendMessage ("DispHintItem", hintitem);
            break;
        }
    }

    /*====================================
     * オブジェクトの状態を元に戻す
     * (派生先クラスでオーバーライドする)
     *===================================*/
    protected override void RestoreGameObject()
    {
    }

}
