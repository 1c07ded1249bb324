/*
 * Runs a dango-order minigame: an animal slides in, a random three-ball order is shown, and the
 * player builds a skewer by tapping colour buttons and then hands it over. DobutsuYattekuru starts
 * each round, OnKushiButton creates the skewer through DispDango, and the three colour buttons
 * fill slots through ButtonProc and DangoSasu. OnTakeOutButton runs DangoOku, which compares
 * m_DangoStatus with m_OrderStatus slot by slot and sends the result to the animal. The flags
 * m_OnDispKushi and m_OnDangoSasu gate input between these steps. Success raises a saved counter
 * that drives the score sprite, and five successes grant an item and stop new animals.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using PathologicalGames;

public class Screen666 : ScreenController
{
	/// <summary>
	/// キャラクターゲームオブジェクト
	/// </summary>
	private GameObject m_CharaObj = null;

	/// <summary>
	/// 再生するキャラクター（添え字）
	/// </summary>
	private int m_CharaIdx = 0;

	/// <summary>
	/// テスト用キャラクター表示するかどうか
	/// </summary>
	public bool m_OnTestChara = false;

	/// <summary>
	/// テスト用キャラクター名
	/// </summary>
	public string m_TestCharaName;

	/// <summary>
	/// Resource names under Original/ for the visiting animals, used in turn through m_CharaIdx and
	/// wrapped back to 0 after the last.
	/// </summary>
	[SerializeField]
	public string[] m_CharaName = new string[5];

	/// <summary>
	/// だんご生成用ゲームオブジェクト
	/// </summary>
	private GameObject m_DangoObj = null;

	/// <summary>
	/// だんご玉ゲームオブジェクト
	/// </summary>
	private GameObject[] m_DangoTamaObj = new GameObject[3];

	/// <summary>
	/// だんごあんこ玉ゲームオブジェクト
	/// </summary>
	private GameObject[] m_DangoAnkoTamaObj = new GameObject[3];

	/// <summary>
	/// だんご種類定数：なし
	/// </summary>
	private const int DANGO_NASHI = 0;
	/// <summary>
	/// だんご種類定数：白
	/// </summary>
	private const int DANGO_SHIRO = 1;
	/// <summary>
	/// だんご種類定数：ピンク
	/// </summary>
	private const int DANGO_PINK = 2;
	/// <summary>
	/// だんご種類定数：緑
	/// </summary>
	private const int DANGO_MIDORI = 3;

	/// <summary>
	/// 刺しただんご種類
	/// </summary>
	private int[] m_DangoStatus = new int[3];

	/// <summary>
	/// だんご皿位置
	/// </summary>
	private readonly Vector3 m_DangoSaraPos = new Vector3(-3.0278f, 21.0480f, 6.0900f);

	/// <summary>
	/// だんご角台位置
	/// </summary>
	private readonly Vector3 m_DangoKakudaiPos = new Vector3(-2.921f, 21.269f, 6.996f);

	/// <summary>
	/// だんご刺し終点（下）位置
	/// </summary>
	private readonly float[] m_DangoSashitaPos = new float[]{ -0.0047f, -0.0961f, -0.1872f };

	/// <summary>
	/// だんご刺し前位置
	/// </summary>
	private readonly Vector3 m_DangoSasuMaePos = new Vector3(-0.275f, 0.0021f, -0.0012f);

	/// <summary>
	/// だんご色：白
	/// </summary>
	private readonly Color32 COLOR_SHIRO = new Color32(234, 234, 234, 255);

	/// <summary>
	/// だんご色：緑
	/// </summary>
	private readonly Color32 COLOR_MIDORI = new Color32(121, 164, 76, 255);

	/// <summary>
	/// だんご色：ピンク
	/// </summary>
	private readonly Color32 COLOR_PINK = new Color32(251,107,116, 255);

	/// <summary>
	/// だんご画像
	/// </summary>
	private Image[] m_DangoImage = new Image[3];

	/// <summary>
	/// Order sprites are indexed by kind minus one: index 0 is white, 1 is pink and 2 is green,
	/// matching DANGO_SHIRO through DANGO_MIDORI.
	/// </summary>
	public Sprite[] m_DangoSprite = new Sprite[3];

	/// <summary>
	/// お題だんご種類
	/// </summary>
	private int[] m_OrderStatus = new int[3];

	/// <summary>
	/// 取出しボタンゲームオブジェクト
	/// </summary>
	private GameObject m_TakeoutButtonObj = null;

	/// <summary>
	/// 戻すボタンゲームオブジェクト
	/// </summary>
	private GameObject m_RecycleButtonObj = null;

	/// <summary>
	/// 正誤スコア（ゲンコ）ゲームオブジェクト
	/// </summary>
	private GameObject m_OrderObj = null;

	/// <summary>
	/// ポイント画像
	/// </summary>
	private Image m_PointImage = null;

	/// <summary>
	/// Score sprites are indexed directly by ApplicationController.dangoCount, so six entries cover
	/// counts 0 through 5.
	/// </summary>
	[SerializeField]
	public Sprite[] m_PointSprite = new Sprite[6];

	/// <summary>
	/// カウントアップテキストプレハブ
	/// </summary>
	public GameObject m_CountUpTextPrefab = null;

	/// <summary>
	/// スコアオブジェクト
	/// </summary>
	private GameObject m_ScoreObj = null;

	/// <summary>
	/// 吹き出しプレハブ
	/// </summary>
	private GameObject m_FukidashiPrefab = null;

	//====================================================================================================
	protected override void Start()
	{
		// m_OnDangoSasu starts true so the colour buttons stay blocked until the first animal has
		// arrived and the tween in DobutsuYattekuru clears it.
		m_OnDispKushi = false;
		m_OnDangoSasu = true;

		m_CharaIdx = 0;

		m_TakeoutButtonObj = this.gameObject.transform.Find("TakeoutButton").gameObject;
		m_RecycleButtonObj = this.gameObject.transform.Find("RecycleButton").gameObject;

		m_OrderObj = this.gameObject.transform.Find("Order").gameObject;
		m_DangoImage[0] = this.gameObject.transform.Find("Order/dango1").GetComponent<Image>();
		m_DangoImage[1] = this.gameObject.transform.Find("Order/dango2").GetComponent<Image>();
		m_DangoImage[2] = this.gameObject.transform.Find("Order/dango3").GetComponent<Image>();

		m_ScoreObj = this.gameObject.transform.Find("Score").gameObject;
		m_PointImage = this.gameObject.transform.Find("Score/pointImage").GetComponent<Image>();

		m_TakeoutButtonObj.SetActive(false);
		m_RecycleButtonObj.SetActive(false);
		m_OrderObj.SetActive(false);
		m_ScoreObj.SetActive(true);

		// Restores the score display from the saved count; for example, a count of 2 shows
		// m_PointSprite[2].
		m_PointImage.sprite = m_PointSprite[ApplicationController.dangoCount];

		m_FukidashiPrefab = Resources.Load("Original/fukidashi") as GameObject;

		// Paired with the DispDobutsuKako message that GetItem sends once the item stage is
		// reached.
		GameObject.FindWithTag("RoomController").SendMessage("UnDispDobutsuKako");

		// Called last because base.Start may run MoveEndProc synchronously when the camera does
		// not move. MoveEndProc starts DobutsuYattekuru, which needs every reference looked up
		// above.
		base.Start();
	}

	protected override void MoveEndProc()
	{
		base.MoveEndProc();

		// Each arrival on this screen starts a new round after the shared arrival handling.
		DobutsuYattekuru();
	}

	//====================================================================================================
	/// <summary>
	/// オブジェクト消去
	/// </summary>
	private void OnDestroy()
	{
		// The animal and the skewer are instantiated without a parent, so they are not removed
		// with this screen and must be destroyed here.
		if(m_CharaObj != null)
		{
			Destroy(m_CharaObj);
		}

		if(m_DangoObj != null)
		{
			Destroy(m_DangoObj);
		}
	}

	//====================================================================================================
	/// <summary>
	/// どうぶつ登場
	/// </summary>
	private void DobutsuYattekuru()
	{
		// Clearing first means a round never starts with balls left over from a previous skewer.
		ClearDangoStatus();

		string charaName;
		if (m_OnTestChara)
		{
			charaName = m_TestCharaName;
		}
		else
		{
			charaName = m_CharaName[m_CharaIdx];
		}
		// Instantiated at the scene root from Resources; the name must match an asset under
		// Original/.
		m_CharaObj = Instantiate(Resources.Load("Original/" + charaName)) as GameObject;

		m_CharaObj.transform.localPosition = new Vector3(-0.900f, 20.561f, 4.870f);
		m_CharaObj.transform.localRotation = Quaternion.identity;
		m_CharaObj.gameObject.tag = "DobutsuOrder";

		// The animal slides in over 2 s, and only then are the order shown, the recycle button
		// enabled and the colour buttons unblocked.
		m_CharaObj.transform.DOLocalMoveX(-2.956f, 2f).OnComplete(() =>
		{
			DispOrder();
			m_RecycleButtonObj.SetActive(true);
			m_OnDangoSasu = false;
		});
	}

	/// <summary>
	/// だんご状態 CLEAR
	/// </summary>
	private void ClearDangoStatus()
	{
		for(int i = 0; i < m_DangoStatus.Length; i++)
		{
			m_DangoStatus[i] = DANGO_NASHI;
		}
	}

	/// <summary>
	/// だんご表示
	/// </summary>
	private void DispOrder()
	{
		for(int i = 0; i < m_OrderStatus.Length; i++)
		{
			// Unity's integer Random.Range excludes the maximum, so each slot gets 1, 2 or 3 and
			// never DANGO_NASHI. Repeats are allowed, for example 3, 3, 1.
			m_OrderStatus[i] = Random.Range(1, 4);

			// Converts the kind constant to a sprite index; for example, DANGO_MIDORI (3) uses
			// m_DangoSprite[2].
			int dangoShurui = m_OrderStatus[i] - 1;
			m_DangoImage[i].sprite = m_DangoSprite[dangoShurui];
		}

		m_OrderObj.SetActive(true);

		// Cleared so the player must tap the skewer button to start a fresh skewer for this order.
		m_OnDispKushi = false;
	}

	/// <summary>
	/// 仮の串ボタン
	/// </summary>
	public void OnKushiButton()
	{
		// Taps are ignored until an order is on screen and while a skewer already exists, so there
		// is one skewer per order unless OnRecycleButton resets it.
		if(m_OrderObj.activeSelf == false)
		{
			return;
		}

		if(m_OnDispKushi){ return; }

		DispDango();
	}
	
	//====================================================================================================
	// だんご
	//====================================================================================================
	private bool m_OnDispKushi = false;
	/// <summary>
	/// Set while a ball is being added, which blocks further colour taps; it is also true from
	/// Start until the first animal arrives.
	/// </summary>
	private bool m_OnDangoSasu = false;
	/// <summary>
	/// White button; the green and pink buttons below go through the same ButtonProc.
	/// </summary>
	public void OnDangoButton1()
	{
		ButtonProc(DANGO_SHIRO);
	}
	
	/// <summary>
	/// だんごボタン処理
	/// </summary>
	/// <param name="_dangoShurui">だんご種類定数</param>
	private void ButtonProc(int _dangoShurui)
	{
		// A tap counts only when a skewer is shown, an order is visible, the third slot is still
		// empty and no ball is being added; otherwise it is dropped silently.
		if(m_OnDispKushi == false){ return; }
		if(m_OrderObj.activeSelf == false){ return; }
		if(m_DangoStatus.Length > 2 && m_DangoStatus[2] != DANGO_NASHI) { return; }
		if(m_OnDangoSasu){ return; }

		m_OnDangoSasu = true;
		
		DangoSasu(_dangoShurui);
	}
	
	/// <summary>
	/// だんご表示
	/// </summary>
	private void DispDango()
	{
		// Marked first so OnKushiButton and ButtonProc see the skewer as present.
		m_OnDispKushi = true;
		
		// Any previous skewer is replaced rather than kept.
		if(m_DangoObj != null)
		{
			Destroy(m_DangoObj);
		}
		
		m_DangoObj = Instantiate(Resources.Load("Original/dango")) as GameObject;
		
		m_DangoObj.transform.localPosition = m_DangoKakudaiPos;
		// Placed on the stand, tilted 45 degrees; DangoOku later moves it from here to the plate.
		m_DangoObj.transform.localRotation = Quaternion.Euler(0f, 0f, -45f);
		
		m_DangoTamaObj[0] = m_DangoObj.transform.Find("dango1").gameObject;
		m_DangoTamaObj[1] = m_DangoObj.transform.Find("dango2").gameObject;
		m_DangoTamaObj[2] = m_DangoObj.transform.Find("dango3").gameObject;
		// All three balls start hidden and appear one by one as DangoSasu fills the slots.
		for(int i = 0; i < m_DangoTamaObj.Length; i++)
		{
			m_DangoTamaObj[i].SetActive(false);
		}
		
		m_DangoAnkoTamaObj[0] = m_DangoObj.transform.Find("dango1/dango1_anko").gameObject;
		m_DangoAnkoTamaObj[1] = m_DangoObj.transform.Find("dango2/dango2_anko").gameObject;
		m_DangoAnkoTamaObj[2] = m_DangoObj.transform.Find("dango3/dango3_anko").gameObject;
		// The bean overlays start hidden too; DangoSasu shows one only for a green ball.
		for(int i = 0; i < m_DangoAnkoTamaObj.Length; i++)
		{
			m_DangoAnkoTamaObj[i].SetActive(false);
		}
	}
	
	/// <summary>
	/// だんご刺す
	/// </summary>
	/// <param name="_dangoShurui">だんご種類定数</param>
	private void DangoSasu(int _dangoShurui)
	{
		// ButtonProc has already ensured a free slot, so the loop finds one; slots fill in order
		// 0, 1, 2.
		int dangoIdx = 0;
		// 一個目に刺したのか二個目なのか
		for(int i = 0; i < m_DangoStatus.Length; i++)
		{
			if(m_DangoStatus[i] == DANGO_NASHI)
			{
				m_DangoStatus[i] = _dangoShurui;
				dangoIdx = i;
				break;
			}
		}

		// Cleared right away, so the next tap is accepted even while this ball's slide is still
		// playing.
		m_OnDangoSasu = false;
		
		m_DangoTamaObj[dangoIdx].SetActive(true);
		// The ball starts off the tip of the skewer and then slides down to its slot.
		m_DangoTamaObj[dangoIdx].transform.localPosition = m_DangoSasuMaePos;
		
		// Reading .material gives this renderer its own material instance, so colouring one ball
		// leaves the others unchanged.
		Material material = m_DangoTamaObj[dangoIdx].GetComponent<MeshRenderer>().material;

		if(m_DangoStatus[dangoIdx] == DANGO_SHIRO)
		{
			material.SetColor("_Color", COLOR_SHIRO);
		}
		else if(m_DangoStatus[dangoIdx] == DANGO_MIDORI)
		{
			material.SetColor("_Color", COLOR_MIDORI);
			m_DangoAnkoTamaObj[dangoIdx].SetActive(true);
		}
		else
		{
			// Any other kind, which from the three buttons can only be DANGO_PINK.
			material.SetColor("_Color", COLOR_PINK);
		}

		// The takeout button appears only after the third ball is placed, and only once its slide
		// ends.
		if(m_DangoStatus.Length > 2
			&& m_DangoStatus[2] != DANGO_NASHI)
		{
			m_DangoTamaObj[dangoIdx].transform.DOLocalMoveX(m_DangoSashitaPos[dangoIdx], 1f).OnComplete(() =>
			{
				m_TakeoutButtonObj.SetActive(true);
			});
		}
		else
		{
			// Slots 0 and 1 end at X = -0.0047 and -0.0961; slot 2 ends at -0.1872.
			m_DangoTamaObj[dangoIdx].transform.DOLocalMoveX(m_DangoSashitaPos[dangoIdx], 1f);
		}
	}

	public void OnDangoButton2()
	{
		ButtonProc(DANGO_MIDORI);
	}
	public void OnDangoButton3()
	{
		ButtonProc(DANGO_PINK);
	}
	
	/// <summary>
	/// 取出しボタン
	/// </summary>
	public void OnTakeOutButton()
	{
		// Movement buttons are hidden and movement is locked while the skewer is handed over;
		// DobutsuKaeru undoes both.
		GameObject.FindWithTag("PanelWall").SendMessage("UnDispMoveButton");
		
		ApplicationController.onMoveLock = true;

		DangoOku();
	}
	
	/// <summary>
	/// だんご置く（取出す）
	/// </summary>
	private void DangoOku()
	{
		// Both buttons are hidden so the skewer cannot be reset or handed over twice during the
		// animation.
		m_TakeoutButtonObj.SetActive(false);
		m_RecycleButtonObj.SetActive(false);

		Sequence mySequence = DOTween.Sequence();
		// The skewer moves to the plate while the joined rotation turns it over during the same 1
		// s.
		mySequence.Append(m_DangoObj.transform.DOLocalMove(m_DangoSaraPos, 1f).OnComplete(() =>
		{
			m_OnDangoSasu = false;
			m_OrderObj.SetActive(false);

			Debug.Log("m_OrderStatus = " + m_OrderStatus[0] + " " + m_OrderStatus[1] + " " + m_OrderStatus[2]);
			Debug.Log("m_DangoStatus = " + m_DangoStatus[0] + " " + m_DangoStatus[1] + " " + m_DangoStatus[2]);

			// A match needs the same kind in the same position. An order of 1, 3, 2 is met by
			// white, green, pink in that order, not by the same balls in another order.
			if(m_OrderStatus[0] == m_DangoStatus[0]
				&& m_OrderStatus[1] == m_DangoStatus[1]
				&& m_OrderStatus[2] == m_DangoStatus[2])
			{
				// The result goes to the animal object as a bool through SendMessage.
				m_CharaObj.SendMessage("TakeOutDango", true);
			}
			else
			{
				m_CharaObj.SendMessage("TakeOutDango", false);
			}

		}));
		mySequence.Join(m_DangoObj.transform.DORotate(new Vector3(-70f, 0f, 180f), 1f));
	}
	
	/// <summary>
	/// どうぶつキタキタ
	/// </summary>
	private IEnumerator DobutsuSeikai()
	{
		// Waits briefly, then shows the success speech bubble, the heart effect and the sound.
		yield return new WaitForSeconds(0.3f);

		GameObject fukidashiObj = Instantiate(m_FukidashiPrefab, new Vector3(-2.491f, 21.600f, 5.861f), Quaternion.identity);
		// Effects come from the PoolManager pool named Effect, which must contain this prefab.
		Transform effPrefab = PoolManager.Pools["Effect"].prefabs["CFXM2_PickupHeart3"];
		PoolManager.Pools["Effect"].Spawn(effPrefab, new Vector3(-2.498f, 21.594f, 5.906f), Quaternion.Euler(new Vector3(-90f, 0f, 0f)));
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySeikaiSound");

		yield return new WaitForSeconds(1.5f);

		// The bubble stays for 1.5 s.
		Destroy(fukidashiObj);

		// The count is saved at once, so progress survives a restart; at a count of 5, the score
		// sprite index 5 is the last of six.
		ApplicationController.dangoCount++;
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.DangoCount, ApplicationController.dangoCount);
		PlayerPrefs.Save();

		m_PointImage.sprite = m_PointSprite[ApplicationController.dangoCount];

		GameObject parent = GameObject.FindWithTag("PanelWall").transform.Find("PanelWallCanvas").gameObject;
		// The count-up text is placed on the wall canvas, not on this screen.
		GameObject countUpObj = Instantiate(m_CountUpTextPrefab, parent.transform);
		countUpObj.transform.localPosition = new Vector3(-250f, -216, 0f);

		// Reaching five successes records event 32 and moves on to the item stage.
		if (ApplicationController.dangoCount >= 5)
		{
			ApplicationController.SaveEventInfoProc(32);
			StartCoroutine(GetItem());
		}
	}

	private IEnumerator GetItem()
	{
		yield return new WaitForSeconds(1f);
		
		// The item is granted and event 33 saved only if the item is not already held, so it is
		// never given twice.
		if(ApplicationController.itemInfo[Const.Item.KINE] == Const.ItemInfo.NO_ITEM)
		{
			GameObject.FindWithTag("ItemController").SendMessage("GetItem", Const.Item.KINE);
			ApplicationController.SaveEventInfoProc(33);
		}
		
		// Hides the score panel and restores the room state that Start hid with UnDispDobutsuKako.
		m_ScoreObj.SetActive(false);
		GameObject.FindWithTag("RoomController").SendMessage("DispDobutsuKako");
	}
	
	/// <summary>
	/// どうぶつはかえる
	/// </summary>
	private IEnumerator DobutsuKaeru()
	{
		yield return new WaitForSeconds(1f);
		
		// After a 1 s pause, the animal slides back to its entry X of -0.900 over 2 s and is then
		// removed.
		m_CharaObj.transform.DOLocalMoveX(-0.900f, 2f).OnComplete(() =>
		{
			Destroy(m_CharaObj);

			GameObject.FindWithTag("PanelWall").SendMessage("DispMoveButton");
			
			// Clears the lock set by OnTakeOutButton.
			ApplicationController.onMoveLock = false;

			// Below five successes a new animal follows; at five the chain of rounds stops.
			if(ApplicationController.dangoCount < 5)
			{
				m_CharaIdx++;
				// Wraps the index: with five names, index 4 moves to 5 and resets to 0.
				if(m_CharaIdx > m_CharaName.Length - 1)
				{
					m_CharaIdx = 0;
				}
				DobutsuYattekuru();
			}
		});
	}

	/// <summary>
	/// もどすボタン
	/// </summary>
	public void OnRecycleButton()
	{
		// Resets the skewer so the same order can be retried; the order itself stays on screen.
		m_TakeoutButtonObj.SetActive(false);
		
		for(int i = 0; i < m_DangoStatus.Length; i++)
		{
			m_DangoStatus[i] = DANGO_NASHI;
		}
		
		if(m_DangoObj != null)
		{
			Destroy(m_DangoObj);
		}
		
		m_OnDispKushi = false;
		m_OnDangoSasu = false;
	}
	
	/// <summary>
	/// どうぶつざんねん
	/// </summary>
	private IEnumerator DobutsuMatigai()
	{
		// The failure counterpart of DobutsuSeikai shows a bubble, a failure effect and a sound,
		// and leaves the count unchanged.
		yield return new WaitForSeconds(0.3f);
		
		GameObject fukidashiObj = Instantiate(m_FukidashiPrefab, new Vector3(-2.491f, 21.6f, 6.001f), Quaternion.identity);
		Transform effPrefab = PoolManager.Pools["Effect"].prefabs["EFF_sippai"];
		PoolManager.Pools["Effect"].Spawn(effPrefab, new Vector3(-2.518f, 21.606f, 6.103f), Quaternion.Euler(new Vector3(-90f, 0f, 0f)));
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayHuseikaiSound");
		
		yield return new WaitForSeconds(1.5f);
		
		Destroy(fukidashiObj);
	}
}
