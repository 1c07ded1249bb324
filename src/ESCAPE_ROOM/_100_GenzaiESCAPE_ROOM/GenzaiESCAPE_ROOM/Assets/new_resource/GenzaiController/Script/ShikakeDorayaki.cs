/*
 * Runs a four-dial lock. Each of four buttons steps a shared digit in
 * ApplicationController.shikakeTakasa4Pass through 0 to 4 and shows the scene object that matches
 * that digit for its dial. Awake finds the sixteen objects under the wall tagged m_Tag and hides
 * the button group until MoveEnd shows it along with the lock image. OnOKButton compares the four
 * digits with m_Ango. On a match it records m_EventNo, removes the DORAYAKI item and can move to
 * another screen after a delay.
 */
using UnityEngine;
using System.Collections;

public class ShikakeDorayaki : MonoBehaviour {
	public string m_Tag;
	public bool m_OnHint;
	public int m_HintNo;
	public bool m_OnMoveScreenAfterUnlock;
	public int m_MoveScreenNo;
	private GameObject m_GrpButtonObj;
	public string m_ObjKyotsuPass;
	public string[] m_Obj1Pass = new string[4];
	public string[] m_Obj2Pass = new string[4];
	public string[] m_Obj3Pass = new string[4];
	public string[] m_Obj4Pass = new string[4];
	public int[] m_Ango = new int[4];
	public int m_EventNo;

	GameObject[] m_Obj1 = new GameObject[4];
	GameObject[] m_Obj2 = new GameObject[4];
	GameObject[] m_Obj3 = new GameObject[4];
	GameObject[] m_Obj4 = new GameObject[4];

	void Awake () {
		m_GrpButtonObj = transform.Find ("GrpButtonObj").gameObject;
		m_GrpButtonObj.SetActive (false);

		//タグから物を見つける
		GameObject wall = GameObject.FindWithTag (m_Tag);

		for (int i = 0; i < m_Obj1Pass.Length; i++) {
			//相対パス
			m_Obj1 [i] = wall.transform.Find (m_ObjKyotsuPass + m_Obj1Pass [i]).gameObject;
			m_Obj2 [i] = wall.transform.Find (m_ObjKyotsuPass + m_Obj2Pass [i]).gameObject;
			m_Obj3 [i] = wall.transform.Find (m_ObjKyotsuPass + m_Obj3Pass [i]).gameObject;
			m_Obj4 [i] = wall.transform.Find (m_ObjKyotsuPass + m_Obj4Pass [i]).gameObject;
		}
	}

	void MoveEnd(){
		GameObject.FindWithTag ("UIController").SendMessage ("DispLockImage", true);
		m_GrpButtonObj.SetActive (true);
	}

	public void OnOKButton () {
		// When a hint is required, every code is refused until event m_HintNo has been recorded.
		if (m_OnHint && ApplicationController.eventInfo [m_HintNo] == false) {
			GameObject.FindWithTag ("AudioMixerController").SendMessage ("PlayLockKeySound");
			return;
		}

		if (ApplicationController.shikakeTakasa4Pass[0] == m_Ango[0] &&
			ApplicationController.shikakeTakasa4Pass[1] == m_Ango[1] &&
			ApplicationController.shikakeTakasa4Pass[2] == m_Ango[2] &&
			ApplicationController.shikakeTakasa4Pass[3] == m_Ango[3]) {
			GameObject.FindWithTag ("UIController").SendMessage ("UnlockLockImage");
			m_GrpButtonObj.SetActive (false);

			ApplicationController.SaveEventInfoProc (m_EventNo);

			GameObject.FindWithTag ("ItemController").SendMessage ("DeleteItem", (int)Const.Item.DORAYAKI);

			if (m_OnMoveScreenAfterUnlock) {
				GameObject.FindWithTag ("PanelWall").SendMessage ("UnDispMoveButton");

				StartCoroutine (MoveScreen ());

			}

		} else {
			GameObject.FindWithTag ("AudioMixerController").SendMessage ("PlayLockKeySound");
		}

	}


	IEnumerator MoveScreen(){
		yield return new WaitForSeconds (1.0f);
		GameObject.FindWithTag ("PanelWall").SendMessage ("OnScreenButton", m_MoveScreenNo);

	}
		

	public void OnButton1()
	{
		ButtonProc (0, m_Obj1);
	}

	void ButtonProc(int _buttonNo, GameObject[] _obj){
		// Dials only turn while the DORAYAKI item is the selected item; otherwise the tap makes no
		// sound and changes nothing.
		if (ApplicationController.itemInfo [(int)Const.Item.DORAYAKI] != (int)Const.ItemInfo.SELECT_ITEM) {
			return;
		}

		GameObject.FindWithTag ("AudioMixerController").SendMessage ("PlayButtonTapSound");
		ApplicationController.shikakeTakasa4Pass [_buttonNo] = CountUpPassNo (ApplicationController.shikakeTakasa4Pass [_buttonNo]);
		SetObj (_buttonNo, _obj);
	}

	int CountUpPassNo(int _passNo){
		_passNo++;
		// Wraps after 4, so a dial cycles 0,1,2,3,4,0. For example, 4 becomes 0 and 2 becomes 3.
		if (_passNo > 4) {
			_passNo = 0;
		}
		return _passNo;
	}

	void SetObj(int _buttonNo, GameObject[] _obj){
		for (int i = 0; i < _obj.Length; i++) {
			_obj [i].SetActive (false);
		}

		// Zero means blank, so all four objects stay hidden. A value of 3 shows _obj[2].
		if (ApplicationController.shikakeTakasa4Pass [_buttonNo] == 0) {
			return;
		}

		int objNo = ApplicationController.shikakeTakasa4Pass [_buttonNo] - 1;
		_obj [objNo].SetActive (true);
	}

	public void OnButton2()
	{
		ButtonProc (1, m_Obj2);
	}

	public void OnButton3()
	{
		ButtonProc (2, m_Obj3);
	}

	public void OnButton4()
	{
		ButtonProc (3, m_Obj4);
	}

}
