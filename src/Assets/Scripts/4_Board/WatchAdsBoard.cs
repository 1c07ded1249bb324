/*
 * Same flow as the answer ad board, but for hints. Awake shows text or Arabic images, and
 * confirming either opens the hint board directly in a debug build or asks
 * AdController.ShowMovieAds in a release build. The board is destroyed after either branch, and
 * closing only tweens and destroys it.
 */
using UnityEngine;
using DG.Tweening;

public class WatchAdsBoard : MonoBehaviour
{
	// チェックボタン、閉じるボタンのオブジェクト
	public GameObject m_CheckButtonObj;
	public GameObject m_CloseButtonObj;

	// Textのオブジェクト
	// Image OffとオンにしてRichTextで表現しているとき変な表示になるので
	// Rekusoは多言語表現なので
	// TextといなIamgeを選んで表示するように制御
	public GameObject m_TextObj;

	// アラビア語用Textオブジェクト
	public GameObject m_ARTextImageObj;

	// アラビア語以外用ネット環境Text
	public GameObject m_NetTextObj;
	// アラビア語ネット環境Textオブジェクト
	public GameObject m_ARNetTextImageObj;

	/// <summary>
	/// Shared lock for the check and close buttons, set by the first tap and never cleared.
	/// </summary>
	private bool m_OnButton = false;

	void Awake()
	{
		if (ApplicationController.language == Const.Language.ARABIC)
		{
			m_TextObj.SetActive(false);
			m_NetTextObj.SetActive(false);

			m_ARTextImageObj.SetActive(true);
			m_ARNetTextImageObj.SetActive(true);
		}
		else
		{
			m_TextObj.SetActive(true);
			m_NetTextObj.SetActive(true);

			m_ARTextImageObj.SetActive(false);
			m_ARNetTextImageObj.SetActive(false);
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
		obj.SendMessage("PlaySystemButtonTapSound");

		m_OnButton = true;

		m_CheckButtonObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0).OnComplete(() =>
		{
			if (Debug.isDebugBuild == true)
			{
				// デバッグ実行は動画広告を見る代わりにそのままの流れで次の処理に移行する
				GameObject obj2 = GameObject.FindWithTag("UIController");
				// Debug builds skip the ad and send DispHintBoard straight to the UIController.
				obj2.SendMessage("DispHintBoard");
			}
			else
			{
				// AdController Script Get
				GameObject obj2 = GameObject.FindWithTag("AdController");
				obj2.GetComponent<AdController>().ShowMovieAds();
			}

			// Destroyed on both paths, after the hint board or the ad is requested.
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
