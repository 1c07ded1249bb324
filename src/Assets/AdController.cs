/*
 * Drives Google Mobile Ads. Start asks the AdmobRewardedVideo component on this object to load a
 * rewarded video, loads a bottom banner and preloads an interstitial. The public methods show the
 * rewarded video for a hint or an answer, show the interstitial, and hide or show the banner.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdController : MonoBehaviour
{
	// バナー・インタースティシャルのAdUnitId(テスト用)
	private const string BANNER_AD_UNIT_ID = "ca-app-pub-3940256099942544/6300978111";
	private const string INTERSTITIAL_AD_UNIT_ID = "ca-app-pub-3940256099942544/1033173712";

	private BannerView m_BannerView;
	private InterstitialAd m_InterstitialAd;

	void Start()
	{
		// リワード動画広告の読込み(ハンドラを登録するので一度だけ)
		gameObject.GetComponent<AdmobRewardedVideo>().RequestRewardedVideo();

		// バナー広告(画面下)
		m_BannerView = new BannerView(BANNER_AD_UNIT_ID, AdSize.Banner, AdPosition.Bottom);
		m_BannerView.LoadAd(new AdRequest.Builder().Build());

		RequestInterstitial();
	}

	// インタースティシャル広告の読込み
	private void RequestInterstitial()
	{
		// The old interstitial is destroyed first, so only one instance is held at a time.
		if (m_InterstitialAd != null)
		{
			m_InterstitialAd.Destroy();
		}
		m_InterstitialAd = new InterstitialAd(INTERSTITIAL_AD_UNIT_ID);
		m_InterstitialAd.LoadAd(new AdRequest.Builder().Build());
	}

	// ヒント用の動画広告
	public void ShowMovieAds()
	{
		gameObject.GetComponent<AdmobRewardedVideo>().ShowRewardedVideo(Const.RewardedVideoType.HINT);
	}

	// 解答用の動画広告
	public void ShowMovieAdsForAnswer()
	{
		gameObject.GetComponent<AdmobRewardedVideo>().ShowRewardedVideo(Const.RewardedVideoType.ANSWER);
	}

	// インタースティシャル広告(タイトルに戻る時)
	public void ShowMovieInterstitialAds()
	{
		if (m_InterstitialAd.IsLoaded())
		{
			m_InterstitialAd.Show();
		}
		// Runs whether or not an ad was shown, so an interstitial that is still loading is thrown
		// away and requested again.
		RequestInterstitial();
	}

	// バナー広告を隠す
	public void DeleteAdBanner()
	{
		m_BannerView.Hide();
	}

	// バナー広告を表示
	public void DispAdBanner()
	{
		m_BannerView.Show();
	}
}
