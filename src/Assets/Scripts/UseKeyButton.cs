/*
 * Unlocks a door with the selected key item. It records the unlock event, removes the key, hides
 * the move buttons, and moves to m_UnlockScreenNo after 0.5 s. Without the key selected, it only
 * plays a lock sound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UseKeyButton : MonoBehaviour
{
    public int      m_ItemKeyNo;
    public int      m_UnlockEventNo;
    public int      m_UnlockScreenNo;
    public bool     m_OnSound;

    public void OnUseKeyButton()
    {
        // 鍵は持っているか
        if( ApplicationController.itemInfo[m_ItemKeyNo] == Const.ItemInfo.SELECT_ITEM )
        {
            if( m_OnSound == true )
            {
                // 鍵を使う音
                GameObject.FindWithTag("AudioMixerController").SendMessage("PlayUnlockKeySound");
            }

            // 解錠情報を保存
            ApplicationController.SaveEventInfoProc(m_UnlockEventNo);

            // 鍵アイテム削除
            GameObject.FindWithTag("ItemController").SendMessage("DeleteItem", m_ItemKeyNo);

            // 画面移動ボタンを非表示にする（持っている鍵が消えた状態なのに移動ボタンが表示されるため）
            GameObject.FindWithTag("PanelWall").SendMessage("UnDispMoveButton");

            // ちょっと時間をおいて移動
            StartCoroutine( MoveScreen() );
        }
        else
        {
            // 鍵をもっていない
            GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLockKeySound");
        }
    }

    private IEnumerator MoveScreen()
    {
        // If the GameObject is deactivated during this wait, the coroutine stops and the move is
        // skipped.
        yield return new WaitForSeconds(0.5f);

        // 指定したドア画面に移動
        GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", m_UnlockScreenNo);
    }
}
