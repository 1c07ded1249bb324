// Jobs 1-4 (title, new game, continue, start over) and the save and load rules they rest on.
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
	const string StartButton = "tap UIController/TitleUI/TitleButtonObj/StartButton OnStartButton";
	const string SwitchButton = "tap UIController/TitleUI/TitleButtonObj OnMoveButton";
	/// <summary>
	/// Continue is sent to UIController as a message, not tapped.
	/// </summary>
	const string ContinueButton = "send UIController StartLoadGame";

	// the lines of `show` that start with these words, in its order

	// progress to keep: an item in a slot, an event saved on arrival, the past era
	void PlayIntoThePast()
	{
		// Item 2 goes into a slot, 101 saves event 1, and 210 starts the time travel. The 7 s wait
		// lets it finish in the past at 605.
		Do("send ItemController GetItem 2", "tap UIController/ItemCanvas/ZoomItemBoard OnCloseButton",
			"send PanelWall OnScreenButton 101", "send PanelWall OnScreenButton 210", "wait 7");
	}

	[Fact]
	public void TitleOffersStartOrContinueBySaveWithLabelsInTheLanguage()
	{
		// With no save the title offers Start only. Once a new game has written the save, the
		// restart offers Continue and Switch.
		Assert.Equal("ui title buttons=Start labels=English", Shown("ui"));

		Do(StartButton);
		Start();
		Assert.Equal("ui title buttons=Continue,Switch labels=English", Shown("ui"));

		// The language chosen on the board is kept across the restart.
		Do("send UIController DispLanguageBoard", "tap UIController/Canvas/LanguageBoard OnJapaneseButton");
		Start();
		Assert.Equal("ui title buttons=Continue,Switch labels=Japanese", Shown("ui"));
	}

	[Fact]
	public void NewGameStartsInThePresentOnTheShopFront()
	{
		// A new game plays TapSound and BGM, lands on 100 in the present, and writes DATA_ARI at
		// once.
		string printed = Do(StartButton);

		Assert.Contains("Sound TapSound", printed);
		Assert.Contains("Sound BGM", printed);
		Assert.Equal("screen 100 | era present | ui game", Shown("screen", "era", "ui"));
		Assert.Equal(Const.SaveGame.DATA_ARI, PlayerPrefs.GetInt(Const.PlayerPrefsKey.SaveGameOn));
	}

	[Fact]
	public void ContinueAfterRestartRestoresSlotsEventsAndEra()
	{
		Do(StartButton);
		PlayIntoThePast();
		Assert.Equal("screen 605", Shown("screen"));

		Start();
		Assert.StartsWith("ui title", Shown("ui"));
		// Continue starts at 600, not at 605 where play stopped, and keeps slot 2, event 1 and the
		// past era.
		Do(ContinueButton);

		Assert.Equal("screen 600 | era past | ui game | slots 2:NEJIMAKI - - - - - | events 1", Shown("screen", "era", "ui", "slots", "events"));
	}

	[Fact]
	public void ContinueInThePastStartsBehindTheShopDoorOnceItIsOpen()
	{
		Do(StartButton);
		PlayIntoThePast();
		// Item 4, selected and used at 601, opens the door. Continuing in the past then starts at
		// 500 instead of 600.
		Do("send ItemController GetItem 4", "tap UIController/ItemCanvas/ZoomItemBoard OnCloseButton", "tap ItemController OnItemButton2",
			"send PanelWall OnScreenButton 601", "tap PanelWall/PanelWallCanvas/Screen601/UseKeyButton OnUseKeyButton", "wait 1");

		Start();
		Do(ContinueButton);

		Assert.Equal("screen 500 | era past", Shown("screen", "era"));
	}

	[Fact]
	public void StartOverAsksFirstCancelKeepsTheGameConfirmClearsIt()
	{
		Do(StartButton);
		PlayIntoThePast();
		Start();

		// Switch then Start asks first with NewGameKakuninBoard. Closing it keeps all progress and
		// turns the first title button back to Start.
		Do(SwitchButton, StartButton);
		Assert.Equal("boards NewGameKakuninBoard", Shown("boards"));
		Do("tap UIController/Canvas/NewGameKakuninBoard OnCloseButton");
		Assert.Equal("ui title buttons=Start,Switch labels=English | slots 2:NEJIMAKI - - - - - | events 1 | boards", Shown("ui", "slots", "events", "boards"));

		// Confirming clears slots and events and writes event 1 OFF to PlayerPrefs. It keeps the
		// save flag and starts at 100 in the present.
		Do(StartButton, "tap UIController/Canvas/NewGameKakuninBoard OnCheckButton");
		Assert.Equal("screen 100 | era present | ui game | slots - - - - - - | events | boards", Shown("screen", "era", "ui", "slots", "events", "boards"));
		Assert.Equal(Const.EventInfo.OFF, PlayerPrefs.GetInt(Const.PlayerPrefsKey.EventInfo + 1));
		Assert.Equal(Const.SaveGame.DATA_ARI, PlayerPrefs.GetInt(Const.PlayerPrefsKey.SaveGameOn));
	}

	[Fact]
	public void StartOverClearsTheSavedProgressButKeepsLanguageAndVolumes()
	{
		// Japanese and a music volume of 0.25 are set before play. Both survive the clearing and a
		// restart, while Continue finds item 2 back to NO_ITEM.
		Do("send UIController DispLanguageBoard", "tap UIController/Canvas/LanguageBoard OnJapaneseButton",
			"send UIController DispSoundBoard", "tap UIController/Canvas/SoundBoard/MusicVolumeSlider OnValueChangeMusicSlider 0.25",
			"tap UIController/Canvas/SoundBoard OnCloseButton", StartButton);
		PlayIntoThePast();
		Start();
		Do(SwitchButton, StartButton, "tap UIController/Canvas/NewGameKakuninBoard OnCheckButton");

		Start();
		Assert.EndsWith("labels=Japanese", Shown("ui"));
		Assert.Equal(0.25f, ApplicationController.musicVolume);
		Do(ContinueButton);
		Assert.Equal("screen 100 | era present | slots - - - - - - | events", Shown("screen", "era", "slots", "events"));
		Assert.Equal(Const.ItemInfo.NO_ITEM, ApplicationController.itemInfo[2]);
	}

	[Fact]
	public void EventsAreSetAtOnceAndSurviveARestart()
	{
		// the brazier reads both events in the same tap that saves the second
		Do(StartButton);
		foreach (int item in new[] { Const.Item.MATCH, Const.Item.MOCHI })
			Do("send ItemController GetItem " + item, "tap UIController/ItemCanvas/ZoomItemBoard OnCloseButton", "tap ItemController OnItemButton1",
				"send PanelWall OnScreenButton 625", "tap PanelWall/PanelWallCanvas/Screen625 OnUseItemButton");
		// The second use at 625 leaves the game at 626 with events 39, 40 and 41 set. After the
		// restart, 41 is read back from PlayerPrefs.
		Assert.Equal("screen 626", Shown("screen"));

		Start();
		Assert.Equal(Const.EventInfo.ON, PlayerPrefs.GetInt(Const.PlayerPrefsKey.EventInfo + 41));
		Assert.True(ApplicationController.eventInfo[39] && ApplicationController.eventInfo[40] && ApplicationController.eventInfo[41]);
	}

	[Fact]
	public void ItemStatesSurviveARestartWithTheSelectionDropped()
	{
		// Items 2 and 4 are taken, and 4 is used at 601.
		Do(StartButton, "send ItemController GetItem 2", "send ItemController GetItem 4", "tap UIController/ItemCanvas/ZoomItemBoard OnCloseButton",
			"tap ItemController OnItemButton2", "send PanelWall OnScreenButton 601", "tap PanelWall/PanelWallCanvas/Screen601/UseKeyButton OnUseKeyButton",
			"tap ItemController OnItemButton1");

		Start();
		// After the restart, item 4 is DELETE_ITEM in PlayerPrefs. Continue restores item 2 as
		// GET_ITEM and hides both pickups in the room, while item 5's still shows.
		Assert.Equal(Const.ItemInfo.DELETE_ITEM, PlayerPrefs.GetInt(Const.PlayerPrefsKey.ItemInfo + 4));
		Do(ContinueButton);
		Assert.Equal(Const.ItemInfo.GET_ITEM, ApplicationController.itemInfo[2]);
		Assert.Equal(Const.ItemInfo.DELETE_ITEM, ApplicationController.itemInfo[4]);
		Transform items = Commands.Find("RoomController/genzai/items").transform;
		Assert.False(items.Find("get_item_2").gameObject.activeSelf);
		Assert.False(items.Find("get_item_4").gameObject.activeSelf);
		Assert.True(items.Find("get_item_5").gameObject.activeSelf);
	}

	[Fact]
	public void LeftoverProgressWithoutASaveIsClearedButASaveIsKept()
	{
		// progress keys in the file, but no saved game: the title and a new game start clean
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.EventInfo + 5, Const.EventInfo.ON);
		// Slot 1 holds KINE and the era is past, but no save flag is set, so the new game ignores
		// them and starts clean at 100.
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.Item1, Const.Item.KINE);
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.Jidai, Const.Jidai.KAKO);
		PlayerPrefs.Save();
		Start();
		Do(StartButton);
		Assert.Equal("screen 100 | era present | slots - - - - - - | events", Shown("screen", "era", "slots", "events"));

		// with a saved game, the same start keeps it
		PlayIntoThePast();
		// PlayIntoThePast writes a real save, so the same restart keeps it: Continue gives 600 in
		// the past with event 1.
		Start();
		Do(ContinueButton);
		Assert.Equal("screen 600 | era past", Shown("screen", "era"));
		Assert.True(ApplicationController.eventInfo[1]);
	}
}
