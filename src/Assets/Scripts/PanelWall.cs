/*
 * Shows one screen at a time on a panel wall. Each screen number maps to one prefab, and showing a
 * screen means destroying whatever sits under m_PanelWallCanvasParent and instantiating that
 * number's prefab in its place. Every move goes through ScreenButtonProc. It records the previous
 * and current numbers in ApplicationController, clears the panel, zeroes the button targets, hides
 * the lock image and then routes the number by range to one of eight DispScreen switches. The
 * left, right and back buttons hold target screen numbers, where 0 means no target; SetMoveButton
 * or SetBackButton fill them after a switch, and DispMoveButton makes the buttons' visibility
 * match. Left, right and back clicks are ignored while ApplicationController.onMoveLock is set.
 */
using UnityEngine;
using DG.Tweening;

public class PanelWall : MonoBehaviour
{
	/// <summary>
	/// Container for the current screen. ClearScreen, UnDispScreen and DispScreen act on all of its
	/// direct children, and each new screen is parented here with its local position set to zero.
	/// </summary>
	public RectTransform m_PanelWallCanvasParent;
	/// <summary>
	/// Left and right move buttons. Each is visible only if its target number (m_LeftNo or
	/// m_RightNo) is nonzero when DispMoveButton runs. On a 4:3 aspect, GameStartInitProc moves
	/// them to x = -310 and x = 310.
	/// </summary>
	public GameObject m_LeftButtonObj, m_RightButtonObj;
	/// <summary>
	/// Back button. DispMoveButton shows it only while m_BackNo is nonzero.
	/// </summary>
	public GameObject m_BackButtonObj;

	//　1～4のスクリーン
	public GameObject m_Screen100Prefab;//シーン100-メッセージなし
	/// <summary>
	/// Each m_ScreenNNNPrefab field is instantiated only by the case with the same number in one of
	/// the DispScreen methods below. A number with no matching case instantiates nothing, so the
	/// panel stays empty after ClearScreen. This group, 100 to 142, is reached through
	/// DispScreen100, which DispScreen1to4 picks for every number up to 149.
	/// </summary>
	public GameObject m_Screen101Prefab;//シーン101-メッセージあり
	public GameObject m_Screen102Prefab;//シーン102-メッセージあり
	public GameObject m_Screen105Prefab;//シーン105-メッセージあり
	public GameObject m_Screen106Prefab;//シーン106-メッセージあり
	public GameObject m_Screen110Prefab;//シーン110-メッセージなし
	public GameObject m_Screen111Prefab;//シーン111-メッセージあり
	public GameObject m_Screen120Prefab;//シーン120-メッセージあり
	public GameObject m_Screen122Prefab;//シーン122-メッセージあり
	public GameObject m_Screen123Prefab;//シーン123-メッセージなし
	public GameObject m_Screen125Prefab;//シーン125-メッセージあり
	public GameObject m_Screen140Prefab;//シーン140-メッセージなし
	public GameObject m_Screen141Prefab;//シーン141-メッセージあり
	public GameObject m_Screen142Prefab;//シーン142-メッセージあり

	/// <summary>
	/// Prefabs 150 to 182 are reached through DispScreen150, which DispScreen1to4 picks for numbers
	/// 150 to 199.
	/// </summary>
	public GameObject m_Screen150Prefab;//シーン150-メッセージなし
	public GameObject m_Screen151Prefab;//シーン151-メッセージあり
	public GameObject m_Screen152Prefab;//シーン152-メッセージあり
	public GameObject m_Screen153Prefab;//シーン153-メッセージあり
	public GameObject m_Screen155Prefab;//シーン155-メッセージなし
	public GameObject m_Screen156Prefab;//シーン156-メッセージあり
	public GameObject m_Screen157Prefab;//シーン157-メッセージあり
	public GameObject m_Screen158Prefab;//シーン158-メッセージあり
	public GameObject m_Screen160Prefab;//シーン160-メッセージなし
	public GameObject m_Screen161Prefab;//シーン161-地図
	public GameObject m_Screen165Prefab;//シーン165-メッセージあり
	public GameObject m_Screen166Prefab;//シーン166-メッセージあり
	public GameObject m_Screen167Prefab;//シーン167-メッセージあり
	public GameObject m_Screen170Prefab;//シーン170-メッセージなし
	public GameObject m_Screen171Prefab;//シーン171-メッセージあり
	public GameObject m_Screen175Prefab;//シーン175-メッセージなし
	public GameObject m_Screen180Prefab;//シーン180-メッセージなし
	public GameObject m_Screen181Prefab;//シーン181-メッセージあり
	public GameObject m_Screen182Prefab;//シーン182-メッセージあり

	/// <summary>
	/// Prefabs 200 to 240 are reached through DispScreen200, which DispScreen1to4 picks for numbers
	/// 200 to 249.
	/// </summary>
	public GameObject m_Screen200Prefab;//シーン200-メッセージなし
	public GameObject m_Screen201Prefab;//シーン201-メッセージあり
	public GameObject m_Screen202Prefab;//シーン202-メッセージあり
	public GameObject m_Screen203Prefab;//シーン203-メッセージあり
	public GameObject m_Screen205Prefab;//シーン205-メッセージなし
	public GameObject m_Screen206Prefab;//シーン206-メッセージあり
	public GameObject m_Screen207Prefab;//シーン207-メッセージあり
	public GameObject m_Screen210Prefab;//シーン210-メッセージなし
	public GameObject m_Screen211Prefab;//シーン211-メッセージあり
	public GameObject m_Screen212Prefab;//シーン212-メッセージあり
	public GameObject m_Screen213Prefab;//シーン213-メッセージなし
	public GameObject m_Screen214Prefab;//シーン214-メッセージあり
	public GameObject m_Screen215Prefab;//シーン215-メッセージあり
	public GameObject m_Screen216Prefab;//シーン216-メッセージあり
	public GameObject m_Screen217Prefab;//シーン217-メッセージなし
	public GameObject m_Screen218Prefab;//シーン218-メッセージあり
	public GameObject m_Screen220Prefab;//シーン220-メッセージなし
	public GameObject m_Screen225Prefab;//シーン225-メッセージあり
	public GameObject m_Screen226Prefab;//シーン226-メッセージあり
	public GameObject m_Screen227Prefab;//シーン227-メッセージあり
	public GameObject m_Screen240Prefab;//シーン240-メッセージあり

