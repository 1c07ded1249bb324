/*
 * Shows an error board that uses image versions of its two text lines in Arabic and plain text
 * otherwise, and closes the board with a short punch animation on its close button.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ErrorMovieAdBoard : MonoBehaviour
{
	public GameObject m_CloseButtonObj = null;
	public GameObject m_Text1Obj = null;
	public GameObject m_Text2Obj = null;
	public GameObject m_ARTextImage1Obj = null;
	public GameObject m_ARTextImage2Obj = null;
	
	private bool m_OnButton = false;

	void Awake()
	{
		if(ApplicationController.language == Const.Language.ARABIC)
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

	/// <summary>
	/// 閉じるボタン押下
	/// </summary>
	public void OnCloseButton()
	{
		// m_OnButton is set before the 0.2 s tween starts, so taps during the animation neither
		// replay the tap sound nor queue a second Destroy.
		if(m_OnButton)
		{
			return;
		}

		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");

		m_OnButton = true;

		m_CloseButtonObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0f).OnComplete(() =>
		{
			// Destroys the whole board object, not only the button.
			Destroy(this.gameObject);
		});
	}
}
