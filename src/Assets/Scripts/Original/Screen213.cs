/*
 * Item use here has two stages. First, the JIGSAW_PARTS item is placed: event 24 is saved and the
 * room controller shows the parts. Then the JIGSAW_KEY2 item unlocks the case: event 26 is saved
 * and screen 214 opens. Event 24 decides which stage runs, so the key is refused until the parts
 * are set.
 */
using UnityEngine;

/// <summary>
/// 画面№の制御
/// ギミック接続
/// </summary>
public class Screen213 : MonoBehaviour
{

	public void OnUseItemButton()
    {
        if (ApplicationController.eventInfo[24])//ジグソーパーツセット済み
        {
            if (ApplicationController.itemInfo[Const.Item.JIGSAW_KEY2] != Const.ItemInfo.SELECT_ITEM)
            {
                return;
            }
            if (ApplicationController.eventInfo[26])//パズルけーす２開錠済み
            {
                return;
            }
            GameObject.FindWithTag("ItemController").SendMessage("DeleteItem", Const.Item.JIGSAW_KEY2);
            ApplicationController.SaveEventInfoProc(26);
            GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 214);
        }
        else
        {
            if (ApplicationController.itemInfo[Const.Item.JIGSAW_PARTS] != Const.ItemInfo.SELECT_ITEM)
            {
                return;
            }
            GameObject.FindWithTag("ItemController").SendMessage("DeleteItem", Const.Item.JIGSAW_PARTS);
            ApplicationController.SaveEventInfoProc(24);
            // This stage does not change screen, so the player stays here to use the key next.
            GameObject.FindWithTag("RoomController").SendMessage("SetJigsawParts");
        }
    }
}