	/// <summary>
	/// Prefabs 260 to 295 are reached through DispScreen250, which covers 250 to 299; no number
	/// from 250 to 259 has a prefab.
	/// </summary>
	public GameObject m_Screen260Prefab;//シーン260-メッセージなし
	public GameObject m_Screen261Prefab;//シーン261-メッセージあり
	public GameObject m_Screen262Prefab;//シーン262-メッセージあり
	public GameObject m_Screen263Prefab;//シーン263-メッセージあり
	public GameObject m_Screen265Prefab;//シーン265-メッセージなし
	public GameObject m_Screen266Prefab;//シーン266-メッセージあり
	public GameObject m_Screen267Prefab;//シーン267-メッセージあり
	public GameObject m_Screen268Prefab;//シーン268-メッセージあり
	public GameObject m_Screen270Prefab;//シーン270-メッセージなし
	public GameObject m_Screen271Prefab;//シーン271-メッセージあり
	public GameObject m_Screen280Prefab;//シーン280-メッセージなし
	public GameObject m_Screen281Prefab;//シーン281-メッセージあり
	public GameObject m_Screen282Prefab;//シーン282-メッセージあり
	public GameObject m_Screen283Prefab;//シーン283-メッセージありー
	public GameObject m_Screen284Prefab;//シーン284-メッセージなし
	public GameObject m_Screen285Prefab;//シーン285-メッセージあり
	public GameObject m_Screen286Prefab;//シーン286-メッセージあり
	public GameObject m_Screen287Prefab;//シーン287-メッセージあり
	public GameObject m_Screen290Prefab;//シーン290-メッセージなし
	public GameObject m_Screen291Prefab;//シーン291-メッセージあり
	public GameObject m_Screen292Prefab;//シーン292-メッセージあり
	public GameObject m_Screen293Prefab;//シーン293-メッセージあり
	public GameObject m_Screen294Prefab;//シーン294-メッセージあり
	public GameObject m_Screen295Prefab;//シーン295-メッセージあり

	/// <summary>
	/// Prefabs 300 to 303 are reached through DispScreen300, which receives every number from 300
	/// to 499.
	/// </summary>
	public GameObject m_Screen300Prefab;//シーン300-メッセージなし
	public GameObject m_Screen301Prefab;//シーン301-メッセージあり
	public GameObject m_Screen302Prefab;//シーン302-メッセージあり
	public GameObject m_Screen303Prefab;//シーン303-メッセージあり

	/// <summary>
	/// Prefabs 500 to 580 are reached through DispScreen500, which DispScreen5to9 picks for numbers
	/// 500 to 599.
	/// </summary>
	public GameObject m_Screen500Prefab;//シーン500
	public GameObject m_Screen501Prefab;//シーン501
	public GameObject m_Screen520Prefab;//シーン520
	public GameObject m_Screen521Prefab;//シーン521
	public GameObject m_Screen522Prefab;//シーン522
	public GameObject m_Screen540Prefab;//シーン540
	public GameObject m_Screen560Prefab;//シーン560
	public GameObject m_Screen561Prefab;//シーン561
	public GameObject m_Screen562Prefab;//シーン562
	public GameObject m_Screen563Prefab;//シーン563
	public GameObject m_Screen580Prefab;//シーン580
	/// <summary>
	/// Prefabs 600 to 642 are reached through DispScreen600, which DispScreen5to9 picks for numbers
	/// 600 to 649.
	/// </summary>
	public GameObject m_Screen600Prefab;//シーン600
	public GameObject m_Screen601Prefab;//シーン601
	public GameObject m_Screen605Prefab;//シーン605
	public GameObject m_Screen610Prefab;//シーン610
	public GameObject m_Screen620Prefab;//シーン620
	public GameObject m_Screen625Prefab;//シーン625
	public GameObject m_Screen626Prefab;//シーン626
	public GameObject m_Screen630Prefab;//シーン630
	public GameObject m_Screen631Prefab;//シーン631
	public GameObject m_Screen640Prefab;//シーン640
	public GameObject m_Screen641Prefab;//シーン641
	public GameObject m_Screen642Prefab;//シーン642
	/// <summary>
	/// Prefabs 660 to 693 are reached through DispScreen650, which DispScreen5to9 picks for every
	/// number from 650 upward.
	/// </summary>
	public GameObject m_Screen660Prefab;//シーン660
	public GameObject m_Screen661Prefab;//シーン661
	public GameObject m_Screen662Prefab;//シーン662
	public GameObject m_Screen663Prefab;//シーン663
	public GameObject m_Screen665Prefab;//シーン665
	public GameObject m_Screen666Prefab;//シーン666
	public GameObject m_Screen670Prefab;//シーン670
	public GameObject m_Screen680Prefab;//シーン680-相方音声あり-終了
	public GameObject m_Screen681Prefab;//シーン681-相方映像と音声あり-後半
	public GameObject m_Screen682Prefab;//シーン682-相方音声あり-終了
	public GameObject m_Screen685Prefab;//シーン685-相方音声あり-終了
	public GameObject m_Screen686Prefab;//シーン686-相方映像と音声-エンディング
	public GameObject m_Screen687Prefab;//シーン687-相方映像と音声-エンディング
	public GameObject m_Screen690Prefab;//シーン690-相方音声あり-終了
	public GameObject m_Screen691Prefab;//シーン691-相方映像と音声-ミニゲーム
	public GameObject m_Screen692Prefab;//シーン692-相方音声あり-終了
	public GameObject m_Screen693Prefab;//シーン693-相方音声あり-終了

	// 移動ボタン番号
	int m_LeftNo;
	/// <summary>
	/// Like m_LeftNo above, this is the screen number the right button jumps to. 0 means no
	/// destination: DispMoveButton hides the button and OnRightButton ignores the click.
	/// </summary>
	int m_RightNo;
	/// <summary>
	/// 0 disables the back button completely, even when the event or previous-screen route is set
	/// up. When either of those routes is taken, this value only acts as the enable switch and is
	/// not the target.
	/// </summary>
	int m_BackNo;
	/// <summary>
	/// When true, OnBackButton first checks the flag at ApplicationController.eventInfo[m_EventNo];
	/// if that flag is set, the back button goes to m_EventBackNo instead.
	/// </summary>
	bool m_OnEventBack;
	/// <summary>
	/// Index into ApplicationController.eventInfo, read only while m_OnEventBack is true.
	/// </summary>
	int m_EventNo;
	/// <summary>
	/// Target of the back button's event route. Unlike m_BackNo, it plays no part in whether the
	/// back button is shown.
	/// </summary>
	int m_EventBackNo;
	// 戻るボタンで1つ前の画面に戻る場合
	bool m_OnBeforeBack;

