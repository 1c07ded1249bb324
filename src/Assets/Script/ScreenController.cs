/*
 * Base behaviour for a game screen. On Start it hides the movement buttons, records an optional
 * event, passes the left, right and back targets to the PanelWall, and looks up the camera pose
 * for the current screen. The camera then either tweens to that pose with movement locked or snaps
 * there, and MoveEndKyotsuProc runs once the camera is in place. That method calls the MoveEndProc
 * hook for subclasses and applies any configured screen change or message. It then unlocks
 * movement when the screen has an exit, and finally either switches screen or shows the movement
 * buttons again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class ScreenController : MonoBehaviour
{
	/// <summary>
	/// 進んだ先のスクリーン番号（左）
	/// </summary>
	public int m_LeftScreenNo = 0;
	/// <summary>
	/// 進んだ先のスクリーン番号（右）
	/// </summary>
	public int m_RightScreenNo = 0;
	/// <summary>
	/// 進んだ先のスクリーン番号（奥）
	/// </summary>
	public int m_BackScreenNo = 0;
	/// <summary>
	/// 進む時にイベント情報を保存するかどうか
	/// </summary>
	public bool m_OnSaveEvent = false;

	/// <summary>
	/// 保存時にイベント情報を保存する場合のイベント番号（保存するかどうかは m_OnSaveEvent で管理）
	/// </summary>
	public int m_SaveEventNo = 0;

	/// <summary>
	/// 戻る方向指定するかどうか
	/// </summary>
	public bool m_OnBeforeBack;

	/// <summary>
	/// イベント情報で戻り先を指定するかどうか
	/// </summary>
	public bool m_OnEventBack = false;

	/// <summary>
	/// イベント情報
	/// </summary>
	public int m_EventNo = 0;

	/// <summary>
	/// イベント情報表示「前へ戻る」の時
	/// </summary>
	public int m_EventBackScreenNo = 0;

	/// <summary>
	/// カメラ移動調整をするかどうか
	/// </summary>
	public bool m_OnMoveCamera;

	/// <summary>
	/// カメラ移動時間
	/// </summary>
	public float m_MoveCameraTime = 0.8f;

	/// <summary>
	/// カメラ移動遅延時間
	/// </summary>
	public float m_MoveCameraDelay = 0f;

	/// <summary>
	/// カメラ移動調整をスキップするスクリーン
	/// </summary>
	public int[] m_IgnoreMoveCameraScreen;

	/// <summary>
	/// 到着時に画面切り替えをするかどうか
	/// </summary>
	public bool m_OnMoveEndChangeScreen = false;

	/// <summary>
	/// 到着時に切り替える画面番号
	/// </summary>
	public int m_OnMoveEndChangeScreenNo = 0;

	/// <summary>
	/// 到着時に画面切り替える場合の遅延時間
	/// </summary>
	public float m_OnMoveEndChangeDelay = 0f;

	/// <summary>
	/// 到着時にメッセージを送るかどうか
	/// </summary>
	public bool m_OnMoveEndSendMessageObj = false;

	/// <summary>
	/// 到着時にメッセージ送る場合の送付先 Tag
	/// </summary>
	public string m_OnMoveEndSendTag;

	/// <summary>
	/// 到着時にメッセージを送る場合の送付メッセージ
	/// </summary>
	public string m_OnMoveEndSendMessage;

	/// <summary>
	/// 到着時に他画面へ切り替えるかどうか
	/// </summary>
	public bool m_OnSwitchScreen = false;

	/// <summary>
	/// 到着時に切り替える画面番号
	/// </summary>
	public int m_OnSwitchScreenNo = 0;

	/// <summary>
	/// 到着時に切り替える画面のイベントボール
	/// </summary>
	public int[] m_OnSwitchEventNo = new int[]{ 0 };

	/// <summary>
	/// 到着時に指定イベントボールがオフならば他画面へ切り替えるかどうか
	/// </summary>
	public bool m_OnSwitchScreenBeforeEvent = false;

	/// <summary>
	/// 到着時に切り替える先に行く前のイベントボール
	/// </summary>
	public int[] m_OnSwitchBeforeEventNo = new int[]{ 0 };

	/// <summary>
	/// 到着時に指定イベントボールがオフの場合に切り替える画面番号
	/// </summary>
	public int m_OnSwitchBeforeEventScreenNo = 0;

	/// <summary>
	/// Kept so OnDestroy can stop the camera tween if the screen is left mid-move.
	/// </summary>
	private Sequence m_MySequence;

	/// <summary>
	/// 画面移動中かどうか
	/// </summary>
	private bool m_OnMove = false;

	/// <summary>
	/// カメラ移動情報
	/// </summary>
	protected ScreenCameraInfo m_CameraInfo = null;

	//====================================================================================================
	protected virtual void Start()
	{
		// The buttons stay hidden until arrival handling finishes; MoveEndKyotsuProc shows them
		// again unless it switches screen.
		GameObject.FindWithTag("PanelWall").SendMessage("UnDispMoveButton");

		// Subclass hook that runs before any event is saved or any camera work begins.
		MoveStartProc();

		if(m_OnSaveEvent)
		{
			ApplicationController.SaveEventInfoProc(m_SaveEventNo);
		}

		MoveButtonInfo info = new MoveButtonInfo(
			m_LeftScreenNo,
			m_RightScreenNo,
			m_BackScreenNo,
			m_OnEventBack,
			m_EventNo,
			m_EventBackScreenNo,
			this.m_OnBeforeBack);

		GameObject.FindWithTag("PanelWall").SendMessage("SetMoveButton", info);

		// Must run before either camera path, since both read m_CameraInfo.
		this.SetCameraPos();

		m_OnMove = false;

		// The tween is skipped when the previous screen is listed in m_IgnoreMoveCameraScreen, and
		// the camera then snaps instead.
		if(m_OnMoveCamera && CheckIgnoreMoveScreen() == false)
		{
			StartCoroutine(MoveCameraProc(m_CameraInfo));
		}
		else
		{
			NoMoveCameraProc(m_CameraInfo);
			// Without a tween, arrival handling runs synchronously inside Start.
			MoveEndKyotsuProc();
		}
	}

	/// <summary>
	/// カメラ位置設定
	/// 端末のサイズによって自動切替
	/// </summary>
	protected virtual void SetCameraPos()
	{
		SetCameraPos setClass = new SetCameraPos();
		m_CameraInfo = setClass.ScreenPos(ApplicationController.nowScreenNo);
	}

	/// <summary>
	/// 到着後処理（共通）
	/// </summary>
	private void MoveEndKyotsuProc()
	{
		MoveEndProc();
		
		if(m_OnMoveEndChangeScreen)
		{
			// A delay of exactly 0 switches at once; any other value waits that many seconds in a
			// coroutine.
			if(m_OnMoveEndChangeDelay == 0)
			{
				GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", m_OnMoveEndChangeScreenNo);
			}
			else
			{
				StartCoroutine(MoveEndDelayChangeScreen());
			}
		}

		if(m_OnMoveEndSendMessageObj)
		{
			GameObject.FindWithTag(m_OnMoveEndSendTag).SendMessage(m_OnMoveEndSendMessage);
		}

		// Movement is unlocked only on screens with at least one exit; with all three targets at
		// 0, any lock set by MoveCameraProc stays in place.
		if(m_LeftScreenNo != 0
			|| m_RightScreenNo != 0
			|| m_BackScreenNo != 0)
		{
			ApplicationController.onMoveLock = false;
		}

		// The switch checks are ordered and exclusive: the all-events switch comes first, then the
		// no-events switch, and the buttons are shown only if neither applies.
		if(m_OnSwitchScreen && CheckSwitchScreenEvent())
		{
			GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", m_OnSwitchScreenNo);
		}
		else if(m_OnSwitchScreenBeforeEvent && CheckSwitchScreenBeforeEvent())
		{
			GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", m_OnSwitchBeforeEventScreenNo);
		}
		else
		{
			GameObject.FindWithTag("PanelWall").SendMessage("DispMoveButton");
		}
	}

	/// <summary>
	/// Returns true only when every listed event is set; an empty list gives true.
	/// </summary>
	private bool CheckSwitchScreenEvent()
	{
		bool onSwitch = true;
		for(int i = 0; i < m_OnSwitchEventNo.Length; i++)
		{
			if(ApplicationController.eventInfo[m_OnSwitchEventNo[i]] == false)
			{
				onSwitch = false;
				break;
			}
		}
		return onSwitch;
	}

	/// <summary>
	/// Returns true only when none of the listed events is set, the reverse test of
	/// CheckSwitchScreenEvent; an empty list also gives true.
	/// </summary>
	private bool CheckSwitchScreenBeforeEvent()
	{
		bool onSwitch = true;
		for(int i = 0; i < m_OnSwitchBeforeEventNo.Length; i++)
		{
			if(ApplicationController.eventInfo[m_OnSwitchBeforeEventNo[i]])
			{
				onSwitch = false;
				break;
			}
		}
		return onSwitch;
	}

	/// <summary>
	/// 到着時遅延あり画面切り替え
	/// </summary>
	private IEnumerator MoveEndDelayChangeScreen()
	{
		yield return new WaitForSeconds(m_OnMoveEndChangeDelay);
		
		GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", m_OnMoveEndChangeScreenNo);
	}

	/// <summary>
	/// オブジェクト消去時
	/// </summary>
	private void OnDestroy()
	{
		if(m_OnMove) // カメラ移動中に画面切り替えがされたら移動を止める
		{
			// Kill(false) stops the tween without completing it, so OnComplete, and with it
			// MoveEndKyotsuProc, does not run for a destroyed screen.
			m_MySequence.Kill(false);
		}
	}

	/// <summary>
	/// カメラ調整をスキップするスクリーンかどうか
	/// </summary>
	private bool CheckIgnoreMoveScreen()
	{
		bool ignore = false;
		for(int i = 0; i < m_IgnoreMoveCameraScreen.Length; i++)
		{
			if(m_IgnoreMoveCameraScreen[i] == ApplicationController.beforeScreenNo)
			{
				ignore = true;
				break;
			}
		}
		return ignore;
	}

	/// <summary>
	/// カメラ移動処理
	/// </summary>
	private IEnumerator MoveCameraProc(ScreenCameraInfo _info)
	{
		// Locked for the whole delay and tween; MoveEndKyotsuProc unlocks it afterwards if the
		// screen has an exit.
		ApplicationController.onMoveLock = true;

		yield return new WaitForSeconds(this.m_MoveCameraDelay);

		float fov = 0f;
		// Tall 9:19 devices use their own field-of-view value from the data.
		if(ApplicationController.onAspect919)
		{
			fov = _info.camera919FOV;
		}
		else
		{
			fov = _info.cameraFOV;
		}

		m_OnMove = true;

		m_MySequence = DOTween.Sequence();
		// Position, rotation and field of view all use m_MoveCameraTime, so the position tween's
		// OnComplete marks the end of the whole move.
		m_MySequence.Append(Camera.main.gameObject.transform.DOLocalMove(_info.cameraPos,m_MoveCameraTime).OnComplete(() =>
		{
			m_OnMove = false;

			MoveEndKyotsuProc();
		}));
		m_MySequence.Join(Camera.main.gameObject.transform.DOLocalRotate(_info.cameraRotate, m_MoveCameraTime));
		m_MySequence.Join(DOTween.To(() => Camera.main.GetComponent<Camera>().fieldOfView,
			n =>Camera.main.GetComponent<Camera>().fieldOfView = n, fov, m_MoveCameraTime));
	}

	/// <summary>
	/// カメラ移動なし
	/// </summary>
	private void NoMoveCameraProc(ScreenCameraInfo _info)
	{
		Camera.main.transform.localPosition = _info.cameraPos;
		Camera.main.transform.localRotation = Quaternion.Euler(_info.cameraRotate);

		if(ApplicationController.onAspect919)
		{
			Camera.main.GetComponent<Camera>().fieldOfView = _info.camera919FOV;
		}
		else
		{
			Camera.main.GetComponent<Camera>().fieldOfView = _info.cameraFOV;
		}
	}

	//====================================================================================================
	// オーバーライド用
	//====================================================================================================
	/// <summary>
	/// 画面切り替え直後のみ実行される
	/// </summary>
	protected virtual void MoveStartProc()
	{
	}

	/// <summary>
	/// カメラ調整後に実行される
	/// </summary>
	protected virtual void MoveEndProc()
	{
		// Iterating a Transform covers only direct children; each child tagged UnitShikake gets
		// MoveEnd, and children without a handler are ignored.
		foreach(Transform var in this.gameObject.transform)
		{
			if(var.tag == "UnitShikake")
			{
				var.SendMessage("MoveEnd", SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}
