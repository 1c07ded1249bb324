/*
 * Shows the room controller's DispShikakeTanaHiraki display once the camera arrives on this
 * screen, and hides it again when this screen object is destroyed.
 */
using UnityEngine;

/// <summary>
/// 画面№の制御
/// ギミック接続
/// </summary>
public class Screen290 : ScreenController
{
	//プレハブの表示・非表示
	protected override void MoveEndProc()
    {
        base.MoveEndProc();
        GameObject.FindWithTag("RoomController").SendMessage("DispShikakeTanaHiraki");
    }

    void OnDestroy()
    {
        GameObject.FindWithTag("RoomController").SendMessage("UnDispShikakeTanaHiraki");
    }
}
