/*
 * Shows the language picker board, ticks the button of the current language and, when another
 * language is tapped, stores it, redraws this board and asks tagged title objects to translate
 * again. Awake chooses between the title text and the Arabic title image, and Start sets the tick
 * sprites. Each language handler calls ChangeLanguage with a Const.Language value, and every
 * handler except OnArabicButton then also switches the AutoLocalization LocalizationData asset.
 * The close button runs a punch tween on its image and destroys the board when the tween ends, and
 * m_OnButton blocks repeat taps.
 */
using AutoLocalization;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class LanguageBoard : MonoBehaviour
{
    // Language Button Image
    public Image m_EnglishButtonImage;
    /// <summary>
    /// One Image per language button; only its sprite is changed, swapped between m_CheckedSprite
    /// and m_UnCheckedSprite by SetAllUnCheckedSprite and DispCheck.
    /// </summary>
    public Image m_JapaneseButtonImage;
    public Image m_CSButtonImage;
    public Image m_CTButtonImage;
    public Image m_SpanishButtonImage;
    public Image m_FrenchButtonImage;
    public Image m_GermanButtonImage;
    public Image m_RussianButtonImage;
    public Image m_PortugueseButtonImage;
    public Image m_ItalianButtonImage;
    public Image m_KoreanButtonImage;
    public Image m_ArabicButtonImage;

    // Checked Unchecked Sprite
    public Sprite m_CheckedSprite;
    /// <summary>
    /// Both sprites are written straight into the button images, so both must be assigned in the
    /// inspector.
    /// </summary>
    public Sprite m_UnCheckedSprite;

    // Close Image Object
    public GameObject m_CloseImageObj;

    // Title Text Object
    public GameObject m_TitleTextObj;

    /// <summary>
    /// Arabic title image, shown in place of m_TitleTextObj; DispTitle keeps exactly one of the two
    /// active.
    /// </summary>
    public GameObject m_TitleARImageObj;

    /// <summary>
    /// Set by the first close tap so further taps are ignored while the tween runs; it is never
    /// reset, because the board is destroyed when the tween ends.
    /// </summary>
    private bool m_OnButton = false;

    void Awake()
    {
        // The title variant is chosen in Awake, before Start ticks the buttons.
        DispTitle();
    }

    private void DispTitle()
    {
        // Arabic gets an image title and every other language gets the text object.
        if (ApplicationController.language == Const.Language.ARABIC)
        {
            m_TitleTextObj.SetActive(false);
            m_TitleARImageObj.SetActive(true);
        }
        else
        {
            m_TitleTextObj.SetActive(true);
            m_TitleARImageObj.SetActive(false);
        }
    }

    // Use this for initialization
    void Start ()
    {
        DispCheck();
    }

    /// <summary>
    /// Clears all twelve ticks, then sets exactly one: the branch that matches
    /// ApplicationController.language. Any value not listed, including Const.Language.ENGLISH,
    /// reaches the final else and ticks English.
    /// </summary>
    private void DispCheck()
    {
        SetAllUnCheckedSprite();

        if (ApplicationController.language == Const.Language.JAPANESE)
        {
            m_JapaneseButtonImage.sprite = m_CheckedSprite;
        }
        else if (ApplicationController.language == Const.Language.CHINESE_SIMPLIFIED)
        {
            m_CSButtonImage.sprite = m_CheckedSprite;
        }
        else if (ApplicationController.language == Const.Language.CHINESE_TRADITIONAL)
        {
            m_CTButtonImage.sprite = m_CheckedSprite;
        }
        else if (ApplicationController.language == Const.Language.SPANISH)
        {
            m_SpanishButtonImage.sprite = m_CheckedSprite;
        }
        else if (ApplicationController.language == Const.Language.FRENCH)
        {
            m_FrenchButtonImage.sprite = m_CheckedSprite;
        }
        else if (ApplicationController.language == Const.Language.GERMAN)
        {
            m_GermanButtonImage.sprite = m_CheckedSprite;
        }
        else if (ApplicationController.language == Const.Language.RUSSIAN)
        {
            m_RussianButtonImage.sprite = m_CheckedSprite;
        }
        else if (ApplicationController.language == Const.Language.PORTUGUESE)
        {
            m_PortugueseButtonImage.sprite = m_CheckedSprite;
        }
        else if (ApplicationController.language == Const.Language.ITALIAN)
        {
            m_ItalianButtonImage.sprite = m_CheckedSprite;
        }
        else if (ApplicationController.language == Const.Language.KOREAN)
        {
            m_KoreanButtonImage.sprite = m_CheckedSprite;
        }
        else if (ApplicationController.language == Const.Language.ARABIC)
        {
            m_ArabicButtonImage.sprite = m_CheckedSprite;
        }
        else
        {
            m_EnglishButtonImage.sprite = m_CheckedSprite;
        }
    }

    /// <summary>
    /// Resets every button image to the unchecked sprite, so at most one tick is left after
    /// DispCheck.
    /// </summary>
    private void SetAllUnCheckedSprite()
    {
        m_EnglishButtonImage.sprite = m_UnCheckedSprite;
        m_JapaneseButtonImage.sprite = m_UnCheckedSprite;
        m_CSButtonImage.sprite = m_UnCheckedSprite;
        m_CTButtonImage.sprite = m_UnCheckedSprite;
        m_SpanishButtonImage.sprite = m_UnCheckedSprite;
        m_FrenchButtonImage.sprite = m_UnCheckedSprite;
        m_GermanButtonImage.sprite = m_UnCheckedSprite;
        m_RussianButtonImage.sprite = m_UnCheckedSprite;
        m_PortugueseButtonImage.sprite = m_UnCheckedSprite;
        m_ItalianButtonImage.sprite = m_UnCheckedSprite;
        m_KoreanButtonImage.sprite = m_UnCheckedSprite;
        m_ArabicButtonImage.sprite = m_UnCheckedSprite;
    }

    public void OnEnglishButton()
    {
        ChangeLanguage(Const.Language.ENGLISH);
        // The LocalizationData asset is switched after ChangeLanguage returns, that is after the
        // SetLocalize messages have been sent.
        SingletonScriptableObject<LocalizationData>.Entity.ChangeLanguage(AvailableLanguage.English);
    }

    /// <summary>
    /// The order matters: the static language is set before DispTitle and DispCheck because both
    /// read it, and it is saved before the redraw so the stored value matches what is shown.
    /// </summary>
    private void ChangeLanguage(int _language)
    {
        PlayTapSound();

        ApplicationController.language = _language;
        SaveLanguage();

        DispTitle();
        DispCheck();

        // アクティブなオブジェクトに対して翻訳処理をするように通知(要因：ボードが開いていると翻訳が更新されない)
        GameObject[] objs = GameObject.FindGameObjectsWithTag("TitleLocalize");
        for (int i = 0; i < objs.Length; i++)
        {
            // SendMessage expects a receiver by default, so each object tagged TitleLocalize needs
            // a SetLocalize method, or Unity logs an error.
            objs[i].SendMessage("SetLocalize");
        }
    }

    private void PlayTapSound()
    {
        // Needs an object tagged AudioMixerController; FindWithTag returns null without one and
        // the SendMessage call then throws.
        GameObject obj = GameObject.FindWithTag("AudioMixerController");
        obj.SendMessage("PlaySystemButtonTapSound");
    }

    public void OnJapaneseButton()
    {
        ChangeLanguage(Const.Language.JAPANESE);
        SingletonScriptableObject<LocalizationData>.Entity.ChangeLanguage(AvailableLanguage.Japanese);
    }

    public void OnCSButton()
    {
        ChangeLanguage(Const.Language.CHINESE_SIMPLIFIED);
        SingletonScriptableObject<LocalizationData>.Entity.ChangeLanguage(AvailableLanguage.ChineseSimplified);
    }

    public void OnCTButton()
    {
        ChangeLanguage(Const.Language.CHINESE_TRADITIONAL);
        SingletonScriptableObject<LocalizationData>.Entity.ChangeLanguage(AvailableLanguage.ChineseTraditional);
    }

    public void OnSpanishButton()
    {
        ChangeLanguage(Const.Language.SPANISH);
        SingletonScriptableObject<LocalizationData>.Entity.ChangeLanguage(AvailableLanguage.Spanish);
    }

    public void OnFrenchButton()
    {
        ChangeLanguage(Const.Language.FRENCH);
        SingletonScriptableObject<LocalizationData>.Entity.ChangeLanguage(AvailableLanguage.French);
    }

    public void OnGermanButton()
    {
        ChangeLanguage(Const.Language.GERMAN);
        SingletonScriptableObject<LocalizationData>.Entity.ChangeLanguage(AvailableLanguage.German);
    }

    public void OnRussianButton()
    {
        ChangeLanguage(Const.Language.RUSSIAN);
        SingletonScriptableObject<LocalizationData>.Entity.ChangeLanguage(AvailableLanguage.Russian);
    }

    public void OnPortugueseButton()
    {
        ChangeLanguage(Const.Language.PORTUGUESE);
        SingletonScriptableObject<LocalizationData>.Entity.ChangeLanguage(AvailableLanguage.Portuguese);
    }

    public void OnItalianButton()
    {
        ChangeLanguage(Const.Language.ITALIAN);
        SingletonScriptableObject<LocalizationData>.Entity.ChangeLanguage(AvailableLanguage.Italian);
    }

    public void OnKoreanButton()
    {
        ChangeLanguage(Const.Language.KOREAN);
        SingletonScriptableObject<LocalizationData>.Entity.ChangeLanguage(AvailableLanguage.Korean);
    }

    public void OnArabicButton()
    {
        ChangeLanguage(Const.Language.ARABIC);
    }

    private void SaveLanguage()
    {
        // Stores the int language code under Const.PlayerPrefsKey.Language, and Save writes it to
        // disk at once.
        PlayerPrefs.SetInt(Const.PlayerPrefsKey.Language, ApplicationController.language);
        PlayerPrefs.Save();
    }

    public void OnCloseButton()
    {
        if (m_OnButton == true)
        {
            // 連続ボタン対策
            return;
        }

        PlayTapSound();

        m_OnButton = true;

        // Punches the scale by 0.5 on each axis for 0.1 s with vibrato 1 and elasticity 0; the
        // board is destroyed only in OnComplete, so the tween finishes first.
        m_CloseImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.1f, 1, 0).OnComplete(() =>
        {
            Destroy(gameObject);
            return;
        });
    }
}
