/*
 * Holds the sound-effect sources and applies the saved volumes to them. Start reads
 * ApplicationController's static volumes. The music volume goes to GameplayController's ambient
 * source. The effect volume goes to every listed source, to the ItemController's source and to the
 * lock image's source. The Play methods each start one source and are private, so outside this
 * class only Unity messages such as SendMessage can reach them.
 */
using UnityEngine;

public class AudioMixerController : MonoBehaviour
{
	//効果音
	public	AudioSource		m_TapSound;					//タップ
	public	AudioSource		m_SystemButtonTapSound;		//システムボタン
	public	AudioSource		m_ButtonTapSound;			//ボタン
	public	AudioSource		m_BookTurnPageSound;		//本をめくる
	public	AudioSource		m_OpenMemoSound;			//メモを開く
	public	AudioSource		m_OpenBoxSound;				//箱を開ける
	public	AudioSource		m_OpenHikidashiSound;		//引き出しを開ける
	public	AudioSource		m_OpenHirakidoSound;		//開き戸を開ける
	public	AudioSource		m_OpenShojiSound;			//障子を開ける
	public	AudioSource		m_OpenShikakeSound;			//しかけが開く
	public	AudioSource		m_ZenmaiSound;				//ゼンマイ
	public	AudioSource		m_BonBonSound;				//時計(ボンボン)
	public	AudioSource		m_BonBonBonSound;			//時計(ボンボンボン)
	public	AudioSource		m_UnlockKeySound;			//解錠
	public	AudioSource		m_LockKeySound;				//施錠
	public	AudioSource		m_SeikaiSound;				//正解
	public	AudioSource		m_HuseikaiSound;			//不正解
	public	AudioSource		m_FireSound;				//火

	//保存されている音量を反映(ApplicationControllerの読込み後)
	void Start()
	{
		// Scene objects all run Awake before any Start, so ApplicationController has loaded the
		// volumes by now.
		SetMusicVolume(ApplicationController.musicVolume);
		SetEffectVolume(ApplicationController.effectVolume);
	}

	//BGM音量(GameplayControllerの環境音)
	private void SetMusicVolume(float _volume)
	{
		// Looks the object up by tag on each call; a missing tagged object or component ends in a
		// NullReferenceException.
		GameObject.FindWithTag("GameController").GetComponent<GameplayController>().m_AudioSource.volume = _volume;
	}

	//効果音量
	private void SetEffectVolume(float _volume)
	{
		// Lists all 18 effect fields. An effect field left out here keeps its Inspector volume. An
		// unassigned one throws and stops the loop, so later sources keep their old volume.
		AudioSource[] effectList = {
			m_TapSound, m_SystemButtonTapSound, m_ButtonTapSound, m_BookTurnPageSound, m_OpenMemoSound, m_OpenBoxSound,
			m_OpenHikidashiSound, m_OpenHirakidoSound, m_OpenShojiSound, m_OpenShikakeSound, m_ZenmaiSound, m_BonBonSound,
			m_BonBonBonSound, m_UnlockKeySound, m_LockKeySound, m_SeikaiSound, m_HuseikaiSound, m_FireSound };
		for (int i = 0; i < effectList.Length; i++)
		{
			effectList[i].volume = _volume;
		}
		//アイテム取得音と施錠音も効果音
		GameObject.FindWithTag("ItemController").GetComponent<AudioSource>().volume = _volume;
		// Depends on UIController's m_LockImageObj and its LockImageObj component both being set.
		GameObject.FindWithTag("UIController").GetComponent<UIController>().m_LockImageObj.GetComponent<LockImageObj>().m_AudioSource.volume = _volume;
	}

	/// <summary>
	/// Volume is set only when the setters run, so each Play uses the source's last assigned
	/// volume.
	/// </summary>
	private void PlayTapSound()					{ m_TapSound.Play(); }
	private void PlaySystemButtonTapSound()		{ m_SystemButtonTapSound.Play(); }
	private void PlayButtonTapSound()			{ m_ButtonTapSound.Play(); }
	private void PlayBookTurnPageSound()		{ m_BookTurnPageSound.Play(); }
	private void PlayOpenMemoSound()			{ m_OpenMemoSound.Play(); }
	private void PlayOpenBoxSound()				{ m_OpenBoxSound.Play(); }
	private void PlayOpenHikidashiSound()		{ m_OpenHikidashiSound.Play(); }
	private void PlayOpenHirakidoSound()		{ m_OpenHirakidoSound.Play(); }
	private void PlayOpenShojiSound()			{ m_OpenShojiSound.Play(); }
	private void PlayOpenShikakeSound()			{ m_OpenShikakeSound.Play(); }
	private void PlayZenmaiSound()				{ m_ZenmaiSound.Play(); }
	private void PlayBonBonSound()				{ m_BonBonSound.Play(); }
	private void PlayBonBonBonSound()			{ m_BonBonBonSound.Play(); }
	private void PlayUnlockKeySound()			{ m_UnlockKeySound.Play(); }
	private void PlayLockKeySound()				{ m_LockKeySound.Play(); }
	private void PlaySeikaiSound()				{ m_SeikaiSound.Play(); }
	private void PlayHuseikaiSound()			{ m_HuseikaiSound.Play(); }
	private void PlayFireSound()				{ m_FireSound.Play(); }
}
