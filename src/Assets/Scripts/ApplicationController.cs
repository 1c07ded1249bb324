/*
 * Keeps saved and runtime game state in static fields that other scripts read and write. Awake
 * first resets progress with InitGameData, then sets each saved value from its PlayerPrefs entry
 * or a default, and records the two aspect checks. Start, which Unity runs after every Awake in
 * the scene, has the UIController set up its UI and show the title. The puzzle arrays are reset
 * here but neither loaded nor saved. A full-screen white image can be faded in and out with
 * DOTween.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ApplicationController : MonoBehaviour
{
	private	const	int		EVENT_MAX = 100;		//イベント数
	private	const	int		ITEM_MAX = 30;			//アイテム数
	private	const	int		ITEM_SLOT_NASHI = 99;	//アイテムスロット空き

	//保存データ
	public	static	int		saveGameOn;								//セーブデータ有無
	public	static	bool[]	eventInfo = new bool[EVENT_MAX];		//イベント情報
	public	static	int[]	itemInfo = new int[ITEM_MAX];			//アイテム状態
	/// <summary>
	/// Six slots, one per key in m_ItemKey; Awake and DeleteDataProc index both arrays with the
	/// same i.
	/// </summary>
	public	static	int[]	itemTBL = new int[6];					//アイテムスロット(99:空き)
	public	static	int		jidai;									//時代
	public	static	int		language;								//言語
	public	static	float	musicVolume;							//BGM音量
	public	static	float	effectVolume;							//SE音量
	public	static	int		dangoCount;								//団子の注文数
	public	static	int		icecreamCount;							//アイスクリームの注文数

	//しかけの状態
	public	static	int[]	shikakeTokei2Pass = new int[2];			//時計の針(0～11)
	public	static	int[]	shikakeJigsawPass = new int[4];			//ジグソーパズルの鍵(0～4)
	public	static	int[]	shikakeDial4Pass = new int[4];			//棚のダイヤル(0～4)
	public	static	int[]	shikakeSwitch5Pass = new int[5];		//扉のスイッチ(0～3)
	public	static	int[]	shikakeTakasa4Pass = new int[4];		//どら焼きの高さ(0～4)

	//ゲーム中の状態
	public	static	int		nowScreenNo;							//現在の画面
	public	static	int		beforeScreenNo;							//一つ前の画面
	public	static	int		hintNo;									//表示中のヒント
	public	static	bool	onMoveLock;								//画面移動ロック
	public	static	bool	onTimeLineLock;							//タイムライン再生中ロック
	public	static	bool	onNewGame;								//新しくはじめた
	public	static	bool	onHint;									//ヒント表示中
	public	static	bool	onAspect34;								//4:3以下の解像度
	public	static	bool	onAspect919;							//9:19以下の解像度
	public	static	bool	m_OnDispButtonArea = false;				//ボタン範囲を表示(デバッグ用)

	public	Image			m_FlashImage;							//タイムトラベル用フラッシュ
	public	GameObject		m_DebugObj;								//デバッグUI

	//アイテムスロットの保存キー
	private	static	readonly	string[]	m_ItemKey = {
		Const.PlayerPrefsKey.Item1, Const.PlayerPrefsKey.Item2, Const.PlayerPrefsKey.Item3,
		Const.PlayerPrefsKey.Item4, Const.PlayerPrefsKey.Item5, Const.PlayerPrefsKey.Item6 };

	//保存データ読込み
	void Awake()
	{
		InitGameData();

		saveGameOn = PlayerPrefs.GetInt(Const.PlayerPrefsKey.SaveGameOn, Const.SaveGame.DATA_NASHI);
		for (int i = 0; i < eventInfo.Length; i++)
		{
			// Each event has its own key, the EventInfo prefix plus the index (event 7 uses the
			// prefix followed by 7). A missing key reads as OFF, so false.
			eventInfo[i] = PlayerPrefs.GetInt(Const.PlayerPrefsKey.EventInfo + i, Const.EventInfo.OFF) == Const.EventInfo.ON;
		}
		for (int i = 0; i < itemInfo.Length; i++)
		{
			itemInfo[i] = PlayerPrefs.GetInt(Const.PlayerPrefsKey.ItemInfo + i, Const.ItemInfo.NO_ITEM);
		}
		for (int i = 0; i < itemTBL.Length; i++)
		{
			itemTBL[i] = PlayerPrefs.GetInt(m_ItemKey[i], ITEM_SLOT_NASHI);
		}
		jidai = PlayerPrefs.GetInt(Const.PlayerPrefsKey.Jidai, Const.Jidai.GENDAI);
		language = PlayerPrefs.GetInt(Const.PlayerPrefsKey.Language, Const.Language.ENGLISH);
		musicVolume = PlayerPrefs.GetFloat(Const.PlayerPrefsKey.MusicVolume, 1.0f);
		effectVolume = PlayerPrefs.GetFloat(Const.PlayerPrefsKey.EffectVolume, 1.0f);
		dangoCount = PlayerPrefs.GetInt(Const.PlayerPrefsKey.DangoCount, 0);
		icecreamCount = PlayerPrefs.GetInt(Const.PlayerPrefsKey.IceCreamCount, 0);

		//画面の縦横比
		GetAspect getAspect = new GetAspect();
		onAspect34 = getAspect.CheckAspect34();
		onAspect919 = getAspect.CheckAspect919();
	}

	//タイトル表示(全オブジェクトのAwake後)
	void Start()
	{
		GameObject uiObj = GameObject.FindWithTag("UIController");
		uiObj.SendMessage("InitUI");
		uiObj.SendMessage("DispTitle");
	}

	//ゲームデータ初期化(設定はそのまま)
	private static void InitGameData()
	{
		// Events become false and each puzzle array goes back to all zeros. Items and slots are
		// filled with their no-item and empty values rather than zero.
		System.Array.Clear(eventInfo);
		System.Array.Fill(itemInfo, Const.ItemInfo.NO_ITEM);
		System.Array.Fill(itemTBL, ITEM_SLOT_NASHI);
		jidai = Const.Jidai.GENDAI;
		dangoCount = 0;
		icecreamCount = 0;
		System.Array.Clear(shikakeTokei2Pass);
		System.Array.Clear(shikakeJigsawPass);
		System.Array.Clear(shikakeDial4Pass);
		System.Array.Clear(shikakeSwitch5Pass);
		System.Array.Clear(shikakeTakasa4Pass);
		onMoveLock = false;
		onTimeLineLock = false;
	}

	//セーブデータがない時の初期化(タイトル・ゲーム開始時)
	private void NoSaveGameDataInit()
	{
		// With a save present, the values Awake loaded are kept.
		if (saveGameOn == Const.SaveGame.DATA_NASHI)
		{
			InitGameData();
		}
	}

	//はじめから：進行データを削除
	private void DeleteDataProc()
	{
		// Writes the reset values back so the next Awake loads a fresh game. saveGameOn and the
		// puzzle arrays are not written. PlayerPrefs.Save runs only at the end, inside
		// SaveItemInfoProc.
		InitGameData();

		for (int i = 0; i < eventInfo.Length; i++)
		{
			PlayerPrefs.SetInt(Const.PlayerPrefsKey.EventInfo + i, Const.EventInfo.OFF);
		}
		for (int i = 0; i < itemTBL.Length; i++)
		{
			PlayerPrefs.SetInt(m_ItemKey[i], itemTBL[i]);
		}
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.Jidai, jidai);
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.DangoCount, dangoCount);
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.IceCreamCount, icecreamCount);
		SaveItemInfoProc();
	}

	//イベント情報保存
	public static void SaveEventInfoProc(int _eventNo)
	{
		// _eventNo must be 0 to 99, or the array access throws before anything is stored. Each
		// call flushes PlayerPrefs at once.
		eventInfo[_eventNo] = true;
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.EventInfo + _eventNo, Const.EventInfo.ON);
		PlayerPrefs.Save();
	}

	//アイテム情報保存
	public static void SaveItemInfoProc()
	{
		for (int i = 0; i < itemInfo.Length; i++)
		{
			PlayerPrefs.SetInt(Const.PlayerPrefsKey.ItemInfo + i, itemInfo[i]);
		}
		PlayerPrefs.Save();
	}

	//_time秒かけて画面を白くする
	private void FlashOut(float _time)
	{
		m_FlashImage.gameObject.SetActive(true);
		// Alpha is set to 0 first, so the fade always starts from clear. FlashIn fades from
		// whatever color the image has at that moment.
		m_FlashImage.color = new Color32(255, 255, 255, 0);
		DOTween.To(() => m_FlashImage.color, color => m_FlashImage.color = color, new Color32(255, 255, 255, 255), _time);
	}

	//_time秒かけて白を消す
	private void FlashIn(float _time)
	{
		// The image is switched off only when the fade ends, so it keeps covering the screen while
		// it fades.
		DOTween.To(() => m_FlashImage.color, color => m_FlashImage.color = color, new Color32(255, 255, 255, 0), _time).OnComplete(() =>
		{
			m_FlashImage.gameObject.SetActive(false);
		});
	}

	//デバッグUI表示切替
	private void SetActiveDebugObj(bool _active)
	{
		m_DebugObj.SetActive(_active);
	}
}
