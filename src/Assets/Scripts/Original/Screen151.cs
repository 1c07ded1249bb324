/*
 * Handles using the LAST_KEY item here. Unless it is the selected item, only the lock sound plays;
 * otherwise the key is consumed, event 45 is saved and screen 152 opens.
 */
using UnityEngine;

/// <summary>
/// 画面№の制御
/// ギミック接続
/// </summary>
public class Screen151 : MonoBehaviour
{
    /// <summary>
    /// かぎをつかうボタン
    /// </summary>
	public void OnUseItemButton()
    {
        if (ApplicationController.itemInfo[Const.Item.LAST_KEY] != Const.ItemInfo.SELECT_ITEM)
        {
            GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLockKeySound");
            return;
        }
        GameObject.FindWithTag("ItemController").SendMessage("DeleteItem", Const.Item.LAST_KEY);
        // Event 45 makes Screen150 send later taps to screen 155.
        ApplicationController.SaveEventInfoProc(45);
        GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 152);
    }
}
