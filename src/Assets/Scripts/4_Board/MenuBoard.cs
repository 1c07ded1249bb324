/*
 * Menu board that sends taps on to other boards or actions and then removes itself. Awake chooses
 * text or Arabic image titles and, in debug builds, shows the debug button group and hides the
 * credits. All handlers share m_OnButton, so the first accepted tap locks the rest; most play the
 * system tap sound, send a message to the UIController-tagged object and destroy the board. In a
 * release build, going to the title shows an interstitial ad first, then waits 0.5 s in
 * CoDispTitle before asking for the title screen.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;

public class MenuBoard : MonoBehaviour
{
    // Title Image Object
    public GameObject m_TitleImageObj;

    // Close Image Object
    public GameObject m_CloseImageObj;

    // 遊び方タイトルのテキストUIの処理
    // 遊び方タイトルのテキストオブジェクト
    public GameObject m_HowToPlayTextObj;
    // 遊び方タイトルのアラビア語用のオブジェクト
    public GameObject m_HowToPlayARImageObj;

    // 使用言語のテキストUIの処理
    // 使用言語タイトルのテキストオブジェクト
    public GameObject m_LanguageTextObj;
    // 使用言語タイトルのアラビア語用オブジェクト
    public GameObject m_LanguageARImageObj;

    // クレジットのオブジェクト
    public GameObject m_CreditObj;

    // グレーデバッグボタンのオブジェクト
    public GameObject m_GrpDebugButtonObj;

    /// <summary>
    /// Shared lock for every button on this board; it is set by the first handled tap and never
    /// cleared.
    /// </summary>
    private bool m_OnButton = false;

    void Awake()
    {
        if (ApplicationController.language == Const.Language.ARABIC)
        {
            m_HowToPlayTextObj.SetActive(false);
            m_LanguageTextObj.SetActive(false);

            m_HowToPlayARImageObj.SetActive(true);
            m_LanguageARImageObj.SetActive(true);
        }
        else
        {
            m_HowToPlayTextObj.SetActive(true);
            m_LanguageTextObj.SetActive(true);

            m_HowToPlayARImageObj.SetActive(false);
            m_LanguageARImageObj.SetActive(false);
        }

        // エディターでは画像を見ながら動作確認したいので
        // クレジットを閉じてしまうとデバッグメニュー開くボタンが押せなくなる
        m_GrpDebugButtonObj.SetActive(Debug.isDebugBuild);
        // Credits are shown only when the debug group is hidden: off in a debug build and on in a
        // release build.
        m_CreditObj.SetActive(!m_GrpDebugButtonObj.activeSelf);
    }

    public void OnGoTitleButton()
    {
        if (m_OnButton == true)
        {
            // 連続ボタン対策
            return;
        }

        m_OnButton = true;

        GameObject obj = GameObject.FindWithTag("AudioMixerController");
        obj.SendMessage("PlaySystemButtonTapSound");

        // The title image punch lasts 0.2 s, and the routing below runs only after it completes.
        m_TitleImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0).OnComplete(() =>
        {
            if (Debug.isDebugBuild == true)
            {
                // デバッグ実行中は、広告の処理は実行しない
                GameObject obj2 = GameObject.FindWithTag("UIController");
                obj2.SendMessage("DispTitle");

                Destroy(gameObject);
            }
            else
            {
                // Release path: the ad is requested first, and the title switch and the board's
                // destruction are left to the coroutine. The board must stay alive until then,
                // because destroying it would stop the coroutine it runs.
                GameObject obj2 = GameObject.FindWithTag("AdController");
                obj2.GetComponent<AdController>().ShowMovieInterstitialAds();
                // The coroutine is started by its string name, so renaming CoDispTitle without
                // changing this string stops it from starting.
                StartCoroutine("CoDispTitle");
            }
            return;
        });
    }

    IEnumerator CoDispTitle()
    {
        // Waits 0.5 s of scaled time after the ad request, then asks for the title and destroys
        // the board.
        yield return new WaitForSeconds(0.5f);
        GameObject obj = GameObject.FindWithTag("UIController");
        obj.SendMessage("DispTitle");

        Destroy(gameObject);
    }

    public void OnHowToPlayButton()
    {
        if (m_OnButton == true)
        {
            // 連続ボタン対策
            return;
        }

        GameObject obj = GameObject.FindWithTag("AudioMixerController");
        obj.SendMessage("PlaySystemButtonTapSound");

        m_OnButton = true;

        GameObject obj2 = GameObject.FindWithTag("UIController");
        // Asks the UIController for the how-to-play board, then destroys this board straight away
        // with no tween.
        obj2.SendMessage("DispHowToPlayBoard");

        Destroy(gameObject);
    }

    public void OnLanguageButton()
    {
        if (m_OnButton == true)
        {
            // 連続ボタン対策
            return;
        }

        GameObject obj = GameObject.FindWithTag("AudioMixerController");
        obj.SendMessage("PlaySystemButtonTapSound");

        m_OnButton = true;

        GameObject obj2 = GameObject.FindWithTag("UIController");
        obj2.SendMessage("DispLanguageBoard");

        Destroy(gameObject);
    }

    public void OnPrivacyPolicyButton()
    {
        // Opens the privacy policy page in an external browser; unlike the other handlers, it
        // neither checks nor sets m_OnButton.
        Application.OpenURL("https://games.example/escape-games_privacy-policy");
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
            Destroy(gameObject);
            return;
        });
    }

    private void DestroyBoard()
    {
        Destroy(gameObject);
    }

    // デバッグメニューの処理

    // グレーのデバッグタイトルボタン
    public void OnDebugTitleButton()
    {
        if (m_OnButton == true)
        {
            // 連続ボタン対策
            return;
        }

        GameObject obj = GameObject.FindWithTag("AudioMixerController");
        obj.SendMessage("PlaySystemButtonTapSound");

        m_OnButton = true;

        // Each debug button sends one UIController message (DispDebugTitle, DispDebugShare or
        // DispDebugScreenShot) and closes the menu.
        GameObject obj2 = GameObject.FindWithTag("UIController");
        obj2.SendMessage("DispDebugTitle");

        Destroy(gameObject);
    }

    // グレーのデバッグ共有ボタン
    public void OnDebugShareButton()
    {
        if (m_OnButton == true)
        {
            // 連続ボタン対策
            return;
        }

        GameObject obj = GameObject.FindWithTag("AudioMixerController");
        obj.SendMessage("PlaySystemButtonTapSound");

        m_OnButton = true;

        GameObject obj2 = GameObject.FindWithTag("UIController");
        obj2.SendMessage("DispDebugShare");

        Destroy(gameObject);
    }

    // グレーのデバッグスクリーンショットボタン
    public void OnDebugScreenShotButton()
    {
        if (m_OnButton == true)
        {
            // 連続ボタン対策
            return;
        }

        GameObject obj = GameObject.FindWithTag("AudioMixerController");
        obj.SendMessage("PlaySystemButtonTapSound");

        m_OnButton = true;

        GameObject obj2 = GameObject.FindWithTag("UIController");
        obj2.SendMessage("DispDebugScreenShot");

        Destroy(gameObject);
    }

    // クレジット処理
    // リンク処理
    public void OnLinkBGMButton()
    {
        if (m_OnButton == true)
        {
            // 連続ボタン対策
            return;
        }

        // This handler checks the lock but does not set it, so the board stays usable after the
        // link opens.
        Application.OpenURL("https://dova-s.jp/bgm/play6348.html");
    }
}
