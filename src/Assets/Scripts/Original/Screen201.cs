/*
 * Sends a screen tap to screen 202 until event 13 is set, then to 205 until event 14 is set, and
 * to 210 once both are set.
 */
using UnityEngine;

/// <summary>
/// 画面№の制御
/// ギミック接続
/// </summary>
public class Screen201 : MonoBehaviour
{
	public void OnScreenButton()
    {
        if (!ApplicationController.eventInfo[13])
        {
            GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 202);
            return;
        }

        if (!ApplicationController.eventInfo[14])
        {
            GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 205);
            return;
        }

        GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 210);
    }
}
