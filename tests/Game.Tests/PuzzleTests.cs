// Job 9 (code puzzles) and each puzzle's rules: the right code unlocks, saves its event and moves on; a wrong
// code locks (and clears the entry); nothing opens before the puzzle's clue (the hint gate).
using System.Linq;
using UnityEngine;
using Xunit;

public class PuzzleTests : GameTest
{
	/// <summary>
	/// Each unit's buttons are tapped by Enter or EnterPaws, and its OK button sits under its
	/// GrpButtonObj child.
	/// </summary>
	const string Cat = "PanelWall/PanelWallCanvas/Screen102/NekoShikake";
	const string Jigsaw = "PanelWall/PanelWallCanvas/Screen218/ShikakeJigsaw";
	const string Dorayaki = "PanelWall/PanelWallCanvas/Screen661/ShikakeDorayaki";
	const string Abacus = "PanelWall/PanelWallCanvas/Screen155/UnitShikakeButtonOshi3";

	/// <summary>
	/// Every test begins with a fresh new game at the shop front and no events.
	/// </summary>
	public PuzzleTests()
	{
		Do("tap UIController/TitleUI/TitleButtonObj/StartButton OnStartButton");
	}

	/// <summary>
	/// A command that jumps directly to a numbered screen.
	/// </summary>
	static string Go(int screen) => "send PanelWall OnScreenButton " + screen;

	// taps of the puzzle's buttons, then its OK button
	string Enter(string unit, params string[] buttons) =>
		Do(buttons.Select(b => "tap " + unit + " " + b).Append("tap " + unit + "/GrpButtonObj OnOKButton").ToArray());

	// a cat paw goes down and up (0.6 s) before the next one can be pressed
	string EnterPaws(string paws) =>
		Do(paws.SelectMany(p => new[] { "tap " + Cat + (p == 'L' ? " OnLeftButton" : " OnRightButton"), "wait 0.2" })
			.Append("tap " + Cat + "/GrpButtonObj OnOKButton").ToArray());

	/// <summary>
	/// Opening and closing the memo saves event 3, the cat puzzle's clue. Before it, even the right
	/// paws are refused.
	/// </summary>
	const string ReadMemo = "send UIController DispZoomMemoBoard";
	const string CloseMemo = "tap UIController/ItemCanvas/ZoomMemoBoard OnCloseButton";

	[Fact]
	public void CatPawsRightCodeUnlocksSavesAndMovesOn()
	{
		// The paw code is LLRLRRL, where L taps the left button and R the right. The right code
		// plays LockImage, opens the lock and saves event 4, and 1.5 s later the screen is 105.
		Do(ReadMemo, CloseMemo, Go(102));
		Assert.Equal("screen 102 | ui game lock=locked", Shown("screen", "ui"));

		string printed = EnterPaws("LLRLRRL");

		Assert.Contains("Sound LockImage", printed);
		Assert.Equal("ui game lock=open | events 3 4", Shown("ui", "events"));
		Do("wait 1.5");
		Assert.Equal(105, ApplicationController.nowScreenNo);
	}

	[Fact]
	public void CatPawsStayLockedBeforeTheMemoAndAfterAWrongCode()
	{
		// Before the memo, the right code only plays LockKeySound and event 4 stays off.
		Do(Go(102));
		Assert.Contains("Sound LockKeySound", EnterPaws("LLRLRRL"));
		Assert.False(ApplicationController.eventInfo[4]);

		// memo read; the gate cleared the entry, and a wrong code clears it too
		Do(ReadMemo, CloseMemo);
		Assert.Contains("Sound LockKeySound", EnterPaws(""));
		Assert.Contains("Sound LockKeySound", EnterPaws("LLRLRR"));
		// The lone L is refused because the six-paw failure cleared its entry. The entry is
		// therefore L, not LLRLRRL.
		Assert.Contains("Sound LockKeySound", EnterPaws("L"));
		Assert.Equal("screen 102 | ui game lock=locked | events 3", Shown("screen", "ui", "events"));

		// After three failures the full code still opens, so nothing left over blocks it.
		EnterPaws("LLRLRRL");
		Assert.True(ApplicationController.eventInfo[4]);
	}