	// ゲーム開始初期処理
	void GameStartInitProc()
	{
		// アスペクト比4:3は移動ボタンを動かす
		if (ApplicationController.onAspect34) {
			// 移動ボタンが動くように位置を指定
			m_LeftButtonObj.transform.localPosition = new Vector3(-310, 0, 0);
			// Symmetric offsets of 310 units on either side of the parent's origin, applied only
			// when ApplicationController.onAspect34 is set. On other aspects the buttons keep the
			// positions they already have.
			m_RightButtonObj.transform.localPosition = new Vector3(310, 0, 0);
		}

		// Picks the first screen: 100 for the GENDAI era; otherwise 500 if eventInfo[16] is set,
		// else 600. For example, a non-GENDAI era with eventInfo[16] false falls through to 600,
		// which DispScreen600 handles. The move goes through OnScreenButton, so onMoveLock does
		// not block it.
		if (ApplicationController.jidai == Const.Jidai.GENDAI) {
			OnScreenButton (100);
		} else if (ApplicationController.eventInfo [16]) {
			OnScreenButton (500);
		} else {
			OnScreenButton (600);
		}

	}

	// 移動ボタンと戻るボタン情報セット
	void SetMoveButton(MoveButtonInfo _info)
	{
		// Copies all seven navigation fields from the given MoveButtonInfo; nothing becomes
		// visible until DispMoveButton runs. ScreenButtonProc zeroes m_LeftNo, m_RightNo and
		// m_BackNo, so this must run after the switch to the screen these values belong to, or
		// they are wiped.
		m_LeftNo = _info.leftNo;
		m_RightNo = _info.rightNo;
		m_BackNo = _info.backNo;
		m_OnEventBack = _info.onEventBack;
		m_EventNo = _info.eventNo;
		m_EventBackNo = _info.eventBackNo;
		m_OnBeforeBack = _info.onBeforeBack;
	}

	// 戻る用のボタン情報のみセット
	void SetBackButton(int _screenNo)
	{
		// Overwrites only m_BackNo. The left and right targets and the event and before-back
		// fields keep whatever they held, so right after a fresh ScreenButtonProc only the back
		// button can become visible this way.
		m_BackNo = _screenNo;
	}

	// 移動ボタンを表示
	void DispMoveButton()
	{
		// 移動ボタン_左
		if (m_LeftNo == 0) {
			// Each button's visibility depends only on whether its target number is nonzero.
			// m_OnEventBack and m_OnBeforeBack play no part, so a back button that will take the
			// event or previous-screen route still needs a nonzero m_BackNo to appear.
			m_LeftButtonObj.SetActive (false);
		} else {
			m_LeftButtonObj.SetActive (true);
		}

		// 移動ボタン_右
		if (m_RightNo == 0) {
			m_RightButtonObj.SetActive (false);
		} else {
			m_RightButtonObj.SetActive (true);
		}

		// 戻るボタン
		if (m_BackNo == 0) {
			m_BackButtonObj.SetActive (false);
		} else {
			m_BackButtonObj.SetActive (true);
		}
	}

	// 移動ボタンの非表示
	void UnDispMoveButton()
	{
		// Hides all three buttons but leaves their target numbers intact. OnLeftButton,
		// OnRightButton and OnBackButton check the numbers, not visibility, so they would still
		// navigate if invoked while the buttons are hidden.
		m_LeftButtonObj.SetActive (false);
		m_RightButtonObj.SetActive (false);
		m_BackButtonObj.SetActive (false);
	}

	//　イベント：スクリーン左移動ボタンクリック
	public void OnLeftButton()
	{
		// A zero target means the left side has no destination, so the click is ignored before the
		// move lock is even checked.
		if (m_LeftNo == 0) {
			return;
		}

		// Passes the target to OnScreenLeftRightButton, where the lock check shared with the right
		// button happens.
		OnScreenLeftRightButton (m_LeftNo);
	}

	// スクリーン移動の前処理
	void OnScreenLeftRightButton(int _buttonNo)
	{
		// While onMoveLock is set, left and right clicks change nothing: the current screen, the
		// button targets and ApplicationController's screen numbers all stay as they are.
		if (ApplicationController.onMoveLock) {
			return;
		}

		ScreenButtonProc (_buttonNo);
	}

	//　イベント：スクリーン右移動ボタンクリック
	public void OnRightButton()
	{
		// Same rule as the left button: 0 marks no destination on the right.
		if (m_RightNo == 0) {
			return;
		}

		OnScreenLeftRightButton (m_RightNo);
	}

	//　イベント：スクリーン戻るボタンクリック
	public void OnBackButton()
	{
		// Back clicks do not go through OnScreenLeftRightButton, so the lock is checked here
		// separately, before m_BackNo.
		if (ApplicationController.onMoveLock) {
			return;
		}
		// m_BackNo is the enable switch for every back route, including the event and
		// previous-screen routes below, which take their targets from elsewhere.
		if (m_BackNo == 0) {
			return;
		}

		// 特定イベントは、その次へ進む
		if (m_OnEventBack && ApplicationController.eventInfo [m_EventNo]) {
			// The event route wins over both other routes when m_OnEventBack is set and
			// eventInfo[m_EventNo] is true. For example, with m_BackNo 200, m_EventNo 3,
			// m_EventBackNo 500 and eventInfo[3] true, the back button leads to screen 500, not
			// 200.
			ScreenButtonProc (m_EventBackNo);
			return;
		}

		// With m_OnBeforeBack, the target is ApplicationController.beforeScreenNo, which
		// ScreenButtonProc then overwrites with the screen being left. For example, with before
		// 101 and now 150, back moves to 101 and sets before to 150. A second back press, if
		// m_OnBeforeBack is still set, would return to 150.
		if (m_OnBeforeBack) {
			// 一つ前の画面に戻る
			ScreenButtonProc (ApplicationController.beforeScreenNo);

		} else {
			// 通常の戻る処理
			ScreenButtonProc (m_BackNo);
		}
	}

