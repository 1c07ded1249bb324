/*
 * Shows a zoomed memo board. On start it hides the panel buttons and plays the open sound, and for
 * event boards it saves the event number. The close button punches its image, then asks the item
 * controller to delete the zoom item, brings the panel buttons back and destroys the board.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ZoomMemoBoard : MonoBehaviour
{
	public		bool				m_OnEvent;				//イベント中か
	public		int					m_EventNo;				//イベント番号

	private		GameObject			m_CloseImageObj;

	/// <summary>
	/// Set on the first tap and never cleared, because the board destroys itself once the punch
	/// tween ends, so taps during the 0.2 s punch are ignored.
	/// </summary>
	private		bool				m_OnButton;

	private void Awake()
	{
		m_CloseImageObj = transform.gameObject.transform.Find("CloseButton/Image").gameObject;
	}

	private void Start()
	{
		//パネルの非表示
		GameObject.FindWithTag("UIController").SendMessage("UnDispMenuButtonForZoomBoard");

		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenMemoSound");

		if (m_OnEvent)
		{
			ApplicationController.SaveEventInfoProc(m_EventNo);
		}
	}

	public void OnCloseButton()
	{
		if (m_OnButton)
		{
			return;
		}
		//ボタンタップのSEを鳴らす
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");

		m_OnButton = true;
		m_CloseImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f).OnComplete(() =>
		{
			//アイテム削除
			GameObject.FindWithTag("ItemController").SendMessage("DeleteZoomItemProc");

			//パネル表示
			GameObject.FindWithTag("UIController").SendMessage("DispMenuButtonForZoomBoard");
			Destroy(gameObject);
		});
	}
}
