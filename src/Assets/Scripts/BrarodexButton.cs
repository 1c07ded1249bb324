/*
 * Opens a store listing page after a tap sound and a short punch-scale animation on the child
 * named "Image". Taps are ignored while the animation runs.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class BrarodexButton : MonoBehaviour
{
    private bool m_OnButton = false;

    public void OnBrarodexButton()
    {
        // 二度押しをしないようにする
        if( m_OnButton == true )
        {
            return;
        }
        m_OnButton = true;

        // 押したらSE
        GameObject.FindWithTag("AudioMixerController").SendMessage("PlayTapSound");

        GameObject imageObj = gameObject.transform.Find("Image").gameObject;
        // The flag is cleared and the page opened only when the 0.2 s punch completes.
        imageObj.transform.DOPunchScale(new Vector3(0.5f,0.5f,0.5f), 0.2f).OnComplete(() => 
        {
            m_OnButton = false;
            // 公開されているゲームの一覧が確認できるリンク情報
            Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
        });
    }
}