	// 移動ボタン:外部から指定
	void OnScreenButton(int _buttonNo)
	{
		// Moves straight to the given screen without the onMoveLock check or the zero check that
		// the button handlers make. GameStartInitProc uses this path for the first screen.
		ScreenButtonProc (_buttonNo);
	}

	// スクリーンボタン共通処理
	void ScreenButtonProc(int _buttonNo)
	{
		// 移動ボタンと戻るボタンを初期化するための前処理
		ApplicationController.beforeScreenNo = ApplicationController.nowScreenNo;
		// beforeScreenNo must be copied from nowScreenNo before nowScreenNo is overwritten. In the
		// other order, both would hold the new number and the previous-screen back route would go
		// nowhere. For example, moving from 150 to 151 leaves before at 150 and now at 151.
		ApplicationController.nowScreenNo = _buttonNo;
		// The old screen is cleared before the new one is instantiated, so the child added later
		// in this call is not caught by the loop in ClearScreen.
		ClearScreen ();

		// 移動ボタンの初期化
		m_LeftNo = 0;
		// Only the three target numbers are zeroed. m_OnEventBack, m_EventNo, m_EventBackNo and
		// m_OnBeforeBack keep their last values until SetMoveButton writes them, and button
		// visibility is not touched here. The lock-image message below requires an object tagged
		// UIController, since the FindWithTag result is used without a null check.
		m_RightNo = 0;
		m_BackNo = 0;

		// ロック画像-非表示
		GameObject.FindWithTag ("UIController").SendMessage ("DispLockImage", false);

		// レンガシーン
		if (_buttonNo < 500) {
			// Numbers below 500 go to the first dispatcher and numbers from 500 up to the second.
			// Zero and negative numbers also land in DispScreen1to4 and then DispScreen100, where
			// no case matches, so the panel is left empty.
			DispScreen1to4 (_buttonNo);
		}else {
			// Every number from 500 upward ends up here, with no upper limit.
			DispScreen5to9 (_buttonNo);
		}
	}

	// スクリーン消去
	void ClearScreen()
	{
		// Unity's Destroy takes effect at the end of the frame. Destroying children while
		// iterating over them therefore does not disturb this loop, and the old screens still
		// exist for the rest of the frame alongside the new one.
		foreach( Transform child in m_PanelWallCanvasParent.transform){
			GameObject.Destroy (child.gameObject);
		}
	}

	// スクリーンを非表示
	void UnDispScreen()
	{
		// Deactivates every child without destroying it. Paired with DispScreen, this hides and
		// restores the current screen without rebuilding it or touching the button targets or the
		// screen numbers.
		foreach( Transform child in m_PanelWallCanvasParent.transform) {
			child.gameObject.SetActive (false);
		}
	}

	// スクリーンを表示
	void DispScreen()
	{
		// Sets every direct child active, whatever state it was in before UnDispScreen ran.
		foreach( Transform child in m_PanelWallCanvasParent.transform) {
			child.gameObject.SetActive (true);
		}
	}

	// スクリーン１～４表示
	void DispScreen1to4(int _buttonNo)
	{
		// 各レンガの表示・非表示
		// レンガ
		if (_buttonNo <= 149) {
			// Splits numbers into bands of 50: up to 149 to DispScreen100, 150 to 199 to
			// DispScreen150, 200 to 249 to DispScreen200, 250 to 299 to DispScreen250, and all of
			// 300 to 499 to DispScreen300. For example, 283 fails the first three tests, passes
			// the 299 test and reaches case 283 in DispScreen250.
			DispScreen100 (_buttonNo);
		} else if (_buttonNo <= 199) {
			DispScreen150 (_buttonNo);
		} else if (_buttonNo <= 249) {
			DispScreen200 (_buttonNo);
		} else if (_buttonNo <= 299) {
			DispScreen250 (_buttonNo);
		} else {
			DispScreen300 (_buttonNo);
		}
	}

	// スクリーン5～9表示
	void DispScreen5to9(int _buttonNo)
	{
		// 各レンガの表示・非表示
		// レンガ
		if (_buttonNo <= 599) {
			// Sends numbers up to 599 to DispScreen500, 600 to 649 to DispScreen600, and
			// everything from 650 upward to DispScreen650. For example, 691 passes neither the 599
			// nor the 649 test and reaches case 691 in DispScreen650.
			DispScreen500 (_buttonNo);
		}else if (_buttonNo <= 649) {
			DispScreen600 (_buttonNo);
		} else {
			DispScreen650 (_buttonNo);
		}

	}

	//　スクリーン表示－シーン100番台
	void DispScreen100(int _buttonNo)
	{
		// Receives every number up to 149 but has cases only for the fourteen listed numbers.
		// Others such as 103, 121 or 143 instantiate nothing.
		switch(_buttonNo) {
		case 100:
			// シーン100
			GameObject screen100 = Instantiate (m_Screen100Prefab) as GameObject;
			// Passing false keeps the prefab's own local position, rotation and scale under the
			// canvas parent, instead of recomputing them to hold its world placement. Every case
			// below parents the same way.
			screen100.transform.SetParent (m_PanelWallCanvasParent, false);
			// Zeroing the local position puts the screen's pivot at the parent's origin, whatever
			// offset the prefab root was saved with. Every case repeats this step.
			screen100.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;

		case 101:
			// シーン101
			GameObject screen101 = Instantiate (m_Screen101Prefab) as GameObject;
			screen101.transform.SetParent (m_PanelWallCanvasParent, false);
			screen101.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;

		case 102:
			// シーン102
			GameObject screen102 = Instantiate (m_Screen102Prefab) as GameObject;
			screen102.transform.SetParent (m_PanelWallCanvasParent, false);
			screen102.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 105:
			// シーン105
			GameObject screen105 = Instantiate (m_Screen105Prefab) as GameObject;
			screen105.transform.SetParent (m_PanelWallCanvasParent, false);
			screen105.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 106:
			// シーン106
			GameObject screen106 = Instantiate (m_Screen106Prefab) as GameObject;
			screen106.transform.SetParent (m_PanelWallCanvasParent, false);
			screen106.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;

		case 110:
			// シーン110
			GameObject screen110 = Instantiate (m_Screen110Prefab) as GameObject;
			screen110.transform.SetParent (m_PanelWallCanvasParent, false);
			screen110.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;

		case 111:
			// シーン111
			GameObject screen111 = Instantiate (m_Screen111Prefab) as GameObject;
			screen111.transform.SetParent (m_PanelWallCanvasParent, false);
			screen111.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;

		case 120:
			// シーン120
			GameObject screen120 = Instantiate (m_Screen120Prefab) as GameObject;
			screen120.transform.SetParent (m_PanelWallCanvasParent, false);
			screen120.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 122:
			// シーン122
			GameObject screen122 = Instantiate (m_Screen122Prefab) as GameObject;
			screen122.transform.SetParent (m_PanelWallCanvasParent, false);
			screen122.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 123:
			// シーン123
			GameObject screen123 = Instantiate (m_Screen123Prefab) as GameObject;
			screen123.transform.SetParent (m_PanelWallCanvasParent, false);
			screen123.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 125:
			// シーン125
			GameObject screen125 = Instantiate (m_Screen125Prefab) as GameObject;
			screen125.transform.SetParent (m_PanelWallCanvasParent, false);
			screen125.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;

		case 140:
			// シーン140
			GameObject screen140 = Instantiate (m_Screen140Prefab) as GameObject;
			screen140.transform.SetParent (m_PanelWallCanvasParent, false);
			screen140.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 141:
			// シーン141
			GameObject screen141 = Instantiate (m_Screen141Prefab) as GameObject;
			screen141.transform.SetParent (m_PanelWallCanvasParent, false);
			screen141.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 142:
			// シーン142
			GameObject screen142 = Instantiate (m_Screen142Prefab) as GameObject;
			screen142.transform.SetParent (m_PanelWallCanvasParent, false);
			screen142.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;

		}
	}

