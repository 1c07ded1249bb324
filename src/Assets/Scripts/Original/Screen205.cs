/*
 * Using the NEJIMAKI item here consumes it, saves event 14 and opens screen 206; with any other
 * item selected nothing happens.
 */
using UnityEngine;

/// <summary>
/// 画面№の制御
/// ギミック接続
/// </summary>
public class Screen205 : MonoBehaviour
{
    /// <summary>
    /// ねじまきをつかうボタン
    /// </summary>
	public void OnUseItemButton()
    {
        if (ApplicationController.itemInfo[Const.Item.NEJIMAKI] != Const.ItemInfo.SELECT_ITEM)
        {
            return;
        }
        GameObject.FindWithTag("ItemController").SendMessage("DeleteItem", Const.Item.NEJIMAKI);
        // Event 14 makes Screen201 route later taps to screen 210.
        ApplicationController.SaveEventInfoProc(14);
        GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 206);
    }
}
