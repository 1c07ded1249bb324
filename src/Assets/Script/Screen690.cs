/*
 * On arrival, tells the RoomController to show the open-shelf state, and hides that state again
 * when this screen object is destroyed.
 */
using UnityEngine;

public class Screen690 : ScreenController
{
	protected override void MoveEndProc()
	{
		base.MoveEndProc();

		GameObject.FindWithTag("RoomController").SendMessage("DispShikakeTanaHirakiKako");
	}

	/// <summary>
	/// オブジェクト消去
	/// </summary>
	private void OnDestroy()
	{
		GameObject.FindWithTag("RoomController").SendMessage("UnDispShikakeTanaHirakiKako");
	}
}
