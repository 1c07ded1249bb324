/*
 * Localises the title's start and load labels each time the object is enabled. The Japanese
 * version shows for Japanese and the English version for every other language, so exactly one
 * label of each pair is active.
 */
using UnityEngine;
using UnityEngine.UI;

public class TitleUIObj : MonoBehaviour
{
	/// <summary>
	/// はじめから
	/// </summary>
	public GameObject m_StartButtonTextJPNObj = null;
	public GameObject m_StartButtonTextENGObj = null;

	/// <summary>
	/// つづきから
	/// </summary>
	public GameObject m_LoadButtonTextJPNObj = null;
	public GameObject m_LoadButtonTextENGObj = null;

	private void OnEnable()
	{
		SetLocalize();
	}

	/// <summary>
	/// OnEnable：読み込み時設定
	/// </summary>
	void SetLocalize()
	{
		// はじめから
		m_StartButtonTextJPNObj.SetActive(ApplicationController.language == Const.Language.JAPANESE);
		m_StartButtonTextENGObj.SetActive(!(ApplicationController.language == Const.Language.JAPANESE));

		// つづきから
		m_LoadButtonTextJPNObj.SetActive(ApplicationController.language == Const.Language.JAPANESE);
		m_LoadButtonTextENGObj.SetActive(!(ApplicationController.language == Const.Language.JAPANESE));
	}
}
