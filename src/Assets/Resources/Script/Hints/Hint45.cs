/*
 * Displays an item on page 3 through the object tagged ItemController. Pages 1 and 2 show nothing
 * extra, and the scene is left untouched.
 */
using UnityEngine;

public class Hint45 : HintBase {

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
        // Pages 1 and 2 fall through to one empty case.
        case 2:
            break;
        case 3:
            // The middle vector turns the item 180 about y, and the last sets 0.7 on every axis.
            DispHintItemInfo hintitem = new DispHintItemInfo(Const.Item.LAST_KEY, new Vector3(0.0481f, -0.0529f, 0f), new Vector3(0f, 180f , 0), new Vector3(0.7f, 0.7f, 0.7f));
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
