/*
 * After the camera arrives, jumps straight to screen 271 when ICECREAM_DISH is in any state but
 * NO_ITEM and event 9 is not set. The room controller's UnDispDobutsu runs first.
 */
using UnityEngine;

/// <summary>
/// 画面№の制御
/// ギミック接続
/// </summary>
public class Screen270 : ScreenController
{
    /// <summary>
    /// カメラ移動後
    /// </summary>
    protected override void MoveEndProc()
    {
        base.MoveEndProc();

        if ((ApplicationController.itemInfo[Const.Item.ICECREAM_DISH] != Const.ItemInfo.NO_ITEM) &&
            !ApplicationController.eventInfo[9]) //アイスクリーム呼び出し済み
        {
            GameObject.FindWithTag("RoomController").SendMessage("UnDispDobutsu");
            GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 271);
        }
    }
}
