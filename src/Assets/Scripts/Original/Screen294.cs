/*
 * Taps are ignored during a move lock. After event 38, a tap opens screen 295; before it, a tap
 * grants MATCH (only while MATCH is NO_ITEM) and saves event 38.
 */
using UnityEngine;

/// <summary>
/// 画面№の制御
/// ギミック接続
/// </summary>
public class Screen294 : MonoBehaviour
{

	public void OnGetItemButton()
    {
        if (ApplicationController.onMoveLock)
        {
            return;
        }

        if (ApplicationController.eventInfo[38])
        {
            GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 295);
        }
        else
        {
            if (ApplicationController.itemInfo[Const.Item.MATCH] != Const.ItemInfo.NO_ITEM)
            {
                return;
            }
            GameObject.FindWithTag("ItemController").SendMessage("GetItem", Const.Item.MATCH);
            // Event 38 makes the next tap open screen 295.
            ApplicationController.SaveEventInfoProc(38);
        }

    }
}
