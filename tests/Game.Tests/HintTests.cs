// Hints and answers: the hint button's board, a rewarded video (none in a debug build), the hint of the first
// unsolved event in HintBoard's order with its pages and camera, the answer from its last page, the error board.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class HintTests : GameTest
{
	const string HintButton = "send UIController DispWatchAdsBoard";
	const string WatchAd = "tap UIController/Canvas/WatchAdsBoard OnCheckButton";

	// a saved game with these events solved, continued
	void Continue(params int[] events)
	{
		PlayerPrefs.SetInt("SaveGameOn", 1);
		foreach (int n in events) PlayerPrefs.SetInt("EventInfo" + n, 1);
		PlayerPrefs.Save();
		Start();
		Do("send UIController StartLoadGame");
	}

	[Fact]
	public void HintButtonPlaysAVideoThenShowsTheHintPagesAndCloseRestoresTheGame()
	{
		Do(NewGame, "send PanelWall OnScreenButton 211");
		string camera = Line("camera");
		Do(HintButton);
		Assert.Equal("WatchAdsBoard", Line("boards"));
		Assert.Matches(@"Ad: rewarded video[\s\S]*\*\*\* HintNo = 4", Do(WatchAd));
		Assert.Equal("HintBoard:Hint4:Page1", Line("boards"));
		Assert.DoesNotContain("game", Line("ui"));
		Assert.True(ApplicationController.onHint);
		Assert.Equal("0,1.55,1.2 rot 0,0,0 fov 90", Line("camera"));	// the page's screen, 100

		Do("tap UIController/Canvas/HintBoard/Hint4 OnRightButton");
		Assert.Equal("HintBoard:Hint4:Page2", Line("boards"));
		Do("tap UIController/Canvas/HintBoard/Hint4 OnLeftButton");
		Assert.Equal("HintBoard:Hint4:Page1", Line("boards"));

		Do("tap UIController/Canvas/HintBoard/Hint4 OnCloseButton");
		Assert.Equal("", Line("boards"));
		Assert.Equal("game", Line("ui"));
		Assert.Equal(camera, Line("camera"));
		Assert.False(ApplicationController.onHint);
		Assert.Equal(211, ApplicationController.nowScreenNo);
	}

	[Fact]
	public void AnswerButtonOnTheLastHintPagePlaysAVideoThenShowsTheAnswer()
	{
		Do(NewGame, HintButton, WatchAd);
		Assert.False(Commands.Find("UIController/Canvas/HintBoard/Hint4/HintAnswerButton").activeSelf);
		Do("tap UIController/Canvas/HintBoard/Hint4 OnRightButton", "tap UIController/Canvas/HintBoard/Hint4 OnRightButton",
			"tap UIController/Canvas/HintBoard/Hint4 OnAnserButton");
		Assert.Equal("HintBoard:Hint4:Page3 WatchAdsAnswerBoard", Line("boards"));

		string said = Do("tap UIController/Canvas/WatchAdsAnswerBoard OnCheckButton");
		Assert.Contains("Ad: rewarded video", said);
		Assert.Equal("AnswerBoard:Answer4:Page1", Line("boards"));
		Do("tap UIController/Canvas/AnswerBoard/Answer4 OnRightButton");
		Assert.Equal("AnswerBoard:Answer4:Page2", Line("boards"));

		Do("tap UIController/Canvas/AnswerBoard/Answer4 OnCloseButton");
		Assert.Equal("", Line("boards"));
		Assert.Equal("game", Line("ui"));
		Assert.False(ApplicationController.onHint);
	}

	[Fact]
	public void WithNoVideoToShowTheErrorBoardOpensAndNothingElse()
	{
		Environment.SetEnvironmentVariable("GAME_AD_NO_FILL", "1");
		Start();
		string said = Do(NewGame, HintButton, WatchAd);
		Assert.DoesNotContain("Ad: ", said);
		Assert.Equal("ErrorAdsBoard", Line("boards"));
		Assert.False(ApplicationController.onHint);

		Do("tap UIController/Canvas/ErrorAdsBoard OnCloseButton");
		Assert.Equal("", Line("boards"));
		Assert.Equal("game", Line("ui"));
	}

	[Fact]
	public void TheHintIsTheFirstUnsolvedEventInHintOrderAndTheAnswerFollowsIt()
	{
		// solved: the first two of the order and the fourth, and events outside it; unsolved before them: 0..3, 5
		Continue(4, 6, 9, 1, 2, 46);
		Assert.Contains("*** HintNo = 7", Do(HintButton, WatchAd));
		Assert.Equal(7, ApplicationController.hintNo);
		Do("tap UIController/Canvas/HintBoard/Hint7 OnRightButton", "tap UIController/Canvas/HintBoard/Hint7 OnRightButton",
			"tap UIController/Canvas/HintBoard/Hint7 OnAnserButton", "tap UIController/Canvas/WatchAdsAnswerBoard OnCheckButton");
		Assert.Equal("AnswerBoard:Answer7:Page1", Line("boards"));

		// a cleared game (event 0) gets the closing hint, with no answer
		Do("tap UIController/Canvas/AnswerBoard/Answer7 OnCloseButton");
		Continue(0);
		Assert.Contains("*** HintNo = 0", Do(HintButton, WatchAd, "tap UIController/Canvas/HintBoard/Hint0 OnRightButton",
			"tap UIController/Canvas/HintBoard/Hint0 OnRightButton"));
		Assert.Equal("HintBoard:Hint0:Page3", Line("boards"));
		Assert.False(Commands.Find("UIController/Canvas/HintBoard/Hint0/HintAnswerButton").activeSelf);
	}

	[Fact]
	public void ReleaseBuildsShowAVideoBeforeEachBoardAndDebugBuildsNone()
	{
		// release: closing the ads board shows nothing; OK shows the video with the music stopped, then the board
		Do(NewGame);
		Assert.Equal("", Do(HintButton, "tap UIController/Canvas/WatchAdsBoard OnCloseButton").Replace("Sound SystemButtonTapSound (volume 1)", "").Trim());
		Assert.Equal("", Line("boards"));
		var bgm = Commands.Find("GameController/BGM").GetComponent<AudioSource>();
		string said = Do(HintButton, WatchAd);
		Assert.Matches("Ad: rewarded video\\s+Sound BGM", said);
		Assert.True(bgm.isPlaying);
		Assert.StartsWith("HintBoard:Hint4", Line("boards"));

		// debug: the hint board at once, and Answer opens the answer board with no ads board
		UnityEngine.Debug.isDebugBuild = true;
		Start();
		said = Do(NewGame, HintButton, WatchAd, "tap UIController/Canvas/HintBoard/Hint4 OnRightButton",
			"tap UIController/Canvas/HintBoard/Hint4 OnRightButton", "tap UIController/Canvas/HintBoard/Hint4 OnAnserButton");
		Assert.DoesNotContain("Ad: ", said);
		Assert.Equal("AnswerBoard:Answer4:Page1", Line("boards"));
	}
}