	//　スクリーン表示－シーン150番台
	void DispScreen150(int _buttonNo)
	{
		// Receives 150 to 199. Numbers such as 154, 159, 162 to 164, 168 to 169 or 183 to 199 have
		// no case and leave the panel empty.
		switch(_buttonNo) {
		case 150:
			// シーン150
			GameObject screen150 = Instantiate (m_Screen150Prefab) as GameObject;
			screen150.transform.SetParent (m_PanelWallCanvasParent, false);
			screen150.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;

		case 151:
			// シーン151
			GameObject screen151 = Instantiate (m_Screen151Prefab) as GameObject;
			screen151.transform.SetParent (m_PanelWallCanvasParent, false);
			screen151.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;

		case 152:
			// シーン152
			GameObject screen152 = Instantiate (m_Screen152Prefab) as GameObject;
			screen152.transform.SetParent (m_PanelWallCanvasParent, false);
			screen152.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;

		case 153:
			// シーン153
			GameObject screen153 = Instantiate (m_Screen153Prefab) as GameObject;
			screen153.transform.SetParent (m_PanelWallCanvasParent, false);
			screen153.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 155:
			// シーン155
			GameObject screen155 = Instantiate (m_Screen155Prefab) as GameObject;
			screen155.transform.SetParent (m_PanelWallCanvasParent, false);
			screen155.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 156:
			// シーン156
			GameObject screen156 = Instantiate (m_Screen156Prefab) as GameObject;
			screen156.transform.SetParent (m_PanelWallCanvasParent, false);
			screen156.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 157:
			// シーン157
			GameObject screen157 = Instantiate (m_Screen157Prefab) as GameObject;
			screen157.transform.SetParent (m_PanelWallCanvasParent, false);
			screen157.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 158:
			// シーン158
			GameObject screen158 = Instantiate (m_Screen158Prefab) as GameObject;
			screen158.transform.SetParent (m_PanelWallCanvasParent, false);
			screen158.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;

		case 160:
			// シーン160
			GameObject screen160 = Instantiate (m_Screen160Prefab) as GameObject;
			screen160.transform.SetParent (m_PanelWallCanvasParent, false);
			screen160.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 161:
			// シーン161
			GameObject screen161 = Instantiate (m_Screen161Prefab) as GameObject;
			screen161.transform.SetParent (m_PanelWallCanvasParent, false);
			screen161.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 165:
			// シーン165
			GameObject screen165 = Instantiate (m_Screen165Prefab) as GameObject;
			screen165.transform.SetParent (m_PanelWallCanvasParent, false);
			screen165.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 166:
			// シーン166
			GameObject screen166 = Instantiate (m_Screen166Prefab) as GameObject;
			screen166.transform.SetParent (m_PanelWallCanvasParent, false);
			screen166.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 167:
			// シーン167
			GameObject screen167 = Instantiate (m_Screen167Prefab) as GameObject;
			screen167.transform.SetParent (m_PanelWallCanvasParent, false);
			screen167.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;

		case 170:
			// シーン170
			GameObject screen170 = Instantiate (m_Screen170Prefab) as GameObject;
			screen170.transform.SetParent (m_PanelWallCanvasParent, false);
			screen170.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 171:
			// シーン171
			GameObject screen171 = Instantiate (m_Screen171Prefab) as GameObject;
			screen171.transform.SetParent (m_PanelWallCanvasParent, false);
			screen171.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 175:
			// シーン175
			GameObject screen175 = Instantiate (m_Screen175Prefab) as GameObject;
			screen175.transform.SetParent (m_PanelWallCanvasParent, false);
			screen175.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 180:
			// シーン180
			GameObject screen180 = Instantiate (m_Screen180Prefab) as GameObject;
			screen180.transform.SetParent (m_PanelWallCanvasParent, false);
			screen180.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 181:
			// シーン181
			GameObject screen181 = Instantiate (m_Screen181Prefab) as GameObject;
			screen181.transform.SetParent (m_PanelWallCanvasParent, false);
			screen181.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 182:
			// シーン182
			GameObject screen182 = Instantiate (m_Screen182Prefab) as GameObject;
			screen182.transform.SetParent (m_PanelWallCanvasParent, false);
			screen182.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		}
	}

