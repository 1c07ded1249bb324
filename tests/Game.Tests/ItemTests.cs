// Jobs 6-8 (pick up, select/zoom/combine, use on a screen) and the item slot rules.
using System.Linq;
using UnityEngine;
using Xunit;

public class ItemTests : GameTest
{
	const string CloseZoom = "tap UIController/ItemCanvas/ZoomItemBoard OnCloseButton";
	const string ZoomItemButton = "tap UIController/ItemCanvas/ZoomItemBoard OnItemButton";

	/// <summary>
	/// Every test begins in a new game: the title's Start button is tapped once the base
	/// constructor has built the scene.
	/// </summary>
	public ItemTests()
	{
		Do("tap UIController/TitleUI/TitleButtonObj/StartButton OnStartButton");
	}

	/// <summary>
	/// Get hands the item to ItemController directly, wherever it lies in the room; Slot taps a
	/// slot button numbered from 1, the leftmost entry of the slots line.
	/// </summary>
	static string Get(int item) => "send ItemController GetItem " + item;
	static string Slot(int n) => "tap ItemController OnItemButton" + n;

	[Fact]
	public void PickingUpTheMatchFillsASlotAndShowsItZoomed()
	{
		string printed = Do("send PanelWall OnScreenButton 294", "tap PanelWall/PanelWallCanvas/Screen294 OnGetItemButton");

		Assert.Contains("Sound ItemController", printed);
		// The slots line has six entries, item number and name or - for an empty slot; the pick-up
		// also records event 38 and opens the zoom board.
		Assert.Equal("slots 10:MATCH(zoomed) - - - - - | events 38 | boards ZoomItemBoard", Shown("slots", "events", "boards"));
		Assert.False(Commands.Find("RoomController/genzai/items/get_item_10").activeSelf);
		Assert.False(Commands.Find("UIController/GameUI/GameButtonGroup").activeSelf);
		Assert.Equal(Const.Item.MATCH, PlayerPrefs.GetInt(Const.PlayerPrefsKey.Item1));

		Do(CloseZoom);
		Assert.Equal("slots 10:MATCH - - - - - | boards", Shown("slots", "boards"));
		Assert.True(Commands.Find("UIController/GameUI/GameButtonGroup").activeSelf);
	}

	[Fact]
	public void TheTwoKeyPartsCombineIntoTheLastKey()
	{
		Do(Get(Const.Item.LAST_KEY_PARTS1), Get(Const.Item.LAST_KEY_PARTS2), CloseZoom);

		// The first tap on slot 1 selects it, the second zooms it, and a tap on slot 2 then
		// selects the other part while the first stays zoomed.
		Do(Slot(1), Slot(1), Slot(2));
		Assert.Equal("slots 6:LAST_KEY_PARTS1(zoomed) 7:LAST_KEY_PARTS2(selected) - - - - | boards ZoomItemBoard", Shown("slots", "boards"));

		// The zoom board's item button joins the zoomed and the selected part: LAST_KEY (0) takes
		// slot 1, slot 2 empties, both parts are marked deleted and event 44 is set.
		Do(ZoomItemButton);
		Assert.Equal("slots 0:LAST_KEY(zoomed) - - - - - | events 44 | boards ZoomItemBoard", Shown("slots", "events", "boards"));
		Assert.Equal(Const.ItemInfo.DELETE_ITEM, ApplicationController.itemInfo[Const.Item.LAST_KEY_PARTS1]);
		Assert.Equal(Const.ItemInfo.DELETE_ITEM, ApplicationController.itemInfo[Const.Item.LAST_KEY_PARTS2]);
	}

	[Fact]
	public void TheSelectedKeyOpensThePastShopDoorAndIsUsedUp()
	{
		Do(Get(Const.Item.JIGSAW_KEY1), CloseZoom, "send PanelWall OnScreenButton 601");

		// Nothing is selected yet, so the lock sound plays and the key stays in its slot.
		Assert.Contains("Sound LockKeySound", Do("tap PanelWall/PanelWallCanvas/Screen601/UseKeyButton OnUseKeyButton"));
		Assert.Equal("screen 601 | slots 4:JIGSAW_KEY1 - - - - - | events", Shown("screen", "slots", "events"));

		Do(Slot(1));
		// With the key selected the door opens: the screen changes to 500, the slot empties and
		// event 16 is set.
		Assert.Contains("Sound UnlockKeySound", Do("tap PanelWall/PanelWallCanvas/Screen601/UseKeyButton OnUseKeyButton"));
		Assert.Equal("screen 500 | slots - - - - - - | events 16", Shown("screen", "slots", "events"));
	}

	[Fact]
	public void SlotsFillInOrderAndASeventhItemFindsNoSlot()
	{
		// Items 0 to 5 fill the six slots in order, so the last slot's key holds item 5,
		// JIGSAW_KEY2.
		for (int item = 0; item < 6; item++) Do(Get(item));
		Assert.Equal(Const.Item.JIGSAW_KEY2, PlayerPrefs.GetInt(Const.PlayerPrefsKey.Item6));

		// A seventh item prints the overflow error and leaves all six slots as they were.
		string printed = Do(Get(Const.Item.LAST_KEY_PARTS1));

		Assert.Contains("*** ERROR -> ITEM OVER ***", printed);
		Assert.Equal("slots 0:LAST_KEY 1:ICECREAM_DISH 2:NEJIMAKI 3:JIGSAW_PARTS 4:JIGSAW_KEY1 5:JIGSAW_KEY2", Shown("slots"));
	}

