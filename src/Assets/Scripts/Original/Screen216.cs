/*
 * Uses the JIGSAW_KEY1 item once. If it is selected and event 25 is not yet set, the key is
 * consumed, event 25 is saved and screen 217 opens.
 */
using UnityEngine;

/// <summary>
/// 画面№の制御
/// ギミック接続
/// </summary>
public class Screen216 : MonoBehaviour
{

	public void OnUseItemButton()
    {
        if (ApplicationController.itemInfo[Const.Item.JIGSAW_KEY1] != Const.ItemInfo.SELECT_ITEM)
        {
            return;
        }
        if (ApplicationController.eventInfo[25])//パズルけーす１開錠済み
        {
            return;
        }
        GameObject.FindWithTag("ItemController").SendMessage("DeleteItem", Const.Item.JIGSAW_KEY1);
        ApplicationController.SaveEventInfoProc(25);
        GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 217);
    }
}