	//　スクリーン表示－シーン200番台
	void DispScreen200(int _buttonNo)
	{
		// Receives 200 to 249. Numbers without a case, such as 204, 219, 221 to 224 or 228 to 239,
		// instantiate nothing.
		switch(_buttonNo) {
		case 200:
			// シーン200
			GameObject screen200 = Instantiate (m_Screen200Prefab) as GameObject;
			screen200.transform.SetParent (m_PanelWallCanvasParent, false);
			screen200.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;

		case 201:
			// シーン201
			GameObject screen201 = Instantiate (m_Screen201Prefab) as GameObject;
			screen201.transform.SetParent (m_PanelWallCanvasParent, false);
			screen201.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;

		case 202:
			// シーン202
			GameObject screen202 = Instantiate (m_Screen202Prefab) as GameObject;
			screen202.transform.SetParent (m_PanelWallCanvasParent, false);
			screen202.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;

		case 203:
			// シーン203
			GameObject screen203 = Instantiate (m_Screen203Prefab) as GameObject;
			screen203.transform.SetParent (m_PanelWallCanvasParent, false);
			screen203.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 205:
			// シーン205
			GameObject screen205 = Instantiate (m_Screen205Prefab) as GameObject;
			screen205.transform.SetParent (m_PanelWallCanvasParent, false);
			screen205.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 206:
			// シーン206
			GameObject screen206 = Instantiate (m_Screen206Prefab) as GameObject;
			screen206.transform.SetParent (m_PanelWallCanvasParent, false);
			screen206.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 207:
			// シーン207
			GameObject screen207 = Instantiate (m_Screen207Prefab) as GameObject;
			screen207.transform.SetParent (m_PanelWallCanvasParent, false);
			screen207.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		
		case 210:
			// シーン210
			GameObject screen210 = Instantiate (m_Screen210Prefab) as GameObject;
			screen210.transform.SetParent (m_PanelWallCanvasParent, false);
			screen210.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 211:
			// シーン211
			GameObject screen211 = Instantiate (m_Screen211Prefab) as GameObject;
			screen211.transform.SetParent (m_PanelWallCanvasParent, false);
			screen211.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 212:
			// シーン212
			GameObject screen212 = Instantiate (m_Screen212Prefab) as GameObject;
			screen212.transform.SetParent (m_PanelWallCanvasParent, false);
			screen212.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 213:
			// シーン213
			GameObject screen213 = Instantiate (m_Screen213Prefab) as GameObject;
			screen213.transform.SetParent (m_PanelWallCanvasParent, false);
			screen213.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 214:
			// シーン214
			GameObject screen214 = Instantiate (m_Screen214Prefab) as GameObject;
			screen214.transform.SetParent (m_PanelWallCanvasParent, false);
			screen214.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 215:
			// シーン215
			GameObject screen215 = Instantiate (m_Screen215Prefab) as GameObject;
			screen215.transform.SetParent (m_PanelWallCanvasParent, false);
			screen215.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 216:
			// シーン216
			GameObject screen216 = Instantiate (m_Screen216Prefab) as GameObject;
			screen216.transform.SetParent (m_PanelWallCanvasParent, false);
			screen216.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 217:
			// シーン217
			GameObject screen217 = Instantiate (m_Screen217Prefab) as GameObject;
			screen217.transform.SetParent (m_PanelWallCanvasParent, false);
			screen217.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 218:
			// シーン218
			GameObject screen218 = Instantiate (m_Screen218Prefab) as GameObject;
			screen218.transform.SetParent (m_PanelWallCanvasParent, false);
			screen218.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 220:
			// シーン220
			GameObject screen220 = Instantiate (m_Screen220Prefab) as GameObject;
			screen220.transform.SetParent (m_PanelWallCanvasParent, false);
			screen220.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 225:
			// シーン225
			GameObject screen225 = Instantiate (m_Screen225Prefab) as GameObject;
			screen225.transform.SetParent (m_PanelWallCanvasParent, false);
			screen225.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 226:
			// シーン226
			GameObject screen226 = Instantiate (m_Screen226Prefab) as GameObject;
			screen226.transform.SetParent (m_PanelWallCanvasParent, false);
			screen226.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 227:
			// シーン227
			GameObject screen227 = Instantiate (m_Screen227Prefab) as GameObject;
			screen227.transform.SetParent (m_PanelWallCanvasParent, false);
			screen227.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 240:
			// シーン240
			GameObject screen240 = Instantiate (m_Screen240Prefab) as GameObject;
			screen240.transform.SetParent (m_PanelWallCanvasParent, false);
			screen240.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		}
	}

	//　スクリーン表示－シーン250番台
	void DispScreen250(int _buttonNo)
	{
		// Although DispScreen1to4 sends 250 to 299 here, the first case is 260. 250 to 259 and
		// unlisted numbers such as 264, 272 to 279 or 296 to 299 produce no screen.
		switch(_buttonNo) {
		case 260:
			// シーン260
			GameObject screen260 = Instantiate (m_Screen260Prefab) as GameObject;
			screen260.transform.SetParent (m_PanelWallCanvasParent, false);
			screen260.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 261:
			// シーン261
			GameObject screen261 = Instantiate (m_Screen261Prefab) as GameObject;
			screen261.transform.SetParent (m_PanelWallCanvasParent, false);
			screen261.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 262:
			// シーン262
			GameObject screen262 = Instantiate (m_Screen262Prefab) as GameObject;
			screen262.transform.SetParent (m_PanelWallCanvasParent, false);
			screen262.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 263:
			// シーン263
			GameObject screen263 = Instantiate (m_Screen263Prefab) as GameObject;
			screen263.transform.SetParent (m_PanelWallCanvasParent, false);
			screen263.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 265:
			// シーン265
			GameObject screen265 = Instantiate (m_Screen265Prefab) as GameObject;
			screen265.transform.SetParent (m_PanelWallCanvasParent, false);
			screen265.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 266:
			// シーン266
			GameObject screen266 = Instantiate (m_Screen266Prefab) as GameObject;
			screen266.transform.SetParent (m_PanelWallCanvasParent, false);
			screen266.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 267:
			// シーン267
			GameObject screen267 = Instantiate (m_Screen267Prefab) as GameObject;
			screen267.transform.SetParent (m_PanelWallCanvasParent, false);
			screen267.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 268:
			// シーン268
			GameObject screen268 = Instantiate (m_Screen268Prefab) as GameObject;
			screen268.transform.SetParent (m_PanelWallCanvasParent, false);
			screen268.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 270:
			// シーン270
			GameObject screen270 = Instantiate (m_Screen270Prefab) as GameObject;
			screen270.transform.SetParent (m_PanelWallCanvasParent, false);
			screen270.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 271:
			// シーン271
			GameObject screen271 = Instantiate (m_Screen271Prefab) as GameObject;
			screen271.transform.SetParent (m_PanelWallCanvasParent, false);
			screen271.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 280:
			// シーン280
			GameObject screen280 = Instantiate (m_Screen280Prefab) as GameObject;
			screen280.transform.SetParent (m_PanelWallCanvasParent, false);
			screen280.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 281:
			// シーン281
			GameObject screen281 = Instantiate (m_Screen281Prefab) as GameObject;
			screen281.transform.SetParent (m_PanelWallCanvasParent, false);
			screen281.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 282:
			// シーン282
			GameObject screen282 = Instantiate (m_Screen282Prefab) as GameObject;
			screen282.transform.SetParent (m_PanelWallCanvasParent, false);
			screen282.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 283:
			// シーン283
			GameObject screen283 = Instantiate (m_Screen283Prefab) as GameObject;
			screen283.transform.SetParent (m_PanelWallCanvasParent, false);
			screen283.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 284:
			// シーン284
			GameObject screen284 = Instantiate (m_Screen284Prefab) as GameObject;
			screen284.transform.SetParent (m_PanelWallCanvasParent, false);
			screen284.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 285:
			// シーン285
			GameObject screen285 = Instantiate (m_Screen285Prefab) as GameObject;
			screen285.transform.SetParent (m_PanelWallCanvasParent, false);
			screen285.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 286:
			// シーン286
			GameObject screen286 = Instantiate (m_Screen286Prefab) as GameObject;
			screen286.transform.SetParent (m_PanelWallCanvasParent, false);
			screen286.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 287:
			// シーン287
			GameObject screen287 = Instantiate (m_Screen287Prefab) as GameObject;
			screen287.transform.SetParent (m_PanelWallCanvasParent, false);
			screen287.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 290:
			// シーン290
			GameObject screen290 = Instantiate (m_Screen290Prefab) as GameObject;
			screen290.transform.SetParent (m_PanelWallCanvasParent, false);
			screen290.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 291:
			// シーン291
			GameObject screen291 = Instantiate (m_Screen291Prefab) as GameObject;
			screen291.transform.SetParent (m_PanelWallCanvasParent, false);
			screen291.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 292:
			// シーン292
			GameObject screen292 = Instantiate (m_Screen292Prefab) as GameObject;
			screen292.transform.SetParent (m_PanelWallCanvasParent, false);
			screen292.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 293:
			// シーン293
			GameObject screen293 = Instantiate (m_Screen293Prefab) as GameObject;
			screen293.transform.SetParent (m_PanelWallCanvasParent, false);
			screen293.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 294:
			// シーン294
			GameObject screen294 = Instantiate (m_Screen294Prefab) as GameObject;
			screen294.transform.SetParent (m_PanelWallCanvasParent, false);
			screen294.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 295:
			// シーン295
			GameObject screen295 = Instantiate (m_Screen295Prefab) as GameObject;
			screen295.transform.SetParent (m_PanelWallCanvasParent, false);
			screen295.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		}
	}

