/*
 * Runs a lock of four jigsaw keys that must be turned in a set order. Each press of a key not yet
 * turned appends its number (1 to 4) to the shared ApplicationController.shikakeJigsawPass, drops
 * the oldest entry and rotates that key by -90 degrees. Awake sets the key rotations from that
 * shared array, so the keys match the stored presses when the object starts. OnOKButton checks
 * four recorded events and then the press order against m_Ango. A wrong answer clears the array
 * and turns every key back. A right one records m_EventNo and moves to screen m_MoveScreenNo after
 * one second.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class ShikakeJigsaw : MonoBehaviour {
	public int m_MoveScreenNo;
	private GameObject m_GrpButtonObj;
	public int[] m_Ango = new int[4];
	public int m_EventNo;
	GameObject[] m_ButtonObj = new GameObject[4];

	void Awake () {
		m_GrpButtonObj = transform.Find ("GrpButtonObj").gameObject;
		m_GrpButtonObj.SetActive (false);

		//タグから物を見つける
		GameObject roomController = GameObject.FindWithTag ("RoomController");
		// Array index i stands for key number i + 1 in all the code below, whatever the object
		// names in these paths.
		m_ButtonObj [0] = roomController.transform.Find ("genzai/mise/picture_jigsawpuzzle/heya_keyJigsaw3").gameObject;
		m_ButtonObj [1] = roomController.transform.Find ("genzai/mise/picture_jigsawpuzzle/set_item_keyJigsaw2").gameObject;
		m_ButtonObj [2] = roomController.transform.Find ("genzai/mise/picture_jigsawpuzzle/set_item_keyJigsaw1").gameObject;
		m_ButtonObj [3] = roomController.transform.Find ("genzai/mise/picture_jigsawpuzzle/heya_keyJigsaw4").gameObject;

		SetKeyRotate ();
	}

	void SetKeyRotate(){
		for (int i = 0; i < m_ButtonObj.Length; i++) {
			m_ButtonObj [i].transform.localRotation = Quaternion.identity;

			// A key is shown turned when its number appears anywhere in the stored sequence. Zero
			// entries match no key.
			for (int j = 0; j < ApplicationController.shikakeJigsawPass.Length; j++) {
				int keyNo = i + 1;

				if (ApplicationController.shikakeJigsawPass [j] == keyNo) {
					m_ButtonObj [i].transform.localRotation = Quaternion.Euler (new Vector3 (0.0f, 0.0f, -90.0f));
				}
			}
		}
	}

	void ClearAngo(){
		for (int i = 0; i < ApplicationController.shikakeJigsawPass.Length; i++) {
			ApplicationController.shikakeJigsawPass [i] = 0;
		}
	}

	void MoveEnd(){
		GameObject.FindWithTag ("UIController").SendMessage ("DispLockImage", true);
		m_GrpButtonObj.SetActive (true);
	}

	//ヒントある
	//ヒント1～4を全部クリアしてるか確認して、１つでもクリアしてなければ、錠前が開かない
	public void OnOKButton () {
		if (ApplicationController.eventInfo [27] == false
			|| ApplicationController.eventInfo [50] == false
			|| ApplicationController.eventInfo [51] == false
			|| ApplicationController.eventInfo [52] == false) {
			GameObject.FindWithTag ("AudioMixerController").SendMessage ("PlayLockKeySound");
			// The stored sequence is cleared and the keys are turned back together, so the saved
			// state and the scene agree before the next attempt.
			ClearAngo ();
			LockKey ();
			return;
		}


		if (ApplicationController.shikakeJigsawPass[0] == m_Ango[0] &&
			ApplicationController.shikakeJigsawPass[1] == m_Ango[1] &&
			ApplicationController.shikakeJigsawPass[2] == m_Ango[2] &&
			ApplicationController.shikakeJigsawPass[3] == m_Ango[3]) {
			GameObject.FindWithTag ("UIController").SendMessage ("UnlockLockImage");
			m_GrpButtonObj.SetActive (false);

			ApplicationController.SaveEventInfoProc (m_EventNo);


			GameObject.FindWithTag ("PanelWall").SendMessage ("UnDispMoveButton");

			StartCoroutine (MoveScreen ());


		} else {
			GameObject.FindWithTag ("AudioMixerController").SendMessage ("PlayLockKeySound");
			ClearAngo ();
			LockKey ();
		}

	}


	void LockKey () {
		var seq = DOTween.Sequence();
		seq.Append (m_ButtonObj[0].transform.DORotate (new Vector3 (0.0f, 0.0f, 0.0f), 0.3f));
		seq.Join (m_ButtonObj[1].transform.DORotate (new Vector3 (0.0f, 0.0f, 0.0f), 0.3f));
		seq.Join (m_ButtonObj[2].transform.DORotate (new Vector3 (0.0f, 0.0f, 0.0f), 0.3f));
		seq.Join (m_ButtonObj[3].transform.DORotate (new Vector3 (0.0f, 0.0f, 0.0f), 0.3f));
	}

	IEnumerator MoveScreen(){
		yield return new WaitForSeconds (1.0f);
		GameObject.FindWithTag ("PanelWall").SendMessage ("OnScreenButton", m_MoveScreenNo);

	}


	public void OnButton1()
	{
		ButtonProc (0);
	}

	void ButtonProc(int _buttonNo){
		// A key already in the sequence cannot be pressed again, so four presses hold four
		// different keys.
		if (CheckTurnButton (_buttonNo)) {
			return;
		}
			
		SetAngo (_buttonNo);
		GameObject.FindWithTag ("AudioMixerController").SendMessage ("PlayUnlockKeySound");
		m_ButtonObj [_buttonNo].transform.DORotate (new Vector3 (0.0f, 0.0f, -90.0f), 0.5f);
	}

	bool CheckTurnButton(int _buttonNo){
		bool flag = false;
		for (int i = 0; i < ApplicationController.shikakeJigsawPass.Length; i++) {
			if (ApplicationController.shikakeJigsawPass [i] == _buttonNo + 1) {
				flag = true;
				break;
			}
		}
		return flag;
	}

	void SetAngo(int _buttonNo){
		//配列の0番目を捨てて残り3つを前に詰める
		for (int i = 0; i < ApplicationController.shikakeJigsawPass.Length - 1; i++) {
			// Shifts left and appends. Starting from 0,0,0,0, pressing key 2 and then key 4 gives
			// 0,0,2,4. Two more presses, of keys 1 and 3, give 2,4,1,3, which is what OnOKButton
			// compares with m_Ango.
			ApplicationController.shikakeJigsawPass [i] = ApplicationController.shikakeJigsawPass [i + 1];
		}
		//最後に新しい値を入れる
		ApplicationController.shikakeJigsawPass [ApplicationController.shikakeJigsawPass.Length - 1] = _buttonNo + 1;

	}
	public void OnButton2()
	{
		ButtonProc (1);
	}

	public void OnButton3()
	{
		ButtonProc (2);
	}

	public void OnButton4()
	{
		ButtonProc (3);
	}
}
