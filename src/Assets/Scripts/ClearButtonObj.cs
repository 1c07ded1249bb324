/*
 * Drives the clear screen's buttons. Each enable starts a four-second timer that requests a store
 * review unless a button press is in progress. The title button returns to the title, after an
 * interstitial ad in non-debug builds, and the review button opens the store page. A shared
 * m_OnButton flag blocks double taps across both buttons.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ClearButtonObj : MonoBehaviour
{
    public GameObject m_TitleImageObj;
    public GameObject m_ReviewImageObj;

    /// <summary>
    /// Reset on every OnEnable. The title path never clears it, so after that press every button
    /// stays inert until the object is enabled again.
    /// </summary>
    private bool    m_OnButton;

    void OnEnable()
    {
		m_OnButton = false;

        // レビューを促す
        StartCoroutine("CoDispReview");
    }

    private IEnumerator CoDispReview()
    {
        yield return new WaitForSeconds(4.0f);
        // Checked only once, at the four-second mark. A review press whose 0.2 s punch has already
        // completed has cleared the flag again by then.
        if( m_OnButton == false )
        {
            SingletonMonoBehaviour<ReviewManager>.Instance.RequestReview();
        }
    }

    public void OnGoTitleButton()
    {
        // 二度押しをしないようにする
        if( m_OnButton == true )
        {
            return;
        }
        m_OnButton = true;

        // 押したらSE
        GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");

        //ボタンを押した時にボタン画像を少し揺らす
        Transform titleImage = m_TitleImageObj.transform;
        titleImage.DOPunchScale(new Vector3(0.5f,0.5f,0.5f), 0.2f).OnComplete(() => 
        {
        if(Debug.isDebugBuild==true){
                // タイトル表示（即時）
                GameObject.FindWithTag("UIController").SendMessage("DispTitle");
        } else {
            // The title is shown 0.5 s after this call, through CoDispTitle.
            GameObject.FindWithTag("AdController").GetComponent<AdController>().ShowMovieInterstitialAds();
                StartCoroutine("CoDispTitle");
        }
        });
    }

    private IEnumerator CoDispTitle()
    {
        yield return new WaitForSeconds(0.5f);
        // タイトル表示
        GameObject.FindWithTag("UIController").SendMessage("DispTitle");
    }

	/*!	レビュー促進ボタン
	*/
	public void OnReviewButton()
	{
		// 二度押しをしないようにする
		if( m_OnButton == true )
		{
			return;
		}
		m_OnButton = true;

		// 押したらSE
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");

		//ボタンを押した時にボタン画像を少し揺らす
		Transform reviewImage = m_ReviewImageObj.transform;
		reviewImage.DOPunchScale(new Vector3(0.5f,0.5f,0.5f), 0.2f).OnComplete(() => 
		{
			// ストアのページでレビューしてもらうように促す
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.escapegame.kanmi.go");
			m_OnButton = false;
		});
    }
}
