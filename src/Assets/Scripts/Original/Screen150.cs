/*
 * Routes a screen tap to one of three screens by event flags in priority order: flag 47 opens
 * screen 157, otherwise flag 45 opens 155, otherwise 151.
 */
using UnityEngine;

/// <summary>
/// 画面№の制御
/// ギミック接続
/// </summary>
public class Screen150 : MonoBehaviour
{

	public void OnScreenButton()
    {
        // Taps are ignored while movement is locked.
        if (ApplicationController.onMoveLock)
        {
            return;
        }

        if (ApplicationController.eventInfo[47])//ふっかつのじゅもん
        { 
            GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 157);
            return;
        }

        if (ApplicationController.eventInfo[45])
        {
            GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 155);
            return;
        }
        GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 151);
    }
}
