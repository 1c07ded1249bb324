/*
 * Hides the attached RawImage, downloads a banner image in a coroutine, and shows the image once
 * the download finishes or about three seconds pass. Taps open a store listing page, but only
 * after the image has been shown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BrarodexBannerButton : MonoBehaviour
{
    /// <summary>
    /// Cached in Start. Its enabled state also acts as the "banner ready" flag that
    /// OnBrarodexBannerButton checks.
    /// </summary>
    private RawImage    rawImage;

    // Start is called before the first frame update
    void Start()
    {
        rawImage = GetComponent<RawImage>();
        rawImage.enabled = false;
        StartCoroutine( GetBannerImage() );
    }

    private IEnumerator GetBannerImage()
    {
        string url = "https://banner.example/escape/banner.png";

        // サイトから画像を取得
        WWW www = new WWW (url);

        // 3秒で失敗にする
        float timer = 0;
        // Polls once per frame and adds up Time.deltaTime, so the limit is about three seconds of
        // scaled game time.
        while( timer < 3 )
        {
            timer += Time.deltaTime;
            if( www.isDone == true )
            {
                break;
            }
            yield return null;
        }

        if( www.isDone == true )
        {
            // The texture is swapped only when the download has no error. On an error, or on
            // timeout below, the image is still shown with its existing texture.
            if( string.IsNullOrEmpty( www.error ) == true )
            {
                // 画像差し替え
                RawImage image = GetComponent<RawImage>();
                image.texture = www.textureNonReadable;
                image.SetNativeSize();
            }
            rawImage.enabled = true;
        }
        else
        {
            rawImage.enabled = true;
        }
    }

    public void OnBrarodexBannerButton()
    {
        if(rawImage.enabled == false )
        {
            return;
        }
        // 公開されているゲームの一覧が確認できるリンク情報
        Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
    }
}