	//　スクリーン表示－シーン300番台
	void DispScreen300(int _buttonNo)
	{
		// Receives the whole range 300 to 499, but only 300 to 303 have cases. Any other number in
		// that range clears the panel and shows nothing.
		switch(_buttonNo) {
		case 300:
			// シーン300
			GameObject screen300 = Instantiate (m_Screen300Prefab) as GameObject;
			screen300.transform.SetParent (m_PanelWallCanvasParent, false);
			screen300.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;

		case 301:
			// シーン301
			GameObject screen301 = Instantiate (m_Screen301Prefab) as GameObject;
			screen301.transform.SetParent (m_PanelWallCanvasParent, false);
			screen301.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;

		case 302:
			// シーン302
			GameObject screen302 = Instantiate (m_Screen302Prefab) as GameObject;
			screen302.transform.SetParent (m_PanelWallCanvasParent, false);
			screen302.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 303:
			// シーン303
			GameObject screen303 = Instantiate (m_Screen303Prefab) as GameObject;
			screen303.transform.SetParent (m_PanelWallCanvasParent, false);
			screen303.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		}
	}

	//　スクリーン表示－シーン500番台
	void DispScreen500(int _buttonNo)
	{
		// Receives 500 to 599 but handles only the eleven listed numbers. Gaps such as 502 to 519
		// or 581 to 599 instantiate nothing.
		switch(_buttonNo) {
		case 500:
			// シーン500
			GameObject screen500 = Instantiate (m_Screen500Prefab) as GameObject;
			screen500.transform.SetParent (m_PanelWallCanvasParent, false);
			screen500.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 501:
			// シーン501
			GameObject screen501 = Instantiate (m_Screen501Prefab) as GameObject;
			screen501.transform.SetParent (m_PanelWallCanvasParent, false);
			screen501.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 520:
			// シーン520
			GameObject screen520 = Instantiate (m_Screen520Prefab) as GameObject;
			screen520.transform.SetParent (m_PanelWallCanvasParent, false);
			screen520.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 521:
			// シーン521
			GameObject screen521 = Instantiate (m_Screen521Prefab) as GameObject;
			screen521.transform.SetParent (m_PanelWallCanvasParent, false);
			screen521.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 522:
			// シーン522
			GameObject screen522 = Instantiate (m_Screen522Prefab) as GameObject;
			screen522.transform.SetParent (m_PanelWallCanvasParent, false);
			screen522.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 540:
			// シーン540
			GameObject screen540 = Instantiate (m_Screen540Prefab) as GameObject;
			screen540.transform.SetParent (m_PanelWallCanvasParent, false);
			screen540.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 560:
			// シーン560
			GameObject screen560 = Instantiate (m_Screen560Prefab) as GameObject;
			screen560.transform.SetParent (m_PanelWallCanvasParent, false);
			screen560.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 561:
			// シーン561
			GameObject screen561 = Instantiate (m_Screen561Prefab) as GameObject;
			screen561.transform.SetParent (m_PanelWallCanvasParent, false);
			screen561.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 562:
			// シーン562
			GameObject screen562 = Instantiate (m_Screen562Prefab) as GameObject;
			screen562.transform.SetParent (m_PanelWallCanvasParent, false);
			screen562.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 563:
			// シーン563
			GameObject screen563 = Instantiate (m_Screen563Prefab) as GameObject;
			screen563.transform.SetParent (m_PanelWallCanvasParent, false);
			screen563.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 580:
			// シーン580
			GameObject screen580 = Instantiate (m_Screen580Prefab) as GameObject;
			screen580.transform.SetParent (m_PanelWallCanvasParent, false);
			screen580.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		}
	}

