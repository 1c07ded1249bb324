/*
 * Shows an item on page 2 through the object tagged ItemController. Page 1 adds nothing, and no
 * scene state is saved or restored.
 */
using UnityEngine;

public class Hint39 : HintBase {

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

        switch (hintpageno) {
        case 1:
            break;
        case 2:
            // The three vectors are passed as they are; the last sets 0.7 on every axis.
            DispHintItemInfo hintitem = new DispHintItemInfo(Const.Item.MOCHI, new Vector3(0.0178f, -0.0669f, 0f), new Vector3(-118.8f, 180.0f , -92.37f), new Vector3(0.7f, 0.7f, 0.7f));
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
