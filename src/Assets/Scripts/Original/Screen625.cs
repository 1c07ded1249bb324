/*
 * MATCH and MOCHI can both be used here in either order, each saving its own event (40 and 39) and
 * updating the room controller's display. Once both events are set, event 41 is saved and screen
 * 626 opens. After event 41, item use here does nothing.
 */
using UnityEngine;

/// <summary>
/// 画面№の制御
/// ギミック接続
/// </summary>
public class Screen625 : MonoBehaviour
{

	public void OnUseItemButton()
    {
        if (ApplicationController.eventInfo[41])
        {
            return;
        }

        //まっちをつかう
        if (ApplicationController.itemInfo[Const.Item.MATCH] == Const.ItemInfo.SELECT_ITEM)
        {
            GameObject.FindWithTag("ItemController").SendMessage("DeleteItem", Const.Item.MATCH);
            ApplicationController.SaveEventInfoProc(40);
            GameObject.FindWithTag("AudioMixerController").SendMessage("PlayFireSound");
            GameObject.FindWithTag("RoomController").SendMessage("SetSitirinFire");
        }

        //もちをつかう
        if (ApplicationController.itemInfo[Const.Item.MOCHI] == Const.ItemInfo.SELECT_ITEM)
        {
            GameObject.FindWithTag("ItemController").SendMessage("DeleteItem", Const.Item.MOCHI);
            ApplicationController.SaveEventInfoProc(39);
            GameObject.FindWithTag("RoomController").SendMessage("SetSitirinMochi");
        }

        // Runs after every use attempt, even when no matching item was selected, so the step
        // completes on whichever item arrives second.
        CheckMochiWoYaku();
    }

    /// <summary>
    /// もちを焼く
    /// </summary>
    private void CheckMochiWoYaku()
    {

        // For example, if the match was used earlier (event 40) and the mochi is used now (event
        // 39), both flags are true here and the screen advances.
        if (ApplicationController.eventInfo[39] && ApplicationController.eventInfo[40])
        {
            ApplicationController.SaveEventInfoProc(41);
            GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 626);
        }
    }
}