	[Fact]
	public void JigsawKeysOpenInTheirOrderOnlyWithAllFourClues()
	{
		// The keys must go 3, 1, 4, 2. With only the clues of 212, 214 and 217 seen, the right
		// order is refused and shikakeJigsawPass stays all zero.
		Transform key3 = Commands.Find("RoomController/genzai/mise/picture_jigsawpuzzle/heya_keyJigsaw3").transform;
		string[] right = { "OnButton3", "OnButton1", "OnButton4", "OnButton2" };
		Do(Go(212), Go(214), Go(217), Go(218));
		Assert.Contains("Sound LockKeySound", Enter(Jigsaw, right));
		Assert.Equal(new[] { 0, 0, 0, 0 }, ApplicationController.shikakeJigsawPass);

		// Visiting 215 gives the fourth clue.
		Do(Go(215), Go(218));
		// Keys 1, 2, 3 leave key 3 unturned. Key 4 entered alone afterwards is refused, and event
		// 28 stays off.
		Enter(Jigsaw, "OnButton1", "OnButton2", "OnButton3");
		Assert.Equal(0f, key3.localRotation.eulerAngles.z, 1);
		Assert.Contains("Sound LockKeySound", Enter(Jigsaw, "OnButton4"));
		Assert.False(ApplicationController.eventInfo[28]);

		// The right order turns key 3 to 270 degrees about z, opens the lock and saves event 28.
		// After 1 s the screen is 220.
		Enter(Jigsaw, right);
		Assert.Equal(270f, key3.localRotation.eulerAngles.z, 1);
		Assert.Equal("ui game lock=open", Shown("ui"));
		Assert.True(ApplicationController.eventInfo[28]);
		Do("wait 1");
		Assert.Equal(220, ApplicationController.nowScreenNo);
	}

	[Fact]
	public void DorayakiStacksOpenWithTheRightHeightsAfterTheDorayakiIsShown()
	{
		// Tapping stack 2 without the dorayaki selected leaves its height at 0.
		Do("send ItemController GetItem " + Const.Item.DORAYAKI, "tap UIController/ItemCanvas/ZoomItemBoard OnCloseButton", Go(661), "tap " + Dorayaki + " OnButton2");
		Assert.Equal(0, ApplicationController.shikakeTakasa4Pass[1]);

		// selected dorayaki, right heights 4 2 1 3, but the dorayaki not yet shown (event 49)
		Do("tap ItemController OnItemButton1");
		// Heights count taps: four on 1, two on 2, one on 3 and three on 4 give 4 2 1 3.
		Assert.Contains("Sound LockKeySound", Enter(Dorayaki, "OnButton1", "OnButton1", "OnButton1", "OnButton1", "OnButton2", "OnButton2",
			"OnButton3", "OnButton4", "OnButton4", "OnButton4"));
		Assert.False(ApplicationController.eventInfo[31]);

		// shown at Screen670: the first stack is set back to one, a wrong code
		Do(Go(670), "tap PanelWall/PanelWallCanvas/Screen670 OnUseItemButton");
		// Using the dorayaki at 670 saves event 49 and returns to 661.
		Assert.Equal("screen 661 | events 49", Shown("screen", "events"));
		// OK alone is refused, and the heights stay 1 2 1 3 rather than being cleared.
		Assert.Contains("Sound LockKeySound", Enter(Dorayaki));
		Assert.Equal(new[] { 1, 2, 1, 3 }, ApplicationController.shikakeTakasa4Pass);

		// Three more taps take stack 1 from 1 to 4, giving 4 2 1 3. That opens the lock, saves
		// event 31 and empties every slot, and 1 s later the screen is 662.
		Enter(Dorayaki, "OnButton1", "OnButton1", "OnButton1");
		Assert.Equal("ui game lock=open | slots - - - - - - | events 31 49", Shown("ui", "slots", "events"));
		Do("wait 1");
		Assert.Equal(662, ApplicationController.nowScreenNo);
	}

	[Fact]
	public void AbacusButtonsOpenTheGardenDoorAfterItsClueAndClearAWrongEntry()
	{
		// The code is 1 2 3 3 2 1. It is refused until the visit to 156 saves event 46.
		string[] right = { "OnButton1", "OnButton2", "OnButton3", "OnButton3", "OnButton2", "OnButton1" };
		Do(Go(155));
		Assert.Contains("Sound LockKeySound", Enter(Abacus, right));

		Do(Go(156), Go(155));
		Assert.Contains("Sound LockKeySound", Enter(Abacus, right.Take(5).ToArray()));
		// The lone 1 is refused because the five-button failure cleared the entry.
		Assert.Contains("Sound LockKeySound", Enter(Abacus, "OnButton1"));
		Assert.Equal("ui game lock=locked | events 46", Shown("ui", "events"));

		// The full code opens the lock and saves event 47, and after 1 s the screen is 157.
		Enter(Abacus, right);
		Assert.Equal("ui game lock=open | events 46 47", Shown("ui", "events"));
		Do("wait 1");
		Assert.Equal(157, ApplicationController.nowScreenNo);
	}
}