	//　スクリーン表示－シーン600番台
	void DispScreen600(int _buttonNo)
	{
		// Receives 600 to 649 and handles twelve numbers. Unlisted ones such as 602 or 643 to 649
		// leave the panel empty.
		switch(_buttonNo) {
		case 600:
			// シーン600
			GameObject screen600 = Instantiate (m_Screen600Prefab) as GameObject;
			screen600.transform.SetParent (m_PanelWallCanvasParent, false);
			screen600.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 601:
			// シーン601
			GameObject screen601 = Instantiate (m_Screen601Prefab) as GameObject;
			screen601.transform.SetParent (m_PanelWallCanvasParent, false);
			screen601.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 605:
			// シーン605
			GameObject screen605 = Instantiate (m_Screen605Prefab) as GameObject;
			screen605.transform.SetParent (m_PanelWallCanvasParent, false);
			screen605.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 610:
			// シーン610
			GameObject screen610 = Instantiate (m_Screen610Prefab) as GameObject;
			screen610.transform.SetParent (m_PanelWallCanvasParent, false);
			screen610.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 620:
			// シーン620
			GameObject screen620 = Instantiate (m_Screen620Prefab) as GameObject;
			screen620.transform.SetParent (m_PanelWallCanvasParent, false);
			screen620.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 625:
			// シーン625
			GameObject screen625 = Instantiate (m_Screen625Prefab) as GameObject;
			screen625.transform.SetParent (m_PanelWallCanvasParent, false);
			screen625.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 626:
			// シーン626
			GameObject screen626 = Instantiate (m_Screen626Prefab) as GameObject;
			screen626.transform.SetParent (m_PanelWallCanvasParent, false);
			screen626.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 630:
			// シーン630
			GameObject screen630 = Instantiate (m_Screen630Prefab) as GameObject;
			screen630.transform.SetParent (m_PanelWallCanvasParent, false);
			screen630.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 631:
			// シーン631
			GameObject screen631 = Instantiate (m_Screen631Prefab) as GameObject;
			screen631.transform.SetParent (m_PanelWallCanvasParent, false);
			screen631.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 640:
			// シーン640
			GameObject screen640 = Instantiate (m_Screen640Prefab) as GameObject;
			screen640.transform.SetParent (m_PanelWallCanvasParent, false);
			screen640.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 641:
			// シーン641
			GameObject screen641 = Instantiate (m_Screen641Prefab) as GameObject;
			screen641.transform.SetParent (m_PanelWallCanvasParent, false);
			screen641.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 642:
			// シーン642
			GameObject screen642 = Instantiate (m_Screen642Prefab) as GameObject;
			screen642.transform.SetParent (m_PanelWallCanvasParent, false);
			screen642.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		}
	}

	//　スクリーン表示－シーン650番台
	void DispScreen650(int _buttonNo)
	{
		// Receives every number from 650 upward. The first case is 660, so 650 to 659 and anything
		// above 693 produce no screen.
		switch(_buttonNo) {
		case 660:
			// シーン660
			GameObject screen660 = Instantiate (m_Screen660Prefab) as GameObject;
			screen660.transform.SetParent (m_PanelWallCanvasParent, false);
			screen660.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 661:
			// シーン661
			GameObject screen661 = Instantiate (m_Screen661Prefab) as GameObject;
			screen661.transform.SetParent (m_PanelWallCanvasParent, false);
			screen661.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 662:
			// シーン662
			GameObject screen662 = Instantiate (m_Screen662Prefab) as GameObject;
			screen662.transform.SetParent (m_PanelWallCanvasParent, false);
			screen662.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 663:
			// シーン663
			GameObject screen663 = Instantiate (m_Screen663Prefab) as GameObject;
			screen663.transform.SetParent (m_PanelWallCanvasParent, false);
			screen663.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 665:
			// シーン665
			GameObject screen665 = Instantiate (m_Screen665Prefab) as GameObject;
			screen665.transform.SetParent (m_PanelWallCanvasParent, false);
			screen665.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 666:
			// シーン666
			GameObject screen666 = Instantiate (m_Screen666Prefab) as GameObject;
			screen666.transform.SetParent (m_PanelWallCanvasParent, false);
			screen666.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 670:
			// シーン670
			GameObject screen670 = Instantiate (m_Screen670Prefab) as GameObject;
			screen670.transform.SetParent (m_PanelWallCanvasParent, false);
			screen670.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;

		// 671 to 679, 683 to 684 and 688 to 689 also have no case. A move to one of them still
		// records the screen numbers and clears the panel, but adds no child.
		case 680:
			// シーン680
			GameObject screen680 = Instantiate (m_Screen680Prefab) as GameObject;
			screen680.transform.SetParent (m_PanelWallCanvasParent, false);
			screen680.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 681:
			// シーン681
			GameObject screen681 = Instantiate (m_Screen681Prefab) as GameObject;
			screen681.transform.SetParent (m_PanelWallCanvasParent, false);
			screen681.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 682:
			// シーン682
			GameObject screen682 = Instantiate (m_Screen682Prefab) as GameObject;
			screen682.transform.SetParent (m_PanelWallCanvasParent, false);
			screen682.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 685:
			// シーン685
			GameObject screen685 = Instantiate (m_Screen685Prefab) as GameObject;
			screen685.transform.SetParent (m_PanelWallCanvasParent, false);
			screen685.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 686:
			// シーン686
			GameObject screen686 = Instantiate (m_Screen686Prefab) as GameObject;
			screen686.transform.SetParent (m_PanelWallCanvasParent, false);
			screen686.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 687:
			// シーン687
			GameObject screen687 = Instantiate (m_Screen687Prefab) as GameObject;
			screen687.transform.SetParent (m_PanelWallCanvasParent, false);
			screen687.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 690:
			// シーン690
			GameObject screen690 = Instantiate (m_Screen690Prefab) as GameObject;
			screen690.transform.SetParent (m_PanelWallCanvasParent, false);
			screen690.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 691:
			// シーン691
			GameObject screen691 = Instantiate (m_Screen691Prefab) as GameObject;
			screen691.transform.SetParent (m_PanelWallCanvasParent, false);
			screen691.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 692:
			// シーン692
			GameObject screen692 = Instantiate (m_Screen692Prefab) as GameObject;
			screen692.transform.SetParent (m_PanelWallCanvasParent, false);
			screen692.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		case 693:
			// シーン693
			GameObject screen693 = Instantiate (m_Screen693Prefab) as GameObject;
			screen693.transform.SetParent (m_PanelWallCanvasParent, false);
			screen693.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
			break;
		}
	}

}
