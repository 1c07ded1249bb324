// The menu and its boards (how to play, language, sound), the memo and book zoom boards, share, the developer page
// links, and the layout by the screen's shape.
using System.Linq;
using AutoLocalization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Tests that change Screen or isDebugBuild call Start() afterwards, so the rebuilt scene is made
/// with the new values.
/// </summary>
public class MenuTests : GameTest
{
	const string Menu = "UIController/Canvas/MenuBoard";
	const string Language = "UIController/Canvas/LanguageBoard";

	[Fact]
	public void MenuOpensItsBoardsAndLinksAndGoesToTheTitleAfterAnInterstitial()
	{
		Do(NewGame, "send UIController DispMenuBoard");
		Assert.Equal("MenuBoard", Line("boards"));
		// GrpDebugButton is hidden in a release build, so the tap is refused with a message that
		// it is not shown.
		Assert.Contains("is not shown", Do("tap " + Menu + "/GrpDebugButton OnDebugTitleButton"));
		Assert.Contains("OpenURL https://games.example/escape-games_privacy-policy", Do("tap " + Menu + " OnPrivacyPolicyButton"));
		Assert.Contains("OpenURL https://dova-s.jp/bgm/play6348.html", Do("tap " + Menu + " OnLinkBGMButton"));
		Do("tap " + Menu + " OnHowToPlayButton");
		Assert.StartsWith("HowToPlayBoard", Line("boards"));
		Do("tap UIController/Canvas/HowToPlayBoard OnCloseButton", "send UIController DispMenuBoard", "tap " + Menu + " OnLanguageButton");
		Assert.Equal("LanguageBoard", Line("boards"));
		Do("tap " + Language + " OnCloseButton", "send UIController DispMenuBoard", "tap " + Menu + " OnCloseButton");
		Assert.Equal("", Line("boards"));

		// wait 1 runs frames before the ui line is read, giving the move to the title after the
		// interstitial time to finish.
		string said = Do("send UIController DispMenuBoard", "tap " + Menu + " OnGoTitleButton", "wait 1");
		Assert.Contains("Ad: interstitial", said);
		Assert.StartsWith("title", Line("ui"));
		Assert.Equal("", Line("boards"));

		// a debug build: the debug buttons instead of the credits, and the title at once without an ad
		UnityEngine.Debug.isDebugBuild = true;
		// The rebuild starts at the title again, so NewGame is sent once more before the menu is
		// opened.
		Start();
		Do(NewGame, "send UIController DispMenuBoard");
		Assert.True(Commands.Find(Menu + "/GrpDebugButton").activeSelf);
		Assert.False(Commands.Find(Menu + "/Credit").activeSelf);
		said = Do("tap " + Menu + " OnGoTitleButton");
		Assert.DoesNotContain("Ad: ", said);
		Assert.StartsWith("title", Line("ui"));
	}

	[Fact]
	public void HowToPlayTurnsItsFivePagesRoundBothWaysAndCloses()
	{
		// The board opens from the title, with no game started.
		Do("send UIController DispHowToPlayBoard");
		Assert.Equal("HowToPlayBoard:Page1", Line("boards"));
		foreach (int page in new[] { 2, 3, 4, 5, 1 }) {
			Do("tap UIController/Canvas/HowToPlayBoard OnRightButton");
			Assert.Equal("HowToPlayBoard:Page" + page, Line("boards"));
		}
		// After wrapping round to page 1, Left wraps back to page 5.
		Do("tap UIController/Canvas/HowToPlayBoard OnLeftButton");
		Assert.Equal("HowToPlayBoard:Page5", Line("boards"));
		Do("tap UIController/Canvas/HowToPlayBoard OnCloseButton");
		Assert.Equal("", Line("boards"));
	}

