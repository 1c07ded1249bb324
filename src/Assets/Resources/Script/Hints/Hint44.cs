/*
 * Shows a zoomed background and two item parts together on page 1, all through the object tagged
 * ItemController. Other pages add nothing, and no scene state is saved or restored.
 */
using UnityEngine;

public class Hint44 : HintBase {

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
            // The background request is sent before either item, so it is already set when the
            // parts are added.
            GameObject.FindWithTag("ItemController").SendMessage ("DispZoomItemBGForHint", true);
            // The first part sits at a zero offset with zero angles; the second is offset and
            // turned. Both use 0.7 on every axis.
            DispHintItemInfo hintitem1 = new DispHintItemInfo(Const.Item.LAST_KEY_PARTS1, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f , 0f), new Vector3(0.7f, 0.7f, 0.7f));
            GameObject.FindWithTag ("ItemController").SendMessage ("DispHintItem", hintitem1);
            DispHintItemInfo hintitem2 = new DispHintItemInfo(Const.Item.LAST_KEY_PARTS2, new Vector3(0.0375f, -0.0638f, 0f), new Vector3(-41.5f, -162.4f , 26.3f), new Vector3(0.7f, 0.7f, 0.7f));
            GameObject.FindWithTag ("ItemController").SendMessage ("DispHintItem", hintitem2);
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
