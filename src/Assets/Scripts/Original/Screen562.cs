/*
 * Using the KINE item consumes it, saves event 34, hides the move buttons and sets the move lock
 * before asking the room controller to run MochiTsuku.
 */
using UnityEngine;

/// <summary>
/// 画面№の制御
/// ギミック接続
/// </summary>
public class Screen562 : MonoBehaviour
{
	public void OnUseItemButton()
    {
        //きねをつかう
        if (ApplicationController.itemInfo[Const.Item.KINE] != Const.ItemInfo.SELECT_ITEM)
        {
            return;
        }

        GameObject.FindWithTag("ItemController").SendMessage("DeleteItem", Const.Item.KINE);
        ApplicationController.SaveEventInfoProc(34);
        GameObject.FindWithTag("PanelWall").SendMessage("UnDispMoveButton");
        ApplicationController.onMoveLock = true;
        GameObject.FindWithTag("RoomController").SendMessage("MochiTsuku");

    }
}
