/*
 * Uses the selected item on a fixed spot. When the item is selected and its event is not yet
 * recorded, it removes or swaps the item through the ItemController, records the event, and shows
 * the room objects for it. It can then move to another screen, optionally after a delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SetItemButton : MonoBehaviour
{
    public int      m_ItemNo;
    public int      m_EventNo;
    public bool     m_OnMoveScreen;
    public int      m_MoveScreenNo;
    public float    m_DelayTime;
    public bool     m_ChangeItem;
    public int      m_ChangeItemNo;

    public void OnSetItemButton()
    {
        // Event number 0 disables the button, so a button left at the field default does nothing.
        if (m_EventNo == 0)
        {
            return;
        }

        // すでにセットしていたら何もしない
        if (ApplicationController.eventInfo[m_EventNo] == true)
        {
            return;
        }

        // アイテムが選択されていなかったら何もしない
        if (ApplicationController.itemInfo[m_ItemNo] != Const.ItemInfo.SELECT_ITEM)
        {
            return;
        }

        // アイテム削除
        if (m_ChangeItem == true)
        {
            ChangeItemInfo changeItemInfo = new ChangeItemInfo(m_ItemNo, m_ChangeItemNo);
            GameObject.FindWithTag("ItemController").SendMessage("ChangeItem", changeItemInfo);
        }
        else
        {
            GameObject.FindWithTag("ItemController").SendMessage("DeleteItem", m_ItemNo);
        }

        // イベント情報を保存
        ApplicationController.SaveEventInfoProc(m_EventNo);

        // 部屋のイベントで表示するオブジェクトを表示
        GameObject.FindWithTag("RoomController").SendMessage("DispSetItemObj", m_EventNo);

        // Move buttons are hidden first so they cannot be pressed during the delay. An m_DelayTime
        // of 0 or less moves at once.
        if (m_OnMoveScreen == true)
        {
            // 移動ボタンを非表示
            GameObject.FindWithTag("PanelWall").SendMessage("UnDispMoveButton");

            // 画面遷移する場合はあえて少し時間をおいてからにする
            if (m_DelayTime > 0)
            {
                StartCoroutine(DelayMoveScreen());
            }
            else
            {
                // 画面移動ボタンが押された
                GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", m_MoveScreenNo);
            }
        }
    }

    /// <summary>
    /// Waits m_DelayTime seconds of scaled time. If the GameObject is deactivated or destroyed
    /// first, the coroutine stops and the move never happens.
    /// </summary>
    private IEnumerator DelayMoveScreen()
    {
        yield return new WaitForSeconds(m_DelayTime);

        // 画面移動ボタンが押された
        GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", m_MoveScreenNo);
    }
}
