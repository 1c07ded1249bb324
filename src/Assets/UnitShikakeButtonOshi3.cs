/*
 * Runs a three-button code lock. Each press moves a button out and back along a chosen axis. When
 * the move ends, the button's number is pushed into a six-slot history of the latest presses. The
 * OK button compares that history with m_Ango. A match unlocks and saves the event, and can move
 * to another screen; a mismatch, or any try before a required hint has been seen, plays the lock
 * sound and clears the history. A new press is only accepted once the previous move has finished.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class UnitShikakeButtonOshi3 : MonoBehaviour
{
	public		string		m_Button1Pass;										//ボタン1
	public		string		m_Button2Pass;										//ボタン2
	public		string		m_Button3Pass;										//ボタン3

	public		enum		Hoko {forward, back, right, left};					//ボタンの押し方向
	public		Hoko		OsuHoko;											//方向のデバッグ表示

	/// <summary>
	/// Compared slot by slot at indices 0 to 5, so it needs at least six entries; presses store 1
	/// to 3 and cleared slots hold 0.
	/// </summary>
	public		int[]		m_Ango = new int[6];								//いわゆるパズル番号
	public		float		m_MoveValue = 0.05f;								//動く距離

	public		int			m_EventNo;											//イベント番号
	public		bool		m_OnHint;											//ヒント取得が必要か
	public		int			m_HintNo;											//ヒントのイベント番号
	public		bool		m_OnMoveScreenAfterUnlock;							//解除後に移動するか？
	public		int			m_MoveScreenNo;										//この解除で移動する先の画面No


	private		Vector3		m_OsuHoko;											//ボタンの押し方向

	private		GameObject[]	m_ButtonObj = new GameObject[3];				//ボタンオブジェクト

	private		GameObject	m_GrpButtonObj;										//決定ボタンの親オブジェクト

	private		bool		m_OnButton;											//ボタン押せるか

	/// <summary>
	/// Holds the last six presses, oldest first.
	/// </summary>
	private		int [ ]		m_AngoTBL = new int[6];								//パズル番号に入力したやつ

	private void Awake()
	{
		m_GrpButtonObj = transform.gameObject.transform.Find("GrpButtonObj").gameObject;
		// The OK group stays hidden until MoveEnd shows it along with the lock image.
		m_GrpButtonObj.SetActive(false);

		//ボタンオブジェクトの問い合わせ
		GameObject rc = GameObject.FindWithTag("RoomController");

		// The paths are looked up under the object tagged RoomController, so they must match its
		// hierarchy.
		m_ButtonObj[0] = rc.transform.Find(m_Button1Pass).gameObject;
		m_ButtonObj[1] = rc.transform.Find(m_Button2Pass).gameObject;
		m_ButtonObj[2] = rc.transform.Find(m_Button3Pass).gameObject; 

		ClearAngo();
	}

	private		void ClearAngo()
	{
		for (int i = 0; i < m_AngoTBL.Length; i++)
		{
			m_AngoTBL[i] = 0;
		}
	}

	private		void MoveEnd()
	{
		//施錠オブジェクトの表示
		GameObject.FindWithTag("UIController").SendMessage("DispLockImage", true);

		//OKボタン表示
		m_GrpButtonObj.SetActive(true);
	}

	//OKボタン押す
	public		void OnOKButton()
	{
		//ヒント出る前
		if (m_OnHint && !ApplicationController.eventInfo[m_HintNo])
		{
			//ヒントが出ていない場合は最初からやり直し
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLockKeySound");
			// Even a correct sequence is rejected and cleared while the hint event has not been
			// recorded.
			ClearAngo();
			return;
		}

		if (m_AngoTBL[0] == m_Ango[0]
		 && m_AngoTBL[1] == m_Ango[1]
		 && m_AngoTBL[2] == m_Ango[2]
		 && m_AngoTBL[3] == m_Ango[3]
		 && m_AngoTBL[4] == m_Ango[4]
		 && m_AngoTBL[5] == m_Ango[5])
		{
			//パズルが正しい時
			//施錠解除を実施
			GameObject.FindWithTag("UIController").SendMessage("UnlockLockImage");
			m_GrpButtonObj.SetActive(false);

			//情報保存
			ApplicationController.SaveEventInfoProc(m_EventNo);

			//画面を移動させる場合
			if (m_OnMoveScreenAfterUnlock)
			{
				//移動ボタン非表示
				GameObject.FindWithTag("PanelWall").SendMessage("UnDispMoveButton");

				//解除後1秒後に移動
				StartCoroutine(MoveScreen());
			}
		}
		else
		{
			//パズルが間違っているとき
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLockKeySound");
			ClearAngo();
		}
	}

	//解除後間を開けて画面移動
	private		IEnumerator MoveScreen()
	{
		yield return new WaitForSeconds(1.0f);

		//解除後指定の画面へ移動
		GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", m_MoveScreenNo);
	}

	//ボタン1
	public		void OnButton1()
	{
		ButtonProc(0);
	}
	//押した時の共通処理
	private		void ButtonProc(int _buttonNo)
	{
		//一度押したらもう押せない
		if (m_OnButton)
		{
			return;
		}

		m_OnButton = true;

		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayButtonTapSound");

		// The start position is saved so the second tween returns the button exactly to it.
		Vector3 pos = m_ButtonObj[_buttonNo].transform.localPosition;
		Vector3 moveValue = SetMoveValue(_buttonNo);

		Vector3 tagetPos = m_ButtonObj[_buttonNo].transform.localPosition + moveValue;

		var seq = DOTween.Sequence();
		seq.Append(m_ButtonObj[_buttonNo].transform.DOLocalMove(tagetPos, 0.05f));
		// SetAngo runs only after the return move, so a press counts about 0.1 s after the tap.
		seq.Append(m_ButtonObj[_buttonNo].transform.DOLocalMove(pos, 0.05f).OnComplete(() => {
			//指定したボタンの位置の数値確認
			SetAngo(_buttonNo);

			//ボタン押せるフラグをONに
			m_OnButton = false;
		}));
	}

	private Vector3 SetMoveValue(int _buttonNo)
    {
		switch (OsuHoko)
		{
			case Hoko.forward:
				// Moves along the button's own axis; for example, back with m_MoveValue 0.05 gives
				// −0.05 along forward. Left is the default case.
				return m_ButtonObj[_buttonNo].transform.forward * m_MoveValue;
			case Hoko.back:
				return m_ButtonObj[_buttonNo].transform.forward * -m_MoveValue;
			case Hoko.right:
				return m_ButtonObj[_buttonNo].transform.right * m_MoveValue;
			default:
				return m_ButtonObj[_buttonNo].transform.right * -m_MoveValue;
		}
	}

	private		void SetAngo(int _buttonNo)
	{
		// Shifts the history left and appends the new press: [0,0,0,1,2,3] followed by button 3
		// gives [0,0,1,2,3,3].
		for (int i = 0; i < m_AngoTBL.Length - 1; i++)
		{
			m_AngoTBL[i] = m_AngoTBL[i + 1];
		}

		// Stores the press as 1 to 3, so an all-zero code only matches a cleared history.
		m_AngoTBL[m_AngoTBL.Length - 1] = _buttonNo + 1;
	}

	//ボタン2
	public		void OnButton2()
	{
		ButtonProc(1);
	}

	//ボタン3
	public		void OnButton3()
	{
		ButtonProc(2);
	}
}
