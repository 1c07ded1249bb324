/*
 * A cup tap is a two-step pickup. The first tap asks the room controller to pick up the cup. A
 * later tap, once RoomController.m_OnPickUpCup is true, grants JIGSAW_PARTS and saves event 17.
 */
using UnityEngine;

/// <summary>
/// 画面№の制御
/// ギミック接続
/// </summary>
public class Screen226 : MonoBehaviour
{
    /// <summary>
    /// コーヒーカップボタン
    /// </summary>
	public void OnCupButton()
    {
        if (ApplicationController.eventInfo[17])
        {
            return;
        }

        // The tap is also skipped while JIGSAW_PARTS is in any state other than NO_ITEM.
        if(ApplicationController.itemInfo[Const.Item.JIGSAW_PARTS] != Const.ItemInfo.NO_ITEM)
        {
            return;
        }

        if (RoomController.m_OnPickUpCup)
        {
            GameObject.FindWithTag("ItemController").SendMessage("GetItem", Const.Item.JIGSAW_PARTS);

            ApplicationController.SaveEventInfoProc(17);
        }
        else
        {
            GameObject.FindWithTag("RoomController").SendMessage("PickUpCoffeeCup");
        }

    }
}
