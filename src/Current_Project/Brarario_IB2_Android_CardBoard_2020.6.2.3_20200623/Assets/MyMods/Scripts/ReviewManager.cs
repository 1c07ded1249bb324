using UnityEngine;

//===================================
//      レビュー依頼クラス
//    （2020/11/20 振動瓦版特別号より）
//===================================
public class ReviewManager : SingletonMonoBehaviour<ReviewManager>
{
    [SerializeField, Header ("-----各OSのID-----")] int _iosID = 0;
    [SerializeField] string _androidID = "YOUR_ANDROID_APP_ID";

    bool _canReviewInApp;

    /// <summary>
    /// アプリ内でレビューを求めることができるか
    /// </summary>
    public bool CanReviewInApp
    {
        get { return _canReviewInApp; }
    }

    /// <summary>
    /// シング君のInit。子クラスでもInit()から便宜的に実行できるようにoverrideする
    /// </summary>
    protected override void Init ()
    {
        base.Init();

#if UNITY_IOS
        var i = UnityEngine.iOS.Device.generation;

        switch (i)
        {
            //それぞれの機種で指定バージョン以上なら行ける
            case UnityEngine.iOS.DeviceGeneration.iPadMini1Gen: _canReviewInApp = (UnityEngine.iOS.Device.systemVersion.CompareTo("10.3") >= 0); break;
            case UnityEngine.iOS.DeviceGeneration.iPad1Gen:
            case UnityEngine.iOS.DeviceGeneration.iPad2Gen:
            case UnityEngine.iOS.DeviceGeneration.iPodTouch1Gen:
            case UnityEngine.iOS.DeviceGeneration.iPodTouch2Gen:
            case UnityEngine.iOS.DeviceGeneration.iPodTouch3Gen:
            case UnityEngine.iOS.DeviceGeneration.iPodTouch4Gen:
            case UnityEngine.iOS.DeviceGeneration.iPhone: break;                                            //完全に不可能な機器
            default: _canReviewInApp = (UnityEngine.iOS.Device.systemVersion.CompareTo("10.3") >= 0); break;
        }
#elif UNITY_ANDROID
        _canReviewInApp = true;
#endif
    }

    /// <summary>
    /// レビューを依頼する
    /// </summary>
    public void RequestReview()
    {
#if UNITY_EDITOR
        Debug.Log("レビュー依頼しましたよ");
        return;
#endif
#if UNITY_IOS || UNITY_ANDROID
        string url = "";

#if UNITY_IOS
        url = @"itms-apps://itunes.apple.com/app/id" + _iosID.ToString() + @"?action=write-review";
#elif UNITY_ANDROID
        url = @"market://details?id=" + _androidID;
#endif
        if (url != "")
            Application.OpenURL(url);
#endif
    }
}
