/*
 * Close-up book view. Start hides the menu button through the UIController and plays a page-turn
 * sound. Closing runs a punch tween on the close image, shows the menu button again and destroys
 * the board, so the hide and show messages come in pairs.
 */
using UnityEngine;
using DG.Tweening;

public class ZoomBookBoard : MonoBehaviour
{
	// Close Image Object
    public GameObject m_CloseImageObj;

    /// <summary>
    /// Blocks repeat close taps while the tween runs.
    /// </summary>
    private bool m_OnButton = false;

    // Use this for initialization
    void Start()
    {
        GameObject obj = GameObject.FindWithTag("UIController");
        obj.SendMessage("UnDispMenuButtonForZoomBoard");

		GameObject obj2 = GameObject.FindWithTag("AudioMixerController");
        obj2.SendMessage("PlayBookTurnPageSound");
    }

    public void OnCloseButton()
    {
        if (m_OnButton == true)
        {
            // 連続ボタン対策
            return;
        }

        GameObject obj = GameObject.FindWithTag("AudioMixerController");
        obj.SendMessage("PlaySystemButtonTapSound");

        m_OnButton = true;

        m_CloseImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0).OnComplete(() =>
        {
            GameObject obj2 = GameObject.FindWithTag("UIController");
            // Shows the menu button again, matching the UnDispMenuButtonForZoomBoard call in
            // Start.
            obj2.SendMessage("DispMenuButtonForZoomBoard");

            Destroy(gameObject);
            return;
        });
    }
}