	[Fact]
	public void ChosenLanguageIsSavedAndTheTitleTheBoardsAndTheLocalizationFollow()
	{
		// Picking Arabic swaps the board's title text for an image and leaves the board open.
		Do("send UIController DispMenuBoard", "tap " + Menu + " OnLanguageButton", "tap " + Language + " OnArabicButton");
		Assert.True(Commands.Find(Language + "/TitleARImage").activeSelf);
		Assert.False(Commands.Find(Language + "/TitleText").activeSelf);

		// Japanese applies at once: the labels, the saved Language int, the localization's current
		// language and the check sprites.
		Do("tap " + Language + " OnJapaneseButton");
		Assert.Contains("labels=Japanese", Line("ui"));
		Assert.Equal(Const.Language.JAPANESE, PlayerPrefs.GetInt("Language"));
		Assert.Equal(AvailableLanguage.Japanese, LocalizationData.Entity.CurrentLanguage);
		Assert.True(Commands.Find(Language + "/TitleText").activeSelf);
		Assert.Equal("CheckedSprite", Commands.Find(Language + "/JapaneseButtonImage").GetComponent<Image>().sprite.name);
		Assert.Equal("UnCheckedSprite", Commands.Find(Language + "/ArabicButtonImage").GetComponent<Image>().sprite.name);

		// Start() rebuilds on the same prefs file, so the saved language comes back.
		Start();
		Assert.Contains("labels=Japanese", Line("ui"));
	}

	[Fact]
	public void VolumeSlidersChangeMusicAndEffectsAndAreSavedOnCloseForTheNextStart()
	{
		// Each slider's value is the command's last word and reaches the BGM at once.
		Do(NewGame, "send UIController DispSoundBoard", "tap UIController/Canvas/SoundBoard/MusicVolumeSlider OnValueChangeMusicSlider 0.2",
			"tap UIController/Canvas/SoundBoard/EffectVolumeSlider OnValueChangeSoundSlider 0.4");
		Assert.Equal(0.2f, Commands.Find("GameController/BGM").GetComponent<AudioSource>().volume, 3);
		// Nothing is saved until the board closes.
		Assert.False(PlayerPrefs.HasKey("MusicVolume"));
		// The close sound already plays at the new effect volume 0.4, and so does a later pick-up.
		Assert.Contains("Sound SystemButtonTapSound (volume 0.4)", Do("tap UIController/Canvas/SoundBoard OnCloseButton"));
		Assert.Contains("Sound ItemController (volume 0.4)", Do("send ItemController GetItem 2"));
		Assert.Equal(0.2f, PlayerPrefs.GetFloat("MusicVolume"), 3);
		Assert.Equal(0.4f, PlayerPrefs.GetFloat("EffectVolume"), 3);

		Start();
		// After the restart the saved volumes reach the BGM and both sliders.
		string said = Do("send UIController StartLoadGame", "send UIController DispSoundBoard");
		Assert.Contains("Sound BGM (volume 0.2)", said);
		Assert.Equal("SoundBoard:MusicVolumeSlider=0.2:EffectVolumeSlider=0.4", Line("boards"));
	}

	[Fact]
	public void MemoAndBookBoardsOpenWithTheirSoundOverTheGameAndClose()
	{
		// Item 1 is picked up first, so its zoom board is open when the memo board is asked for.
		Do(NewGame, "send ItemController GetItem 1");
		string said = Do("send UIController DispZoomMemoBoard");
		Assert.Contains("Sound OpenMemoSound", said);
		Assert.Equal("ZoomMemoBoard", Line("boards"));	// the item's zoom board gave way, the item went back to the slot
		Assert.Contains("slots 1:ICECREAM_DISH -", Commands.Show());
		// Opening the memo records event 3.
		Assert.True(ApplicationController.eventInfo[3]);
		Assert.False(Commands.Find("UIController/GameUI/GameButtonGroup").activeSelf);
		Do("tap UIController/ItemCanvas/ZoomMemoBoard OnCloseButton");
		Assert.Equal("", Line("boards"));
		Assert.True(Commands.Find("UIController/GameUI/GameButtonGroup").activeSelf);

		// The book board works the same way from the game screen.
		Assert.Contains("Sound BookTurnPageSound", Do("send UIController DispZoomBookBoard"));
		Assert.Equal("ZoomBookBoard", Line("boards"));
		Assert.False(Commands.Find("UIController/GameUI/GameButtonGroup").activeSelf);
		Do("tap UIController/ItemCanvas/ZoomBookBoard OnCloseButton");
		Assert.Equal("", Line("boards"));
		Assert.True(Commands.Find("UIController/GameUI/GameButtonGroup").activeSelf);
	}

