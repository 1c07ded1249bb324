using UnityEngine;
using System;
using GoogleMobileAds.Api;

public class AdmobRewardedVideo : MonoBehaviour
{
    // Rewarded Video AdUnitId
    public string m_Android_RewardedVideo_adUnitId = string.Empty;
    public string m_iOS_RewardedVideo_adUnitId = string.Empty;

    // Rewarded Video対応. Test実施時、true
    public bool m_OnTest = true;

    // AdUnitId
    private string adUnitId = "unused";

    // テスト用のAdUnitId
    string m_TestAdUnitId = "ca-app-pub-3940256099942544/5224354917";
    string m_TestAdUnitIdiOS = "ca-app-pub-3940256099942544/1712485313";

    // Retyに使用する、処理を遅延実施する変数
    private bool m_OnRetry;
    private float m_RetryTimer;

    // RewardBasedVideo作成のために作成
    AdRequest request;

    // RewardBasedVideoAd is a singleton, so handlers should only be registered once.
    RewardBasedVideoAd rewardBasedVideo;

    // どちらを再生したかを保持
    int m_PlayVideoType;


    // Update is called once per frame
    void Update()
    {
        // リトライタイマ
        if (m_OnRetry == true)
        {
            m_RetryTimer += Time.deltaTime;
            if (m_RetryTimer > 60)
            {
                m_OnRetry = false;
                rewardBasedVideo.LoadAd(request, adUnitId);
            }
        }
    }

    public void RequestRewardedVideo()
    {
        rewardBasedVideo = RewardBasedVideoAd.Instance;

        // Called when an ad request has successfully loaded.
        rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
        // Called when an ad request failed to load.
        rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
        // Called when an ad is started.
        rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
        // Called when the user should be rewarded for watching a video.
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        // Called when the ad is closed.
        rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;



        // AdUnitId切り替え
        if (m_OnTest == true)
        {
            adUnitId = m_TestAdUnitId;
        }
        else
        {
            adUnitId = m_Android_RewardedVideo_adUnitId;
        }

        // Create an empty ad request.
        request = new AdRequest.Builder()
            .AddTestDevice("TEST_DEVICE_ID")
            .Build();

        // Load the rewarded video ad with the request.
        rewardBasedVideo.LoadAd(request, adUnitId);
    }


    // ユーザーが画面上部のボタンを押した際に呼ばれる。
    public void ShowRewardedVideo(int _videoType)
    {
        m_PlayVideoType = _videoType;   // Gold=ヒントAd, Gem=解答見るAd

        if (rewardBasedVideo.IsLoaded() == true)
        {
            gameObject.GetComponent<AdController>().DeleteAdBanner();

            // RewardedVide再生
            rewardBasedVideo.Show();
        }
        else
        {
            GameObject.FindWithTag("UIController").SendMessage("DispErrorAdsBoard");
        }
    }

    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        Debug.Log("*** Loaded ***");
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        Debug.Log("*** FailedToLoad ***");

        // 60秒後リトライ
        Debug.Log("HandleRewardBasedVideoFailedToLoad event received with message: " + args.Message);
        m_RetryTimer = 0f;
        m_OnRetry = true;
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        GameObject.FindWithTag("GameController").SendMessage("StopMusic");
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        GameObject.FindWithTag("GameController").SendMessage("PlayMusic");

        // Adバナーを表示
        gameObject.GetComponent<AdController>().DispAdBanner();

        // 閲覧が中止された場合、RewardAdが読み込まれていない状態になるので再ロードする
        if (rewardBasedVideo.IsLoaded() != true)
        {
            rewardBasedVideo.LoadAd(request, adUnitId);
        }
    }

    // 広告視聴後に呼び出されるメソッド
    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        // ここに報酬を与える処理を記述
        if (m_PlayVideoType == Const.RewardedVideoType.HINT)
        {
            GameObject.FindWithTag("UIController").SendMessage("DispHintBoard");
        }
        else if (m_PlayVideoType == Const.RewardedVideoType.ANSWER)
        {
            GameObject.FindWithTag("UIController").SendMessage("DispAnswerBoard");
        }
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLeftApplication event received");
    }
}
