// The room: its reactions to the screens reached (RoomController), time travel, the game clear, the furniture
// controllers, the effects of the "Effect" pool, the timelines and the lock icon.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class RoomTests : GameTest
{
	/// <summary>
	/// The shop's part of the present-day room, prefixed to each object path below.
	/// </summary>
	const string Mise = "RoomController/genzai/mise/";

	/// <summary>
	/// Gives the transform of the object Commands.Find returns for a path, for the positions and
	/// rotations the room animates.
	/// </summary>
	static Transform At(string path)
	{
		return Commands.Find(path).transform;
	}

	/// <summary>
	/// Reaching 101 plays OpenShojiSound, and within 1 s the shop doors slide to x -1.041 and
	/// 1.037. Screen 122 opens the left drawer to -2.881, and 123 returns it to the x read before.
	/// </summary>
	[Fact]
	public void RoomOpensDoorsAndDrawersOnTheirScreensAndIsSetFromTheSaveAtStart()
	{
		Do(NewGame);
		Assert.Contains("Sound OpenShojiSound", Do("send PanelWall OnScreenButton 101", "wait 1"));
		// Positions are compared to three decimals, so each move must be done within the wait 1.
		Assert.Equal(-1.041f, At(Mise + "mise_door_L").localPosition.x, 3);
		Assert.Equal(1.037f, At(Mise + "mise_door_R").localPosition.x, 3);
		Assert.Equal(11.444f, At("RoomController/genzai/chara_kaeru").localPosition.z, 3);	// the frog sits down to eat

		float closed = At(Mise + "mise_tana_hikidashi_L").localPosition.x;
		Assert.Contains("Sound OpenHikidashiSound", Do("send PanelWall OnScreenButton 122", "wait 1"));
		Assert.Equal(-2.881f, At(Mise + "mise_tana_hikidashi_L").localPosition.x, 3);
		Assert.Contains("Sound OpenHikidashiSound", Do("send PanelWall OnScreenButton 123", "wait 1"));
		Assert.Equal(closed, At(Mise + "mise_tana_hikidashi_L").localPosition.x, 3);

		// the next start sets the room from the saved events: the shop door (event 1) stays open
		Start();
		Assert.Equal(-1.041f, At(Mise + "mise_door_L").localPosition.x, 3);
	}

	[Fact]
	public void SavedEventsSetTheFireTheGrilledMochiAndTheOpenGardenLid()
	{
		// Events 39, 40 and 45 are written straight into PlayerPrefs with the save flag, so only
		// the load path can set the room from them.
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.SaveGameOn, Const.SaveGame.DATA_ARI);
		foreach (int n in new[] { 39, 40, 45 }) PlayerPrefs.SetInt(Const.PlayerPrefsKey.EventInfo + n, Const.EventInfo.ON);
		PlayerPrefs.Save();
		Start();
		Do("send UIController StartLoadGame");

		Assert.Equal("EFF_SitirinFire", Line("effects"));
		// The grilled mochi shows in place of the plain one.
		Assert.True(Commands.Find("RoomController/kako/mise/set_item_mochi_yaita").activeSelf);
		Assert.False(Commands.Find("RoomController/kako/mise/set_item_mochi").activeSelf);
		Quaternion lid = At("RoomController/genzai/niwa/niwa_tobira_R/niwa_tobira_shikake_futa").localRotation;
		// q and -q are the same rotation, so an absolute dot product above 0.999 accepts either
		// sign for the lid at 150 degrees about x.
		Assert.True(Math.Abs(Quaternion.Dot(lid, Quaternion.Euler(150, 0, 0))) > 0.999f);
	}

	[Fact]
	public void TimeTravelFlashesOutToThePastAndBackSavingTheEra()
	{
		Do(NewGame);
		// Screen 207 plays BonBonBonSound. After 3.5 s the flash is up at 210 and Jidai is already
		// saved as past, and 2 s later the screen is 605 in the past.
		Assert.Contains("Sound BonBonBonSound", Do("send PanelWall OnScreenButton 207"));
		Do("wait 3.5");	// the clock runs, the screen flashes white
		Assert.Equal(210, ApplicationController.nowScreenNo);
		Assert.Contains("flash=", Line("ui"));
		Assert.Equal(Const.Jidai.KAKO, PlayerPrefs.GetInt("Jidai"));
		Do("wait 2");
		Assert.Equal(605, ApplicationController.nowScreenNo);
		Assert.Equal("past", Line("era"));
		Do("wait 2");
		Assert.DoesNotContain("flash=", Line("ui"));

		// Screen 631 is the way back: BonBonSound, then after 5 s the present at 211 with Jidai
		// saved as present.
		Assert.Contains("Sound BonBonSound", Do("send PanelWall OnScreenButton 631", "wait 5"));
		Assert.Equal(211, ApplicationController.nowScreenNo);
		Assert.Equal("present", Line("era"));
		Assert.Equal(Const.Jidai.GENDAI, PlayerPrefs.GetInt("Jidai"));
	}

	[Fact]
	public void GameClearFlashesWhiteShowsTheClearScreenAsksForAReviewAndGoesBackToTheTitle()
	{
		Do(NewGame, "send PanelWall OnScreenButton 157");
		Assert.True(ApplicationController.eventInfo[0]);
		Assert.Equal(1, PlayerPrefs.GetInt("EventInfo0"));
		Do("wait 2");
		Assert.Contains("flash=", Line("ui"));
		Assert.DoesNotContain("clear", Line("ui"));
		Do("wait 2");
		Assert.StartsWith("clear", Line("ui"));
		Assert.Contains("OpenURL market://details?id=", Do("wait 4"));

		// Going back to the title shows an interstitial ad before the title UI.
		string said = Do("tap UIController/ClearUI/ClearButtonObj OnGoTitleButton", "wait 1");
		Assert.Contains("Ad: interstitial", said);
		Assert.StartsWith("title", Line("ui"));
	}

	[Fact]
	public void FurnitureOpensAndClosesWithItsSound()
	{
		Do(NewGame);
		// Drawer, shoji, hinged door and turning piece, each driven by the methods tapped below.
		Transform drawer = At("RoomController/furniture/hikidashi"), shoji = At("RoomController/furniture/shoji");
		Transform door = At("RoomController/furniture/hiraki"), turn = At("RoomController/furniture/kaiten");
		float x = drawer.localPosition.x;
		// Opening moves the drawer +0.5 on x. A second OpenHikidashi while it is open plays no
		// sound, and closing returns it to its first x.
		Assert.Contains("Sound OpenHikidashiSound", Do("tap RoomController/furniture/hikidashi OpenHikidashi", "wait 1"));
		Assert.Equal(x + 0.5f, drawer.localPosition.x, 3);
		Assert.DoesNotContain("Sound", Do("tap RoomController/furniture/hikidashi OpenHikidashi"));
		Do("tap RoomController/furniture/hikidashi CloseHikidashi", "wait 1");
		Assert.Equal(x, drawer.localPosition.x, 3);

		// The shoji uses the same OpenHikidashi method but plays OpenShojiSound and ends at x 1.
		Assert.Contains("Sound OpenShojiSound", Do("tap RoomController/furniture/shoji OpenHikidashi", "wait 1"));
		Assert.Equal(1f, shoji.localPosition.x, 3);

		Assert.Contains("Sound OpenHirakidoSound", Do("tap RoomController/furniture/hiraki OpenTobira", "wait 1"));
		// Opened, the door need only lie between 45 and 180 degrees. Closed, it is back at 0
		// within a degree.
		Assert.InRange(door.localRotation.eulerAngles.y, 45f, 180f);
		Do("tap RoomController/furniture/hiraki CloseTobira", "wait 1");
		Assert.Equal(0f, door.localRotation.eulerAngles.y, 1);

		// Kaiten plays ButtonTapSound and turns the piece to 90 degrees about y within 2 s.
		Assert.Contains("Sound ButtonTapSound", Do("tap RoomController/furniture/kaiten Kaiten", "wait 2"));
		Assert.Equal(90f, turn.localRotation.eulerAngles.y, 1);
	}

	[Fact]
	public void EffectsGoBackToThePoolWhenTheyAreDone()
	{
		string[] Order() => Line("order").Split(' ');
		// Substring(7) drops the word effects, so an empty pool reads as an empty string.
		string Effects() => Commands.Show().Split('\n').First(l => l.StartsWith("effects")).Substring(7).Trim();
		string[] kinds = { "white", "green", "pink" };
		string Serve(string[] order) => Do(new[] { "tap PanelWall/PanelWallCanvas/Screen666 OnKushiButton" }
			.Concat(order.Select(k => "tap PanelWall/PanelWallCanvas/Screen666 OnDangoButton" + (Array.IndexOf(kinds, k) + 1)))
			.Concat(new[] { "wait 1", "tap PanelWall/PanelWallCanvas/Screen666 OnTakeOutButton", "wait 1.5" }).ToArray());

		Do(NewGame, "send PanelWall OnScreenButton 666", "wait 2.5");
		string[] order = Order();
		// A wrong dango replaces the first kind with another.
		Serve(new[] { kinds.First(k => k != order[0]), order[1], order[2] });
		Assert.Equal("EFF_sippai", Effects());	// FX_TimeDespawn: 1.5 s
		Do("wait 2");
		Assert.Equal("", Effects());

		// The 1.5, 2 and 6 s of waits add up to more than the 9 s the order tests wait for the
		// next animal's order.
		Do("wait 6");
		Serve(Order());
		Assert.Equal("CFXM2_PickupHeart3", Effects());	// FX_AutoDespawn: when its particles are gone
		Do("wait 2");
		Assert.Equal("", Effects());
	}

	[Fact]
	public void TimelinesLockTheGameWhileTheyPlayAndTheLockIconFollowsThePuzzle()
	{
		// At 158 with an item held, a timeline plays: the game buttons are hidden and an item tap
		// prints nothing. It ends 1 s later at 100, the buttons return, and the same tap plays its
		// sound.
		Do(NewGame, "send ItemController GetItem 1", "tap UIController/ItemCanvas/ZoomItemBoard OnCloseButton", "send PanelWall OnScreenButton 158");
		Assert.Contains("timeline", Line("ui"));
		Assert.False(Commands.Find("UIController/GameUI/GameButtonGroup").activeSelf);
		Assert.Equal("", Do("tap ItemController OnItemButton1"));
		Do("wait 1");
		Assert.Equal(100, ApplicationController.nowScreenNo);
		Assert.DoesNotContain("timeline", Line("ui"));
		Assert.True(Commands.Find("UIController/GameUI/GameButtonGroup").activeSelf);
		Assert.Contains("Sound SystemButtonTapSound", Do("tap ItemController OnItemButton1"));

		// the jigsaw: locked on arrival, open with its sound on the right keys, gone on the next screen
		Do("send PanelWall OnScreenButton 212", "send PanelWall OnScreenButton 214", "send PanelWall OnScreenButton 215",
			"send PanelWall OnScreenButton 217", "send PanelWall OnScreenButton 218");
		// After the four clue screens the lock icon shows locked. The right keys open it with
		// LockImage, and it is gone from the ui line after the move 1 s later.
		Assert.Contains("lock=locked", Line("ui"));
		const string jigsaw = "tap PanelWall/PanelWallCanvas/Screen218/ShikakeJigsaw ";
		string said = Do(jigsaw + "OnButton3", jigsaw + "OnButton1", jigsaw + "OnButton4", jigsaw + "OnButton2", jigsaw + "OnOKButton");
		Assert.Contains("lock=open", Line("ui"));
		Assert.Contains("Sound LockImage", said);
		Do("wait 1");
		Assert.DoesNotContain("lock=", Line("ui"));
	}
}
