// Job 5 (moving between screens) and the move rules: left/right, back, event-back, back-to-previous, the move
// lock, the camera from Data/Room11CameraPos.
using System.Linq;
using UnityEngine;
using Xunit;

public class MoveTests : GameTest
{
	/// <summary>
	/// Command lines for Do: each taps a PanelWall handler by name, so the tests can move without
	/// finding the buttons.
	/// </summary>
	const string Left = "tap PanelWall OnLeftButton", Right = "tap PanelWall OnRightButton", Back = "tap PanelWall OnBackButton";

	// the move buttons shown
	static string Buttons() =>
		string.Join(",", new[] { "Left", "Right", "Back" }.Where(b => Commands.Find("UIController/GameUI/GameButtonGroup/MoveButtons/" + b + "Button").activeSelf));

	/// <summary>
	/// Read straight from the static ApplicationController field, so it gives the screen after the
	/// last command Do ran.
	/// </summary>
	static int Screen => ApplicationController.nowScreenNo;

	/// <summary>
	/// From the shop front at 100, Right gives 110. Two Rights from 120 come round to 100, and Left
	/// from 100 gives 140, so the shop screens form a ring.
	/// </summary>
	[Fact]
	public void MovingAroundTheShopFollowsTheLevel()
	{
		Do(NewGame);
		Assert.Equal("Left,Right", Buttons());

		Do(Right);
		Assert.Equal(110, Screen);
		Do(Right, "send PanelWall OnScreenButton 122");
		// Screen 122 shows Back only, and Back here lands on 120.
		Assert.Equal("Back", Buttons());
		Do(Back);
		Assert.Equal(120, Screen);
		// The wait 1 lets the camera finish the first move. Without it the second Right is dropped
		// by the move lock.
		Do(Right, "wait 1", Right);
		Assert.Equal(100, Screen);
		Do(Left);
		Assert.Equal(140, Screen);
	}

	/// <summary>
	/// From 142, Back lands on 140 until event 17 is saved. Once it is saved, the same Back lands
	/// on 226.
	/// </summary>
	[Fact]
	public void BackGoesOnToTheEventScreenOnceItsEventIsSaved()
	{
		Do(NewGame, "send PanelWall OnScreenButton 142", Back);
		Assert.Equal(140, Screen);

		// the cup: lifted, then the jigsaw parts under it are taken (event 17)
		Do("send PanelWall OnScreenButton 226", "tap PanelWall/PanelWallCanvas/Screen226 OnCupButton", "tap PanelWall/PanelWallCanvas/Screen226 OnCupButton");
		Assert.True(ApplicationController.eventInfo[17]);
		// The zoom board that opens on taking the parts is closed before moving on.
		Do("tap UIController/ItemCanvas/ZoomItemBoard OnCloseButton", "send PanelWall OnScreenButton 142", Back);
		Assert.Equal(226, Screen);
	}

	/// <summary>
	/// Screen 106 is opened from 110, and Back returns to 110 instead of to a screen set elsewhere.
	/// </summary>
	[Fact]
	public void BackReturnsToThePreviousScreenWhereTheLevelSaysSo()
	{
		Do(NewGame, Right, "send PanelWall OnScreenButton 106");
		Assert.Equal("Back", Buttons());

		Do(Back);
		Assert.Equal(110, Screen);
	}

	/// <summary>
	/// While the camera moves after Left, the ui line carries movelock. A Right tapped then is
	/// dropped, not queued, so the screen stays 140. The lock is off again by the end of that Do,
	/// and a later Right reaches 100.
	/// </summary>
	[Fact]
	public void MoveLockHoldsTheButtonsUntilTheCameraArrives()
	{
		Do(NewGame, Left);
		Assert.Equal("screen 140 | ui game movelock", Shown("screen", "ui"));

		Do(Right);
		Assert.Equal(140, Screen);
		Assert.False(ApplicationController.onMoveLock);

		Do(Right);
		Assert.Equal(100, Screen);
	}

	/// <summary>
	/// Both rows give the same position and rotation. Only the taller 1080x2340 screen widens the
	/// field of view, from 60 to 68.
	/// </summary>
	[Theory]
	[InlineData(1080, 1920, "camera -1.2,1.6,8.4 rot 0,330,0 fov 60")]
	[InlineData(1080, 2340, "camera -1.2,1.6,8.4 rot 0,330,0 fov 68")]
	public void CameraTakesTheScreensRowFromRoom11CameraPos(int width, int height, string camera)
	{
		// The size is set before Start so the restarted game reads it.
		UnityEngine.Screen.width = width;
		UnityEngine.Screen.height = height;
		Start();

		Do(NewGame, "send PanelWall OnScreenButton 211");

		Assert.Equal(camera, Shown("camera"));
	}
}