	[Fact]
	public void AUsedItemFreesItsSlotForTheNextOne()
	{
		// NEJIMAKI, JIGSAW_KEY1 and KINE fill slots 1 to 3; the key, selected in slot 2, is used
		// on screen 601, which empties that slot and its child object.
		Do(Get(Const.Item.NEJIMAKI), Get(Const.Item.JIGSAW_KEY1), Get(Const.Item.KINE), CloseZoom, Slot(2),
			"send PanelWall OnScreenButton 601", "tap PanelWall/PanelWallCanvas/Screen601/UseKeyButton OnUseKeyButton");
		Assert.Equal("slots 2:NEJIMAKI - 8:KINE - - -", Shown("slots"));
		Assert.Equal(0, Commands.Find("ItemController/ItemCamera/GrpItemSlot/GrpItemSlots/itemSlot2").transform.childCount);

		// The new item takes the first empty slot, slot 2, not the one after KINE, and Item2 is
		// saved with it.
		Do(Get(Const.Item.MATCH));
		Assert.Equal("slots 2:NEJIMAKI 10:MATCH(zoomed) 8:KINE - - -", Shown("slots"));
		Assert.Equal(Const.Item.MATCH, PlayerPrefs.GetInt(Const.PlayerPrefsKey.Item2));
	}

	[Fact]
	public void TheMochiSetOnThePlateBecomesADorayakiInItsSlot()
	{
		Do(Get(Const.Item.NEJIMAKI), Get(Const.Item.MOCHI), CloseZoom, "send PanelWall OnScreenButton 641");
		GameObject plate = Commands.Find("RoomController/kako/mise/set_item_mochi_plate");

		Do("tap PanelWall/PanelWallCanvas/Screen641/SetItemButton OnSetItemButton");
		Assert.Equal("slots 2:NEJIMAKI 9:MOCHI - - - - | events", Shown("slots", "events"));

		// With MOCHI selected the plate takes it: DORAYAKI appears in the same slot, event 36 is
		// set and the plate object is shown.
		Do(Slot(2), "tap PanelWall/PanelWallCanvas/Screen641/SetItemButton OnSetItemButton");
		Assert.Equal("slots 2:NEJIMAKI 11:DORAYAKI - - - - | events 36", Shown("slots", "events"));
		Assert.Equal(Const.ItemInfo.DELETE_ITEM, ApplicationController.itemInfo[Const.Item.MOCHI]);
		Assert.True(plate.activeSelf);
	}

	[Fact]
	public void ATapSelectsASecondTapZoomsAndCloseGivesItBack()
	{
		Do(Get(Const.Item.NEJIMAKI), Get(Const.Item.MATCH), CloseZoom);
		Transform zoomSlot = Commands.Find("ItemController/ItemCamera/ZoomItemSlot").transform;

		// Slot 1 selects NEJIMAKI, then slot 2 moves the selection to MATCH.
		Do(Slot(1), Slot(2));
		Assert.Equal("slots 2:NEJIMAKI 10:MATCH(selected) - - - - | boards", Shown("slots", "boards"));

		Do(Slot(2));
		Assert.Equal("slots 2:NEJIMAKI 10:MATCH(zoomed) - - - - | boards ZoomItemBoard", Shown("slots", "boards"));
		Assert.Equal(1, zoomSlot.childCount);

		Do(CloseZoom);
		Assert.Equal("slots 2:NEJIMAKI 10:MATCH - - - - | boards", Shown("slots", "boards"));
		Assert.Equal(0, zoomSlot.childCount);

		// no slot answers while the camera moves
		Do("tap PanelWall OnLeftButton", Slot(1));
		Assert.Equal("slots 2:NEJIMAKI 10:MATCH - - - -", Shown("slots"));
	}

	[Fact]
	public void OnlyTheOtherKeyPartCombinesWithTheZoomedOne()
	{
		Do(Get(Const.Item.NEJIMAKI), Get(Const.Item.LAST_KEY_PARTS1), Get(Const.Item.LAST_KEY_PARTS2), CloseZoom);

		// Slot 3 twice zooms LAST_KEY_PARTS2 and slot 1 selects NEJIMAKI; the item button then
		// joins nothing and sets no event.
		Do(Slot(3), Slot(3), Slot(1), ZoomItemButton);
		Assert.Equal("slots 2:NEJIMAKI(selected) 6:LAST_KEY_PARTS1 7:LAST_KEY_PARTS2(zoomed) - - - | events", Shown("slots", "events"));

		// With LAST_KEY_PARTS1 selected the join goes ahead: LAST_KEY lands in slot 2 and slot 3
		// empties.
		Do(Slot(2), ZoomItemButton);
		Assert.Equal("slots 2:NEJIMAKI 0:LAST_KEY(zoomed) - - - - | events 44", Shown("slots", "events"));
	}
}