	[Fact]
	public void ShareHandsTheMessageOfTheLanguageAndTheImageToTheShareSheet()
	{
		Assert.Contains("Share: Escape Game : Opening day of a fresh baker’s iOS[https://ios.example/escape]  Android[https://android.example/escape] #examplestudio [image]",
			Do("tap UIController/TitleUI/ShareButton OnShareButton"));
		// Japanese is chosen through the menu; the share text then uses the Japanese title and
		// adds a Japanese tag.
		Do("send UIController DispMenuBoard", "tap " + Menu + " OnLanguageButton", "tap " + Language + " OnJapaneseButton", "tap " + Language + " OnCloseButton");
		Assert.Contains("Share: 脱出ゲーム 開店！焼きたてパン屋さん iOS[https://ios.example/escape]  Android[https://android.example/escape] #examplestudio #脱出ゲーム [image]",
			Do("tap UIController/TitleUI/ShareButton OnShareButton"));
	}

	[Fact]
	public void DeveloperButtonAndBannerOpenTheDeveloperPage()
	{
		// The button is on the title, so no game is needed; it plays the tap sound and opens the
		// developer page.
		string said = Do("tap UIController/TitleUI/MyAdsBannerButton OnBrarodexButton");
		Assert.Contains("Sound TapSound", said);
		Assert.Contains("OpenURL https://play.google.com/store/apps/dev?id=0000000000000000000", said);

		Do("wait 3");	// the banner's picture cannot be fetched here: it shows the one it has
		Assert.True(Commands.Find("UIController/TitleUI/BrarodexBannerButton").GetComponent<RawImage>().enabled);
		// The banner opens the same page as the button.
		Assert.Contains("OpenURL https://play.google.com/store/apps/dev?id=0000000000000000000", Do("tap UIController/TitleUI/BrarodexBannerButton OnBrarodexBannerButton"));
	}

	[Fact]
	public void LayoutFollowsTheScreensShape()
	{
		// With the base class's 1080 by 1920 screen, the layout is 9:16 and the field of view is
		// 90.
		Assert.Contains("9:16", Line("layout"));
		Assert.Contains("fov 90", Line("camera"));

		// 1536 / 2048 = 0.75, a 4:3 screen: the side buttons sit at x -310 and +310.
		Screen.width = 1536;
		Screen.height = 2048;
		Start();
		Do(NewGame);
		Assert.StartsWith("4:3", Line("layout"));
		Assert.Contains("menu-x=-310", Line("layout"));
		Assert.Equal(-310f, Commands.Find("UIController/GameUI/GameButtonGroup/MoveButtons/LeftButton").transform.localPosition.x);
		Assert.Equal(310f, Commands.Find("UIController/GameUI/GameButtonGroup/HintButton").transform.localPosition.x);

		// 2400 / 1080 ≈ 2.22, reported as 9:19; before any game the title layout gives
		// canvas-match 0, title-y 200 and fov 99.7.
		Screen.width = 1080;
		Screen.height = 2400;
		Start();
		Assert.StartsWith("9:19", Line("layout"));
		Assert.Contains("canvas-match=0", Line("layout"));
		Assert.Contains("title-y=200", Line("layout"));
		Assert.Contains("fov 99.7", Line("camera"));
		// Loading a game adds the item slot layout for this shape.
		Do("send UIController StartLoadGame");
		Assert.Contains("slot1=-0.375,-0.617 slot-scale=0.88", Line("layout"));
		Assert.Contains("fov 99.7", Line("camera"));	// screen 100's 9:19 field of view
	}
}
