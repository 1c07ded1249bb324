/*
 * Drives the screen-level UI. It switches among the title, game and clear roots, places the
 * camera, applies layouts for each aspect ratio, and spawns modal boards from prefabs. Most
 * methods are private and are reached by name through SendMessage, as the other files and
 * DispGameScene show, so renaming one silently breaks its callers. Clearing runs as a timed chain:
 * save, hide the roots, fade to white, swap in the clear UI while the screen is fully white, then
 * fade back out. Zoom boards share a single slot, and CheckDeleteZoomBoard empties it before any
 * new zoom board is created.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class UIController : MonoBehaviour
{
	public		GameObject		m_TitleUIObj;					//タイトルUI
	public		GameObject		m_GameObj;						//ゲーム画面UI
	public		GameObject		m_ClearObj;						//クリアUI

	public		GameObject		m_GameButtonGroupObj;			//ゲーム関連ボタン(メニューボタン以外)
	public		GameObject		m_MenuButtonGroupObj;			//メニューボタン
	public		GameObject		m_PanelWallCanvasObj;

	/// <summary>
	/// Shown by DispLockImage and UnlockLockImage, and hidden again whenever DispGamePlay starts a
	/// game.
	/// </summary>
	public		GameObject		m_LockImageObj;					//施錠UI

	/// <summary>
	/// Parent for menu, settings, ad, hint and answer boards; zoom boards go under itemCanvasParent
	/// instead.
	/// </summary>
	public		RectTransform	canvasParent;    
	public		RectTransform	itemCanvasParent;

	public		GameObject		m_MenuBoardPrefab;				//メニューボード
	public		GameObject		m_HowToPlayBoardPrefab;			//遊び方ボード
	public		GameObject		m_LanguageBoardPrefab;			//言語設定ボード
	public		GameObject		m_SoundBoardPrefab;				//SE/BGM設定ボード
	public		GameObject		m_ZoomItemBoardPrefab;			//アイテムズームボード
	public		GameObject		m_ZoomMemoBoardPrefab;			//メモズームボード
	public		GameObject		m_ZoomBookBoardPrefab;			//本ズームボード
	public		GameObject		m_WatchAdsBoardPrefab;			//動画再生用ボード
	public		GameObject		m_WatchAdsAnswerBoardPrefab;	//動画再生結果ボード
	public		GameObject		m_NewGameKakuninBoardPrefab;	//新しくはじめる？ボード
	public		GameObject		m_HintBoardPrefab;				//ヒントボード
	public		GameObject		m_AnswerBoardPrefab;			//答えボード
	public		GameObject		m_ErrorAdsBoardPrefab;			//動画再生エラー表示

	public		GameObject		m_TitleObj;						//題目
	public		GameObject		m_TitleButtonObj;				//タイトルボタン類
	public		GameObject		m_TitleMenuButtonObj;			//タイトル画面のメニューボタン
	public		GameObject		m_MyAdsBannerButtonObj;			//自社広告バナー
	public		GameObject		m_TitleBrarodexBannerButtonObj;	//2027バナー

	public		GameObject		m_MenuObj;						//メニューUI
	public		GameObject		m_MoveButtonObj;				//画面移動UI
	public		GameObject		m_ItemObj;						//アイテムUI

	public		GameObject		m_ClearMyAdsBannerButtonObj;	//自社広告バナー
	public		GameObject		m_ClearButtonObj;				//クリアボタン類
	public		GameObject		m_BrarodexBannerButtonObj;		//2027バナー
	
	public		GameObject		m_MenuButtonObj;				//メニューボタン
	public		GameObject		m_MusicButtonObj;				//ミュージックボタン
	public		GameObject		m_HintButtonObj;				//ヒントボタン

	/// <summary>
	/// The debug UI is not toggled through this field; the debug methods below ask the object
	/// tagged ApplicationController to do it.
	/// </summary>
	private		GameObject		m_DebugObj;						//デバッグUI

	private		GameObject		m_TitleGameObj;

	private		void Awake()
	{
	}

	//対応端末別にUI調整
	private		void InitUI()
	{
		//4:3以下の解像度
		//ボタン
		if (ApplicationController.onAspect34)
		{
			// The 4:3 branch is tested first, so if both aspect flags are set, only these three
			// button offsets are applied.
			m_MenuButtonObj.transform.localPosition = new Vector3(-310.0f, 0.0f, 0.0f);
			m_MusicButtonObj.transform.localPosition = new Vector3(-210.0f, 0.0f, 0.0f);
			m_HintButtonObj.transform.localPosition = new Vector3(310.0f, 0.0f, 0.0f);
		}
		//9:19以下の解像度
		else if (ApplicationController.onAspect919)
		{
			//タイトル画像
			m_TitleObj.transform.localPosition = new Vector3(22.0f, 200.0f, 0.0f);

			//タイトルボタン群
			m_TitleButtonObj.transform.localPosition = new Vector3(0.0f, -250.0f, 0.0f);

			//タイトルメニューボタン
			m_TitleMenuButtonObj.transform.localPosition = new Vector3(0.0f, -350.0f, 0.0f);

			//自社広告バナー
			m_MyAdsBannerButtonObj.transform.localPosition = new Vector3(0.0f, 470.0f, 0.0f);
			
			//2027バナー
			m_TitleBrarodexBannerButtonObj.transform.localPosition = new Vector3(0.0f, -500.0f, 0.0f);

			//メニュー
			m_MenuObj.transform.localPosition = new Vector3(0.0f, 468.0f, 0.0f);

			//施錠
			m_LockImageObj.transform.localPosition = new Vector3(0.0f, 468.0f, 0.0f);

			//移動ボタン
			m_MoveButtonObj.transform.localPosition = new Vector3(0.0f, -320.0f, 0.0f);

			//アイテム
			m_ItemObj.transform.localPosition = new Vector3(0.0f, -428.0f, 0.0f);


			//自社広告バナー
			m_ClearMyAdsBannerButtonObj.transform.localPosition = new Vector3(0.0f, 470.0f, 0.0f);

			//クリアボタン
			m_ClearButtonObj.transform.localPosition = new Vector3(0.0f, -340.0f, 0.0f);

			//2027バナー
			m_BrarodexBannerButtonObj.transform.localPosition = new Vector3(0.0f, -500.0f, 0.0f);
		}
	}

	//タイトル表示
	private		void DispTitle()
	{
		//余剰アセットの解放
		Resources.UnloadUnusedAssets();

		//背景セット
		SetTitle();

		//パネルの背景非表示
		GameObject.FindWithTag("PanelWall").SendMessage("ClearScreen");

		//カメラ位置調整
		GameObject mainObj = Camera.main.gameObject;

		// Only the camera height changes between GENDAI and any other era value: 1.6 versus 21.6,
		// a 20-unit offset.
		if (ApplicationController.jidai == Const.Jidai.GENDAI)
		{
			mainObj.transform.localPosition = new Vector3(-1.09f, 1.6f, 1.73f);
		}
		else
		{
			mainObj.transform.localPosition = new Vector3(-1.09f, 21.6f, 1.73f);
		}

		mainObj.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 16.33f, 0.0f));

		//画角
		if (ApplicationController.onAspect919)
		{
			// The 9:19 layout widens the field of view from 90 to 99.7 degrees; the same pair of
			// values is used again in DispGameClearUI.
			mainObj.GetComponent<Camera>().fieldOfView = 99.7f;
		}
		else
		{
			mainObj.GetComponent<Camera>().fieldOfView = 90.0f;
		}

		// Resets the current screen index to 0 on every return to the title.
		ApplicationController.nowScreenNo = 0;

		m_TitleUIObj.SetActive(true);
		m_GameObj.SetActive(false);
		m_ClearObj.SetActive(false);

		GameObject.FindWithTag("ItemController").SendMessage("SetActiveItemCamera", false);

		//音をとめる
		GameObject[] gameControllerObjList = GameObject.FindGameObjectsWithTag("GameController");
		// Every object tagged GameController is told to stop its music, not only the first one
		// found.
		for (int i = 0; i < gameControllerObjList.Length; i++)
		{
			gameControllerObjList[i].SendMessage("StopMusic");
		}
	}

	//背景生成
	private		void SetTitle()
	{
		GameObject.FindWithTag("RoomController").SendMessage("SetRoom");
	}

	//ゲーム開始
	private void StartNewGame()
	{
		// The flag is set before DispGameScene, so it is already in place when DispGamePlay later
		// sends GameStart.
		ApplicationController.onNewGame = true;

		DispGameScene();
	}

	//ゲーム画面表示
	private		void DispGameScene()
	{
		// Goes through SendMessage to the object tagged UIController instead of calling
		// DispGamePlay directly.
		GameObject.FindWithTag("UIController").SendMessage("DispGamePlay");
	}

	//ロードしてゲーム開始
	private		void StartLoadGame()
	{
		ApplicationController.onNewGame = false;

		DispGameScene();
	}

	//ゲーム画面表示
	private		void DispGamePlay()
	{
		//プロローグを破棄
		if (m_TitleGameObj != null)
		{
			Destroy(m_TitleGameObj);
		}

		//背景生成
		SetTitle();

		// Exactly one root stays active: the game UI, never the title or clear UI.
		m_TitleUIObj.SetActive(false);
		m_GameObj.SetActive(true);
		m_ClearObj.SetActive(false);

		// Hides any lock image left over from an earlier session.
		m_LockImageObj.SetActive(false);

		//アイテムの初期化
		GameObject.FindWithTag("ItemController").SendMessage("InitItemProc");

		//ゲーム開始メソッドを実行
		GameObject.FindWithTag("GameController").SendMessage("GameStart");
	}

	//クリア
	private		void DispGameClear()
	{
		//終了情報保存
		ApplicationController.SaveEventInfoProc(0);

		m_TitleUIObj.SetActive(false);
		m_GameObj.SetActive(false);

		//パネルの背景非表示
		GameObject.FindWithTag("PanelWall").SendMessage("ClearScreen");

		//アイテムカメラ非表示
		GameObject.FindWithTag("ItemController").SendMessage("SetActiveItemCamera", false);

		// Started by name, so the string has to match the coroutine method name FlashImage.
		StartCoroutine("FlashImage");
	}

	/// <summary>
	/// Set by FlashImage and read by FadeOut, so FadeOut only works after FlashImage has run.
	/// </summary>
	private GameObject flashImageObj;

	//白フェードアウトしてゲームクリア表示へ
	private		IEnumerator FlashImage()
	{
		// Timeline of the clear effect: wait 1 s, fade in over 2.5 s (clear UI shown at 3.5 s),
		// wait 1 s, fade out over 1.5 s, so the white image is gone at about 6 s.
		yield return new WaitForSeconds(1.0f);

		//白フェードインイメージを表示する		
		flashImageObj = GameObject.FindWithTag("FadeObj").transform.Find("EscapeFlashImage").gameObject;
		flashImageObj.SetActive(true);

		Image image = flashImageObj.GetComponent<Image>();
		// Starts fully transparent so the tween below fades from alpha 0 to 255.
		image.color = new Color32(255, 255, 255, 0);

		//2.5秒かけて白くフェードインする
		DOTween.To(() => image.color, color => image.color = color, new Color32(255, 255, 255, 255), 2.5f).OnComplete(() =>
		{
			//クリア用UIを表示する
			DispGameClearUI();

			//白イメージをフェードアウトさせる
			StartCoroutine(FadeOut());
		});	
	}

	//白フェードアウト
	private		IEnumerator FadeOut()
	{
		yield return new WaitForSeconds(1.0f);

		// Re-fetches the Image from the shared field, because the local variable in FlashImage is
		// out of scope here.
		Image image = flashImageObj.GetComponent<Image>();

		//1.5秒かけて白イメージをフェードアウトさせる
		DOTween.To(() => image.color, color => image.color = color, new Color32(255, 255, 255, 0), 1.5f).OnComplete(() =>
		{
			//白イメージを非表示
			flashImageObj.SetActive(false);
		});
	}

	//ゲーム終了場面のUI表示
	private		void DispGameClearUI()
	{
		m_TitleUIObj.SetActive(false);
		m_GameObj.SetActive(false);
		// The roots are swapped while the white image fully covers the screen, which hides the
		// switch.
		m_ClearObj.SetActive(true);

		//4:3以下の解像度
		if(ApplicationController.onAspect34)
		{
			//縮小
			RectTransform congratsImage = m_ClearObj.transform.Find("CongratsImage").GetComponent<RectTransform>();
			// The 4:3 layout moves the congratulation image to y 200 and sizes it 800 by 800; the
			// 9:19 layout uses y 259 and 700 by 700.
			congratsImage.transform.localPosition = new Vector3(0.0f, 200.0f, 0.0f);
			congratsImage.sizeDelta = new Vector2(800.0f, 800.0f);
		}
		//9:19以下の解像度
		else if(ApplicationController.onAspect919)
        {
			//拡大
			RectTransform congratsImage = m_ClearObj.transform.Find("CongratsImage").GetComponent<RectTransform>();
			congratsImage.transform.localPosition = new Vector3(0.0f, 259.0f, 0.0f);
			congratsImage.sizeDelta = new Vector2(700.0f, 700.0f);
		}

		//カメラ位置調整
		GameObject mainObj = Camera.main.gameObject;

		// The clear camera pose is fixed and, unlike DispTitle, does not depend on the era.
		mainObj.transform.localPosition = new Vector3(-0.64f, 1.5f, 0.72f);
		mainObj.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 127.0f, 0.0f));
		
		//画角
		if (ApplicationController.onAspect919)
		{
			mainObj.GetComponent<Camera>().fieldOfView = 99.7f;
		}
		else
		{
			mainObj.GetComponent<Camera>().fieldOfView = 90.0f;
		}

		//背景生成
		SetClear();
	}

	//クリア背景生成
	private		void SetClear()
	{
		GameObject.FindWithTag("RoomController").SendMessage("SetClearObject");
	}

	//ゲーム画面非表示
	private		void UnDispGamePlay()
	{
		m_GameObj.SetActive(false);
	}

	//ヒント表示時の表示
	private		void DispHintUI()
	{
		m_GameObj.SetActive(false);
		// Hiding the game UI and the panel screen together leaves the hint board alone on screen;
		// UnDispHintUI restores both.
		GameObject.FindWithTag("PanelWall").SendMessage("UnDispScreen");
	}
	//ヒント非表示後の表示
	private		void UnDispHintUI()
	{
		m_GameObj.SetActive(true);
		GameObject.FindWithTag("PanelWall").SendMessage("DispScreen");
	}
	

	//メニューボタン(パネルの外側のもの)表示
	private void DispMenuButton()
	{
		m_MenuButtonGroupObj.SetActive(true);
	}
	//メニューボタン(パネルの外側のもの)非表示
	private void UnDispMenuButton()
	{
		m_MenuButtonGroupObj.SetActive(false);
	}

	//ゲームボタン(パネル関連)表示
	private void DispMenuButtonForZoomBoard()
	{
		//ゲームボタン表示
		m_GameButtonGroupObj.SetActive(true);

		//PanelWallCanvasのオブジェクト分ループ
		foreach (Transform panelObj in m_PanelWallCanvasObj.gameObject.transform)
		{
			GameObject panelGameObject = panelObj.gameObject;

			//PanelWallCanvasの子の画面ボタンを表示
			foreach (Transform child in panelGameObject.gameObject.transform)
			{
				// Compares the tag as a string, so the name has to match the tag set in the editor
				// exactly.
				if (child.tag == "UnitShikake")
				{
					child.gameObject.SetActive(true);
				}
			}
		}

		//メニューボタンを合わせて表示
		//※メニューボード表示中に一個前の画面によって非表示になっている場合があるので、表示させる
		if (!m_MenuButtonGroupObj.activeSelf)
		{
			m_MenuButtonGroupObj.SetActive(true);
		}
	}
	//ゲームボタン(パネル関連)非表示
	private void UnDispMenuButtonForZoomBoard()
	{
		//ゲームボタン非表示
		m_GameButtonGroupObj.SetActive(false);

		//PanelWallCanvasのオブジェクト分ループ
		foreach (Transform panelObj in m_PanelWallCanvasObj.gameObject.transform)
		{
			GameObject panelGameObject = panelObj.gameObject;

			//PanelWallCanvasの子の画面ボタンを非表示
			foreach (Transform child in panelGameObject.gameObject.transform)
			{
				if (child.tag == "UnitShikake")
				{
					child.gameObject.SetActive(false);
				}
			}
		}
	}


	//施錠オブジェクト表示
	private		void DispLockImage(bool _onDisp)
	{
		//施錠オブジェクト表示
		m_LockImageObj.SetActive(_onDisp);

		//施錠オブジェクトの固定
		if (_onDisp)
		{
			// LockKey is sent only when the image is shown; hiding the image sends nothing.
			m_LockImageObj.SendMessage("LockKey");
		}
	}

	//施錠オブジェクト解錠
	private		void UnlockLockImage()
	{
		//施錠オブジェクト表示
		if (!m_LockImageObj.activeSelf)
		{
			// Activates the lock image first, so the unlock can still be shown when it was hidden.
			m_LockImageObj.SetActive(true);
		}

		m_LockImageObj.SendMessage("UnlockKey");
	}

//アニメーション用
	//アイテムスロット表示
	private void SetActiveItemSlotForAnime(bool _active)
    {
		//アイテムレイヤー設定
		GameObject.FindWithTag("ItemController").SendMessage("SetActiveItemCamera", _active);

		//アイテムスロット表示
		m_ItemObj.SetActive(_active);
	}
	//タイムライン再生開始
	private		void StartTimeLine()
	{
		//ゲームボタン非表示
		m_GameButtonGroupObj.SetActive(false);

		//操作ロック
		ApplicationController.onTimeLineLock = true;
	}
	//タイムライン再生終了
	private		void EndTimeLine()
	{
		//ゲームボタン表示
		m_GameButtonGroupObj.SetActive(true);

		//操作ロック解除
		ApplicationController.onTimeLineLock = false;

		//メニューボタンが非表示の場合は表示する
		if (!m_MenuButtonGroupObj.activeSelf)
		{
			m_MenuButtonGroupObj.SetActive(true);
		}
	}

//個別ボード
	//メニューボード表示
	private void DispMenuBoard()
	{
		GameObject object1 = Instantiate(m_MenuBoardPrefab) as GameObject;
		//親オブジェクト設定
		object1.transform.SetParent(canvasParent, false);
		// SetParent with worldPositionStays false followed by a zero localPosition centres each
		// board on its parent; the other board methods repeat this pattern.
		object1.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
	}

	//遊び方表示
	private void DispHowToPlayBoard()
	{
		GameObject object1 = Instantiate(m_HowToPlayBoardPrefab) as GameObject;
		//親オブジェクト設定
		object1.transform.SetParent(canvasParent, false);
		object1.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
	}

	//言語設定表示
	private void DispLanguageBoard()
	{
		GameObject object1 = Instantiate(m_LanguageBoardPrefab) as GameObject;
		//親オブジェクト設定
		object1.transform.SetParent(canvasParent, false);
		object1.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
	}

	//SE/BGM設定表示
	private void DispSoundBoard()
	{
		GameObject object1 = Instantiate(m_SoundBoardPrefab) as GameObject;
		//親オブジェクト設定
		object1.transform.SetParent(canvasParent, false);
		object1.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
	}

	//アイテムズーム表示
	private void DispZoomItemBoard(ZoomItemInfo _info)
	{
		//既に表示されているズームボードを削除
		CheckDeleteZoomBoard();

		//画面表示
		GameObject object1 = Instantiate(m_ZoomItemBoardPrefab) as GameObject;
		//親オブジェクト設定
		object1.transform.SetParent(itemCanvasParent, false);
		object1.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

		// The zoom item info reaches the new board through SendMessage, so the prefab must have a
		// DispItem receiver.
		object1.SendMessage("DispItem", _info);
	}

	//既に表示されているズームボードを削除
	private void CheckDeleteZoomBoard()
    {
		// FindWithTag returns a single object, so only one tagged zoom board is removed per call.
		GameObject chkObj = GameObject.FindWithTag("ZoomItemBoard");

		if (chkObj != null)
		{
			//アイテム情報を手持ちに戻す
			for (int i = 0; i < ApplicationController.itemInfo.Length; i++)
			{
				// Only the first item marked ZOOM_ITEM goes back to GET_ITEM before the loop
				// breaks; the change is saved and that slot's frame is cleared.
				if (ApplicationController.itemInfo[i] == Const.ItemInfo.ZOOM_ITEM)
				{
					ApplicationController.itemInfo[i] = Const.ItemInfo.GET_ITEM;
					ApplicationController.SaveItemInfoProc();

					//フレーム表示クリア
					GameObject.FindWithTag("ItemController").SendMessage("ClearFrameImageItem", i);
					break;
				}
			}

			// The board is destroyed even when no item was marked as zoomed.
			Destroy(chkObj);
		}
	}

	//メモズーム表示
	private void DispZoomMemoBoard()
	{
		//既に表示されているズームボードを削除
		CheckDeleteZoomBoard();

		//画面表示
		GameObject object1 = Instantiate(m_ZoomMemoBoardPrefab) as GameObject;
		//親オブジェクト設定
		object1.transform.SetParent(itemCanvasParent, false);
		object1.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
	}

	//本ズーム表示
	private void DispZoomBookBoard()
	{
		//既に表示されているズームボードを削除
		CheckDeleteZoomBoard();

		//画面表示
		GameObject object1 = Instantiate(m_ZoomBookBoardPrefab) as GameObject;
		//親オブジェクト設定
		object1.transform.SetParent(itemCanvasParent, false);
		object1.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
	}

	//広告視聴表示
	private void DispWatchAdsBoard()
	{
		GameObject object1 = Instantiate(m_WatchAdsBoardPrefab) as GameObject;
		//親オブジェクト設定
		object1.transform.SetParent(canvasParent, false);
		object1.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
	}

	//広告視聴結果ボード表示
	private void DispWatchAdsAnswerBoard()
	{
		GameObject object1 = Instantiate(m_WatchAdsAnswerBoardPrefab) as GameObject;
		//親オブジェクト設定
		object1.transform.SetParent(canvasParent, false);
		object1.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
	}

	//新しくはじめる？ボード表示
	private void DispNewGameKakuninBoard()
	{
		GameObject object1 = Instantiate(m_NewGameKakuninBoardPrefab) as GameObject;
		//親オブジェクト設定
		object1.transform.SetParent(canvasParent, false);
		object1.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
	}

	//ヒントボード表示
	private void DispHintBoard()
	{
		// The tag check stops a second hint board from opening on repeated taps.
		GameObject chkObj = GameObject.FindWithTag("HintBoard");

		//すでにボードが表示されている場合は終了
		if (chkObj != null)
		{
			return;
		}

		GameObject object1 = Instantiate(m_HintBoardPrefab) as GameObject;
		//親オブジェクト設定
		object1.transform.SetParent(canvasParent, false);
		object1.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
	}

	//解答ボード表示
	private void DispAnswerBoard()
	{
		GameObject chkObj = GameObject.FindWithTag("AnswerBoard");

		//すでにボードが表示されている場合は終了
		if (chkObj != null)
		{
			return;
		}

		//ヒント画面表示中だった場合は消す
		GameObject hintObj = GameObject.FindWithTag("HintBoard");
		if (hintObj != null)
		{
			// Asks an open hint board to close itself so the answer board does not stack on top of
			// it.
			hintObj.SendMessage("CloseProc");
		}
        
		GameObject object1 = Instantiate(m_AnswerBoardPrefab) as GameObject;
		//親オブジェクト設定
		object1.transform.SetParent(canvasParent, false);
		object1.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
	}

	//広告視聴エラー表示
	private void DispErrorAdsBoard()
	{
		GameObject object1 = Instantiate(m_ErrorAdsBoardPrefab) as GameObject;
		//親オブジェクト設定
		object1.transform.SetParent(canvasParent, false);
		object1.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
	}

//デバッグ用
	//タイトル表示
	private		void DispDebugTitle()
	{
		//余剰アセットの解放
		Resources.UnloadUnusedAssets();

		//背景セット
		SetDebugTitle();
	}
	//デバッグ用タイトル設定
	private		void SetDebugTitle()
	{
		//背景セット
		DispTitle();

		//デバッグUI非表示
		GameObject.FindWithTag("ApplicationController").SendMessage("SetActiveDebugObj",false);

		// DispTitle has already activated this root; the Find calls below depend on the child
		// names shown.
		m_TitleUIObj.SetActive(true);

		//一定時間タイトルボタン群を非表示
		m_TitleUIObj.transform.Find("TitleButtonObj").gameObject.SetActive(false);
		m_TitleUIObj.transform.Find("TitleMenuButtonObj").gameObject.SetActive(false);
		m_TitleUIObj.transform.Find("MyAdsBannerButton").gameObject.SetActive(false);
		m_TitleUIObj.transform.Find("BrarodexBannerButton").gameObject.SetActive(false);

		// The four title children stay hidden for 5 s, then DispDelayTitleUI shows them again
		// along with the debug object.
		StartCoroutine(DispDelayTitleUI());
	}
	//一定時間経過後にUIを表示するメソッド(5秒)
	private IEnumerator DispDelayTitleUI()
	{
		yield return new WaitForSeconds(5.0f);

		m_TitleUIObj.transform.Find("TitleButtonObj").gameObject.SetActive(true);
		m_TitleUIObj.transform.Find("TitleMenuButtonObj").gameObject.SetActive(true);
		m_TitleUIObj.transform.Find("MyAdsBannerButton").gameObject.SetActive(true);
		m_TitleUIObj.transform.Find("BrarodexBannerButton").gameObject.SetActive(true);

		//デバッグ用オブジェクトを表示
		GameObject applicationObj = GameObject.FindWithTag("ApplicationController").gameObject;
		applicationObj.SendMessage("SetActiveDebugObj", true);
	}

//スクリーンショット用
	//画面共有用
	private		void DispDebugShare()
	{
		//デバッグタイトル設定
		SetDebugTitle();
	}

	//スクリーンショット用
	//一定時間経過後にUIを表示するメソッド(5秒)
	private void DispDebugScreenShot()
    {
		//一定時間非表示
		GameObject.FindWithTag("ApplicationController").SendMessage("SetActiveDebugObj", false);

		// Hides the debug object for 5 s, leaving the screen free of it for that time.
		StartCoroutine(DispDelayUI());
	}

	//一定時間経過後にUIを表示するメソッド(5秒)
	private IEnumerator DispDelayUI()
    {
		yield return new WaitForSeconds(5.0f);

		//デバッグ用オブジェクトを表示
		GameObject applicationObj = GameObject.FindWithTag("ApplicationController").gameObject;
		applicationObj.SendMessage("SetActiveDebugObj", true);
	}
}
