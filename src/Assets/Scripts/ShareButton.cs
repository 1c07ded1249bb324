/*
 * Shares a bundled picture with a localized message through the native share sheet. The picture is
 * loaded when the object is enabled. A tap plays a sound and a 0.2 s punch animation, then builds
 * the message and hands both to NativeShare.Share.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ShareButton : MonoBehaviour
{
	public GameObject		m_ShareImageObj;		// 画像を持つオブジェクト
	public Image			m_ShareButtonImage;		// シェアボタンのイメージ
	public Sprite			m_AppleShareImage;		// iOS用シェアボタン画像
	public Sprite			m_GoogleShareImage;		// Android用画像

	private Texture2D       m_ShareImage;			// 内部的に使うフィルタに通す画像
	private bool			m_OnButton = false;

    void OnEnable()
    {
		// Android用のシェアボタン画像
		m_ShareButtonImage.sprite = m_GoogleShareImage;

		// 画像を取得
		Texture2D texture = Resources.Load( "Share/shareImage" ) as Texture2D;
		m_ShareImage = texture;
    }

	public void OnShareButton()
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
        Transform shareImage = m_ShareImageObj.transform;
        shareImage.DOPunchScale(new Vector3(0.5f,0.5f,0.5f), 0.2f).OnComplete(() => 
        {
			m_OnButton = false;

			// ネイティブのSNS共有画面を表示させる
			PostNativeShare();
		});
	}

	/*!	iOS/Androidのネイティブシェアメニューを表示させる
	*/
	private void PostNativeShare()
	{
		// エディットの文字も自由に入れ替える
		string shareMessage = this.GetShareMessage();
		NativeShare.Share(shareMessage, m_ShareImage);
	}

	/*!	シェアメニューで表示される文章
	
	*/
	private string GetShareMessage()
	{
		// The title is picked by ApplicationController.language. ENGLISH and any unlisted value
		// fall through to the final else.
		string shareMessage = string.Empty;
		string iosUrl = " iOS[https://ios.example/escape] ";
		string androidUrl = " Android[https://android.example/escape]";
		string hashTag1 = " #examplestudio";
		string hashTag2 = " #脱出ゲーム";

		if( ApplicationController.language == Const.Language.JAPANESE )
		{
			shareMessage = "脱出ゲーム 開店！焼きたてパン屋さん";
		}
		else if( ApplicationController.language == Const.Language.CHINESE_SIMPLIFIED )
		{
			shareMessage = "逃脱游戏 新鲜面包店的开幕日";
		}
		else if( ApplicationController.language == Const.Language.CHINESE_TRADITIONAL )
		{
			shareMessage = "逃脫遊戲 新鮮麵包店的開幕日";
		}
		else if( ApplicationController.language == Const.Language.KOREAN )
		{
			shareMessage = "탈출 게임 신선한 제과점 개장일";
		}
		else if( ApplicationController.language == Const.Language.SPANISH )
		{
			shareMessage = "Escape Juego Día de apertura de una panadería fresca";
		}
		else if( ApplicationController.language == Const.Language.GERMAN )
		{
			shareMessage = "Flucht Spiel Eröffnungstag einer frischen Bäckerei";
		}
		else if( ApplicationController.language == Const.Language.FRENCH )
		{
			shareMessage = "Escape Game Ouverture d'une boulangerie fraîche";
		}
		else if( ApplicationController.language == Const.Language.RUSSIAN )
		{
			shareMessage = "Побег игры День открытия свежей пекарни";
		}
		else if( ApplicationController.language == Const.Language.ITALIAN )
		{
			shareMessage = "Escape Game Giorno di apertura di una panetteria fresca";
		}
		else if( ApplicationController.language == Const.Language.PORTUGUESE )
		{
			shareMessage = "Escape Jogo Dia de abertura de uma padaria fresco";
		}
		else if( ApplicationController.language == Const.Language.ARABIC )
		{
			shareMessage = "يوم الافتتاح لخباز طازج";
		}
		else
		{
			shareMessage = "Escape Game : Opening day of a fresh baker’s";
		}

		// The result is the title, then the iOS and Android link segments, then the first hashtag;
		// the second hashtag is added only for Japanese. Each segment starts with a space, so no
		// separators are added. For example, language 5 gives the Spanish title, both link
		// segments and the first hashtag.
		if( ApplicationController.language == Const.Language.JAPANESE )
		{
			return shareMessage + iosUrl + androidUrl + hashTag1 + hashTag2;
		}
		else
		{
			return shareMessage + iosUrl + androidUrl + hashTag1;
		}
	}
}
