/*
 * Confirmation board for starting a new game. Awake shows either the two text lines or their
 * Arabic images. Confirming runs a punch tween, then asks the ApplicationController-tagged object
 * to delete loaded data, writes the saved-game flag back to Const.SaveGame.DATA_ARI in
 * PlayerPrefs, and asks the UIController to start a new game before the board destroys itself.
 * Closing only runs the tween and destroys the board.
 */
using UnityEngine;
using DG.Tweening;

public class NewGameKakuninBoard : MonoBehaviour
{
    // チェックボタン、閉じるボタンのオブジェクト
    public GameObject m_CheckButtonObj;
    public GameObject m_CloseButtonObj;

    // 文章のオブジェクト(日本語、冒険を始める場合は初めから始めます)
    public GameObject m_Text1Obj;
    public GameObject m_Text2Obj;

    // アラビア語用の文章のオブジェクト
    public GameObject m_ARTextImage1Obj;
    public GameObject m_ARTextImage2Obj;

    /// <summary>
    /// Set by the first check or close tap, so both buttons ignore later taps.
    /// </summary>
    private bool m_OnButton = false;

    void Awake()
    {
        if (ApplicationController.language == Const.Language.ARABIC)
        {
            m_Text1Obj.SetActive(false);
            m_Text2Obj.SetActive(false);
            m_ARTextImage1Obj.SetActive(true);
            m_ARTextImage2Obj.SetActive(true);
        }
        else
        {
            m_Text1Obj.SetActive(true);
            m_Text2Obj.SetActive(true);
            m_ARTextImage1Obj.SetActive(false);
            m_ARTextImage2Obj.SetActive(false);
        }
    }

    public void OnCheckButton()
    {
        if (m_OnButton == true)
        {
            // 連続ボタン対策
            return;
        }

        GameObject obj = GameObject.FindWithTag("AudioMixerController");
        // This sends PlayTapSound, while the close button sends PlaySystemButtonTapSound.
        obj.SendMessage("PlayTapSound");

        m_OnButton = true;

        m_CheckButtonObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0).OnComplete(() =>
        {
            // 読込みデータは削除する
            GameObject appObj = GameObject.FindWithTag("ApplicationController");
            appObj.SendMessage("DeleteDataProc");
            // 読込みフラグを元に戻す
            ApplicationController.saveGameOn = Const.SaveGame.DATA_ARI;
            // The flag is stored under Const.PlayerPrefsKey.SaveGameOn and written to disk before
            // StartNewGame is sent.
            PlayerPrefs.SetInt(Const.PlayerPrefsKey.SaveGameOn, ApplicationController.saveGameOn);
            PlayerPrefs.Save();

            GameObject obj2 = GameObject.FindWithTag("UIController");
            // Sent only after the data deletion and the flag write, and the board is destroyed in
            // the same callback.
            obj2.SendMessage("StartNewGame");

            Destroy(gameObject);
            return;
        });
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

        m_CloseButtonObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0).OnComplete(() =>
        {
            Destroy(gameObject);
            return;
        });
    }
}
