// The order mini-games: an animal walks up and shows its order (ice cream on Screen271, dango on Screen666); the player
// builds it with the buttons and takes it out; a right order counts, a wrong one does not; five give the prize.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class OrderGameTests : GameTest
{
	const string IceCream = "PanelWall/PanelWallCanvas/Screen271";
	const string Dango = "PanelWall/PanelWallCanvas/Screen666";
	// the pictures of the order, by the button that adds that kind (OnIceCreamButton1..5, OnDangoButton1..3)
	static readonly string[] Flavours = { "strawberry", "choco", "vanilla", "matcha", "grape" };
	static readonly string[] Dangos = { "white", "green", "pink" };

	// the order the animal shows
	static string[] Order()
	{
		string line = Commands.Show().Split('\n').FirstOrDefault(l => l.StartsWith("order "));
		return line == null ? new string[0] : line.Substring(6).Trim().Split(' ');
	}

	// builds the order and takes it out; runs until the next animal has shown its order
	string Serve(string screen, string[] order)
	{
		bool ice = screen == IceCream;
		var lines = new List<string> { "tap " + screen + (ice ? " OnCornButton" : " OnKushiButton") };
		foreach (string kind in order)
			lines.Add("tap " + screen + (ice ? " OnIceCreamButton" + (Array.IndexOf(Flavours, kind) + 1) : " OnDangoButton" + (Array.IndexOf(Dangos, kind) + 1)));
		lines.AddRange(new[] { "wait 1", "tap " + screen + " OnTakeOutButton", "wait 9" });
		return Do(lines.ToArray());
	}

	// a new game holding the ice-cream dish, selected, at the ice-cream stand
	void AtTheIceCreamStand()
	{
		Do(NewGame, "send ItemController GetItem 1", "tap UIController/ItemCanvas/ZoomItemBoard OnCloseButton",
			"tap ItemController OnItemButton1", "send PanelWall OnScreenButton 270", "wait 3");
	}

	[Fact]
	public void FiveRightIceCreamOrdersGiveTheWindUpKey()
	{
		AtTheIceCreamStand();
		var sizes = new List<int>();
		for (int i = 0; i < 5; i++) {
			string[] order = Order();
			sizes.Add(order.Length);
			Assert.Contains("Sound SeikaiSound", Serve(IceCream, order));
			Assert.Equal(i + 1, ApplicationController.icecreamCount);
		}
		Assert.Equal(new[] { 1, 2, 3, 3, 3 }, sizes);
		Assert.Equal(5, PlayerPrefs.GetInt("IceCreamCount"));
		Assert.True(ApplicationController.eventInfo[9] && ApplicationController.eventInfo[10]);
		Assert.Equal(Const.ItemInfo.DELETE_ITEM, ApplicationController.itemInfo[Const.Item.ICECREAM_DISH]);
		Assert.Contains("slots 2:NEJIMAKI", Commands.Show());
		Assert.Empty(Order());
	}

	[Fact]
	public void FiveRightDangoOrdersGiveThePestle()
	{
		Do(NewGame, "send PanelWall OnScreenButton 666", "wait 2.5");
		for (int i = 0; i < 5; i++) {
			string[] order = Order();
			Assert.Equal(3, order.Length);
			Assert.Contains("Sound SeikaiSound", Serve(Dango, order));
			Assert.Equal(i + 1, ApplicationController.dangoCount);
		}
		Assert.Equal(5, PlayerPrefs.GetInt("DangoCount"));
		Assert.True(ApplicationController.eventInfo[32] && ApplicationController.eventInfo[33]);
		Assert.Contains("slots 8:KINE", Commands.Show());
		Assert.False(ApplicationController.onMoveLock);
	}

	[Fact]
	public void AWrongIceCreamCountsNothingAndTheNextAnimalOrders()
	{
		AtTheIceCreamStand();
		string[] order = Order();
		string wrong = Flavours.First(f => f != order[0]);
		string said = Serve(IceCream, new[] { wrong });
		Assert.Contains("Sound HuseikaiSound", said);
		Assert.DoesNotContain("Sound SeikaiSound", said);
		Assert.Equal(0, ApplicationController.icecreamCount);
		Assert.Equal(0, PlayerPrefs.GetInt("IceCreamCount"));
		Assert.Single(Order());
		Assert.False(ApplicationController.onMoveLock);

		Serve(IceCream, Order());
		Assert.Equal(1, ApplicationController.icecreamCount);
	}

	[Fact]
	public void DangoInAnotherOrderIsWrongAndASavedCountGoesOnToFive()
	{
		PlayerPrefs.SetInt("SaveGameOn", 1);
		PlayerPrefs.SetInt("DangoCount", 4);
		PlayerPrefs.Save();
		Start();
		Do("send UIController StartLoadGame", "send PanelWall OnScreenButton 666", "wait 2.5");
		string[] order = Order();
		// the same kinds turned round (another kind if all three are the same)
		string[] wrong = order.Distinct().Count() > 1 ? new[] { order[1], order[2], order[0] } : new[] { Dangos.First(d => d != order[0]), order[1], order[2] };
		Assert.Contains("Sound HuseikaiSound", Serve(Dango, wrong));
		Assert.Equal(4, ApplicationController.dangoCount);
		Assert.False(ApplicationController.eventInfo[32]);

		Assert.Contains("Sound SeikaiSound", Serve(Dango, Order()));
		Assert.Equal(5, PlayerPrefs.GetInt("DangoCount"));
		Assert.True(ApplicationController.eventInfo[32] && ApplicationController.eventInfo[33]);
		Assert.Contains("8:KINE", Commands.Show());
	}

	[Fact]
	public void ScoopsNeedTheSelectedDishStopAtTheOrderSizeAndRecycleEmptiesTheCone()
	{
		// the dish held but not selected: the stand opens, the buttons add nothing
		Do(NewGame, "send ItemController GetItem 1", "tap UIController/ItemCanvas/ZoomItemBoard OnCloseButton",
			"send PanelWall OnScreenButton 270", "wait 3");
		string[] order = Order();
		int right = Array.IndexOf(Flavours, order[0]) + 1, other = right % 5 + 1;
		GameObject takeout = Commands.Find(IceCream + "/TakeoutButton");
		Do("tap " + IceCream + " OnCornButton", "tap " + IceCream + " OnIceCreamButton" + right, "wait 1");
		Assert.False(takeout.activeSelf);

		// selected: one scoop for a first order, a second is refused; recycle empties the cone
		Do("tap ItemController OnItemButton1", "tap " + IceCream + " OnIceCreamButton" + other, "wait 1");
		Assert.True(takeout.activeSelf);
		Do("tap " + IceCream + " OnRecycleButton");
		Assert.False(takeout.activeSelf);
		string said = Do("tap " + IceCream + " OnCornButton", "tap " + IceCream + " OnIceCreamButton" + right,
			"tap " + IceCream + " OnIceCreamButton" + other, "wait 1", "tap " + IceCream + " OnTakeOutButton", "wait 9");
		Assert.Contains("m_IceCreamStatus = " + right + " 0 0", said);
		Assert.Equal(1, ApplicationController.icecreamCount);
	}
}
