/*
 * Volume settings board with a music slider and an effects slider. Start moves the sliders to the
 * volumes held in ApplicationController. Each slider change sends its value to the
 * AudioMixerController-tagged object and copies it into the matching static field. The two values
 * are written to PlayerPrefs only when the close tween completes.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class SoundBoard : MonoBehaviour
{
    // Music Volume Slider
    public Slider m_MusicVolumeSlider;

    // Effect Volume Slider
    public Slider m_EffectVolumeSlider;

    // Close Image Object
    public GameObject m_CloseImageObj;

    // 日本語の選択肢以外には題名に合わせる画像を作る必要があるのでとりあえず
    // アラビア語以外はテキストUI、アラビア語はアラビア語の画像に切替える
    // Music Title Text Object
    public GameObject m_MusicTitleTextObj;
    // Sound Title Text Object
    public GameObject m_SoundTitleTextObj;

    // ミュージック題名画像用オブジェクト(アラビア語用)
    public GameObject m_ARMusicTitleImageObj;
    // サウンド題名画像用オブジェクト(アラビア語用)
    public GameObject m_ARSoundTitleImageObj;

    private bool m_OnButton = false;

    void Awake()
    {
        // Arabic uses image titles for both sliders and every other language uses the text
        // objects.
        if (ApplicationController.language == Const.Language.ARABIC)
        {
            m_MusicTitleTextObj.SetActive(false);
            m_SoundTitleTextObj.SetActive(false);

            m_ARMusicTitleImageObj.SetActive(true);
            m_ARSoundTitleImageObj.SetActive(true);
        }
        else
        {
            m_MusicTitleTextObj.SetActive(true);
            m_SoundTitleTextObj.SetActive(true);

            m_ARMusicTitleImageObj.SetActive(false);
            m_ARSoundTitleImageObj.SetActive(false);
        }
    }

    void Start()
    {
        // Init Slider Position
        m_MusicVolumeSlider.value = ApplicationController.musicVolume;
        // Setting a slider's value fires its onValueChanged when the value differs, so any handler
        // bound there runs once with the stored volume.
        m_EffectVolumeSlider.value = ApplicationController.effectVolume;
    }

    /// <summary>
    /// The slider is passed in so the handler can be bound from the inspector; the value goes to
    /// the mixer first and is then copied into ApplicationController.musicVolume, to be saved on
    /// close.
    /// </summary>
    public void OnValueChangeMusicSlider(Slider _slider)
    {
        GameObject obj = GameObject.FindWithTag("AudioMixerController");
        obj.SendMessage("SetMusicVolume", _slider.value);

        ApplicationController.musicVolume = _slider.value;
    }

    public void OnValueChangeSoundSlider(Slider _slider)
    {
        GameObject obj = GameObject.FindWithTag("AudioMixerController");
        obj.SendMessage("SetEffectVolume", _slider.value);

        // Like the music handler, this changes only the static effect volume; PlayerPrefs is not
        // touched until close.
        ApplicationController.effectVolume = _slider.value;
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
            // The current static volumes are saved and written to disk after the tween and just
            // before the board is destroyed.
            PlayerPrefs.SetFloat(Const.PlayerPrefsKey.MusicVolume, ApplicationController.musicVolume);
            PlayerPrefs.SetFloat(Const.PlayerPrefsKey.EffectVolume, ApplicationController.effectVolume);
            PlayerPrefs.Save();

            Destroy(gameObject);
            return;
        });
    }
}
