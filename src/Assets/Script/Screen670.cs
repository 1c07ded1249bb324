/*
 * Handles the use-item tap: only when the dorayaki is selected does it save event 49 and tell the
 * RoomController to place it.
 */
using UnityEngine;

public class Screen670 : MonoBehaviour
{
	/// <summary>
	/// どら焼き使用を選択しているかどうか
	/// </summary>
	public void OnUseItemButton()
	{
		if(ApplicationController.itemInfo[Const.Item.DORAYAKI] != Const.ItemInfo.SELECT_ITEM)
		{
			// どら焼き使用中でなければ処理しない
			return;
		}

		ApplicationController.SaveEventInfoProc(49);
		GameObject.FindWithTag("RoomController").SendMessage("SetDorayaki");
	}
}
