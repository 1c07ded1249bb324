/*
 * Shows an item on page 2 through the object tagged ItemController and changes nothing else. Page
 * 1 is blank, so the save and restore hooks are empty.
 */
using UnityEngine;

public class Hint34 : HintBase {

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
            // The first vector places the item; the last applies 0.8 on every axis.
            DispHintItemInfo hintitem = new DispHintItemInfo(Const.Item.KINE, new Vector3(0.0364f, -0.0105f, 0f), new Vector3(0f, -160f , -26), new Vector3(0.8f, 0.8f, 0.8f));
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
