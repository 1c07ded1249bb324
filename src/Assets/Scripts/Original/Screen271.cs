/*
 * Runs the ice cream serving game on this screen. After the camera arrives, a character walks in
 * and an order of random flavors appears. The player taps the cone, then taps flavor buttons to
 * stack scoops while the ICECREAM_DISH item is selected. Takeout compares the scoops slot by slot
 * with the order and sends the result to the character through TakeOutIceCream; the success
 * routine raises ApplicationController.icecreamCount and saves it. The order size grows with that
 * count (1, 2, then 3), and at 5 the dish is removed, event 9 is set and no further character is
 * spawned.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// 画面№の制御
/// ギミック接続
/// </summary>
public class Screen271 : ScreenController
{
    /// <summary>
    /// Current visiting character, instantiated at scene root; DoDobutsuKaeru destroys it when it
    /// leaves, and OnDestroy removes it if still present.
    /// </summary>
    GameObject m_CharaObj;
    /// <summary>
    /// Prefab names under Resources/Original, visited in turn through m_CharaIdx, which wraps back
    /// to 0 after the last entry.
    /// </summary>
    public string[] m_CharaName = new string[5];
    int m_CharaIdx;
    /// <summary>
    /// When set, every visit uses m_TestCharaName instead of the rotation.
    /// </summary>
    public bool m_OnTestChara;
    public string m_TestCharaName;

    /// <summary>
    /// Cone object with three scoop children, recreated on each cone tap.
    /// </summary>
    GameObject m_IceCreamObj;
    GameObject[] m_IceCreamTamaObj = new GameObject[3];
    /// <summary>
    /// Final target of the takeout tween in IceCreamStandOku.
    /// </summary>
    readonly Vector3 m_IcrCreamTatePos = new Vector3(-2.9919f, 1.1309f, 6.0641f);
    /// <summary>
    /// Spawn position of the cone when the cone button is tapped.
    /// </summary>
    readonly Vector3 m_IceCreamKakudaiPos = new Vector3(-2.979f, 1.269f, 6.996f);
    /// <summary>
    /// Local resting position of each scoop slot, bottom to top; the index matches the slot in
    /// m_IceCreamStatus.
    /// </summary>
    readonly Vector3[] m_IceCreamNosetaPos = new Vector3[]
    {
        new Vector3(0.0006f, 0.1206f, -0.0011f),
        new Vector3(-0.0101f, 0.1724f, -0.0011f),
        new Vector3(0.006f, 0.2326f, -0.0011f),
    };
    /// <summary>
    /// Local start point above the cone from which each new scoop tweens down to its slot.
    /// </summary>
    readonly Vector3 m_IceCreamNoseruMaePos = new Vector3(0.006f, 0.284f, 0.003f);

    /// <summary>
    /// Order sprites are indexed by flavor code minus one, since the codes run from 1 to 5.
    /// </summary>
    public Sprite[] m_IceCreamSprite = new Sprite[5];
    // 何もなし
    const int ICECREAM_NASHI = 0;
    // "イチゴ"
    const int ICECREAM_STRAWBERRY = 1;
    // "チョコ"
    const int ICECREAM_CHOCO = 2;
    // "バニラ"
    const int ICECREAM_VANILLA = 3;
    // "抹茶"
    const int ICECREAM_MATCHA = 4;
    //  "ブドウ"
    const int ICECREAM_GRAPE = 5;
    /// <summary>
    /// Scoop material colors; IceCreamOku picks one per flavor code and falls back to grape for any
    /// code not matched earlier.
    /// </summary>
    readonly Color32 COLOR_STRAWBERRY = new Color32((byte)255, (byte)139, (byte)139, (byte)255);
    readonly Color32 COLOR_CHOCO = new Color32((byte)116, (byte)86, (byte)57, (byte)255);
    readonly Color32 COLOR_VANILLA = new Color32((byte)253, (byte)225, (byte)179, (byte)255);
    readonly Color32 COLOR_MATCHA = new Color32((byte)93, (byte)122, (byte)55, (byte)255);
    readonly Color32 COLOR_GRAPE = new Color32((byte)141, (byte)97, (byte)156, (byte)255);

    /// <summary>
    /// Flavor code per scoop slot, with 0 meaning empty; slots are always filled from index 0
    /// upward and cleared all at once.
    /// </summary>
    int[] m_IceCreamStatus = new int[3];

    GameObject[] m_IceCreamImageObj = new GameObject[3];
    Image[] m_IceCreamImage = new Image[3];
    /// <summary>
    /// Requested flavor per slot. Entries past the current order size are never written, so they
    /// stay 0 from initialization while icecreamCount does not drop, which matches the empty scoop
    /// slots at comparison.
    /// </summary>
    int[] m_OrderStatus = new int[3];
    /// <summary>
    /// True once a cone is on screen; flavor buttons need it, and the cone button is refused while
    /// it is set.
    /// </summary>
    bool m_OnDispIceCream;
    /// <summary>
    /// Blocks flavor buttons while true; Start sets it so nothing can be stacked before the first
    /// character finishes walking in.
    /// </summary>
    bool m_OnIceCreamOku;

    GameObject m_TakeoutButtonObj;
    GameObject m_RecycleButtonObj;

    GameObject m_OrderObj;
    GameObject m_OrderIceCreamObj;
    /// <summary>
    /// Score sprites are indexed directly by icecreamCount, so six entries cover counts 0 to 5.
    /// </summary>
    public Sprite[] m_PointSprite = new Sprite[6];
    Image m_PointImage;
    /// <summary>
    /// Count-up text spawned under PanelWallCanvas on each success.
    /// </summary>
    public GameObject m_CountUpTextPrefab;
    GameObject m_ScoreObj;
    GameObject m_FukidashiPrefab;

    /// <summary>
    /// Caches child UI by path, hides the takeout, recycle and order objects, and shows the score
    /// image for the saved count before running the base start.
    /// </summary>
    protected override void Start()
    {
        m_OnDispIceCream = false;
        m_OnIceCreamOku = true;
        m_CharaIdx = 0;

        m_TakeoutButtonObj = gameObject.transform.Find("TakeoutButton").gameObject;
        m_RecycleButtonObj = gameObject.transform.Find("RecycleButton").gameObject;
        m_OrderObj = gameObject.transform.Find("Order").gameObject;
        m_OrderIceCreamObj = gameObject.transform.Find("Order/icecream").gameObject;
        m_IceCreamImageObj[0] = gameObject.transform.Find("Order/icecream/icecream1").gameObject;
        m_IceCreamImageObj[1] = gameObject.transform.Find("Order/icecream/icecream2").gameObject;
        m_IceCreamImageObj[2] = gameObject.transform.Find("Order/icecream/icecream3").gameObject;
        for (int i = 0; i < m_IceCreamImage.Length; i++)
        {
            m_IceCreamImage[i] = m_IceCreamImageObj[i].GetComponent<Image>();
        }
        m_ScoreObj = gameObject.transform.Find("Score").gameObject;
        m_PointImage = gameObject.transform.Find("Score/pointImage").GetComponent<Image>();
        m_TakeoutButtonObj.SetActive(false);
        m_RecycleButtonObj.SetActive(false);
        m_OrderObj.SetActive(false);
        m_ScoreObj.SetActive(true);
        m_PointImage.sprite = m_PointSprite[ApplicationController.icecreamCount];
        // Speech balloon prefab used by both the success and failure routines.
        m_FukidashiPrefab = Resources.Load("Original/fukidashi") as GameObject;
        base.Start();
    }

    /// <summary>
    /// カメラ移動後
    /// </summary>
    protected override void MoveEndProc()
    {
        base.MoveEndProc();
        DobutsuYattekuru();
    }

    /// <summary>
    /// The character and cone are instantiated without a parent, so they are not removed with this
    /// screen unless destroyed here.
    /// </summary>
    void OnDestroy()
    {
        if (m_CharaObj != null)
        {
            Destroy(m_CharaObj);
        }
        if (m_IceCreamObj != null)
        {
            Destroy(m_IceCreamObj);
        }
    }

    /// <summary>
    /// Clears the scoop slots, spawns the next character at x -0.9 and walks it to x -2.956 over 2
    /// seconds. Only when the walk completes is the order shown and stacking unlocked.
    /// </summary>
    void DobutsuYattekuru()
    {
        ClearIceCreamStatus();
        string charaName;
        if (m_OnTestChara)
        {
            charaName = m_TestCharaName;
        }
        else
        {
            charaName = m_CharaName[m_CharaIdx];
        }
        m_CharaObj = Instantiate(Resources.Load("Original/" + charaName)) as GameObject;
        m_CharaObj.transform.localPosition = new Vector3(-0.9f, 0.561f, 4.87f);
        m_CharaObj.transform.localRotation = Quaternion.identity;
        m_CharaObj.gameObject.tag = "DobutsuOrder";
        m_CharaObj.transform.DOLocalMoveX(-2.956f, 2.0f, false).OnComplete(() =>
        {
            DispOrder();
            m_RecycleButtonObj.SetActive(true);
            m_OnIceCreamOku = false;
        });
    }
    void ClearIceCreamStatus()
    {
        for (int i = 0; i < m_IceCreamStatus.Length; i++)
        {
            m_IceCreamStatus[i] = ICECREAM_NASHI;
        }
    }
    /// <summary>
    /// Order size follows icecreamCount: 0 gives one flavor, 1 gives two, and any other count gives
    /// three. The image group is offset by fixed amounts for the shorter orders.
    /// </summary>
    private void DispOrder()
    {
        foreach (GameObject go in m_IceCreamImageObj)
        {
            go.SetActive(false);
        }
        int orderMax=m_OrderStatus.Length;
        m_OrderIceCreamObj.transform.localPosition = Vector3.zero;
        if (ApplicationController.icecreamCount == 0)
        {
            orderMax = 1;
            m_OrderIceCreamObj.transform.localPosition = new Vector3(14.3f, 34.1f, 0.0f);
        }
        else if(ApplicationController.icecreamCount == 1)
        {
            orderMax = 2;
            m_OrderIceCreamObj.transform.localPosition = new Vector3(6.1f, 20.4f, 0.0f);
        }
        for (int i = 0; i < orderMax; i++)
        {
            // Integer Random.Range excludes its maximum, so codes run from 1 to 5; for example,
            // code 5 maps to sprite index 4.
            m_OrderStatus[i] = Random.Range(1, 6);
            m_IceCreamImageObj[i].SetActive(true);
            int ss = m_OrderStatus[i] - 1;
            m_IceCreamImage[i].sprite = m_IceCreamSprite[ss];
        }
        m_OrderObj.SetActive(true);
        // A fresh cone tap is required before any flavor can be added to this order.
        m_OnDispIceCream = false;
    }

    /// <summary>
    /// もなかボタン
    /// </summary>
    public void OnCornButton()
    {
        // A cone is only given out while an order is showing and none is already out.
        if (!m_OrderObj.activeSelf)
        {
            return;
        }
        if (m_OnDispIceCream)
        {
            return;
        }
        DispIceCream();
    }

    /// <summary>
    /// いちご
    /// </summary>
    public void OnIceCreamButton1()
    {
        ButtonProc(ICECREAM_STRAWBERRY);
        return;
    }
    /// <summary>
    /// Accepts a flavor only if a cone is out, an order is showing, the dish item is selected, and
    /// the last slot this order needs is still empty. That slot is index 0, 1 or 2 for
    /// icecreamCount 0, 1, or 2 and above; for example, at count 1 a further tap is refused once
    /// slot 1 holds a scoop.
    /// </summary>
    void ButtonProc(int _icecreamShurui)
    {
        if (!m_OnDispIceCream)
        {
            return;
        }

        if (!m_OrderObj.activeSelf)
        {
            return;
        }

        if (ApplicationController.itemInfo[Const.Item.ICECREAM_DISH] != Const.ItemInfo.SELECT_ITEM)
        {
            return;
        }

        if ((ApplicationController.icecreamCount == 0) && (m_IceCreamStatus[0] != ICECREAM_NASHI))
        {
            return;
        }
        if ((ApplicationController.icecreamCount == 1) && (m_IceCreamStatus[1] != ICECREAM_NASHI))
        {
            return;
        }
        if ((ApplicationController.icecreamCount >= 2) && (m_IceCreamStatus[2] != ICECREAM_NASHI))
        {
            return;
        }

        // Re-entry guard, also closed before the character arrives.
        if (m_OnIceCreamOku)
        {
            return;
        }
        m_OnIceCreamOku = true;
        IceCreamOku(_icecreamShurui);
    }
    /// <summary>
    /// Replaces any previous cone with a fresh instance at the spawn pose, tilted 5 degrees, and
    /// hides all three scoops.
    /// </summary>
    void DispIceCream()
    {
        m_OnDispIceCream = true;
        if (m_IceCreamObj != null)
        {
            Destroy(m_IceCreamObj);
        }

        m_IceCreamObj = Instantiate(Resources.Load("Original/icecream")) as GameObject;

        m_IceCreamObj.transform.localPosition = m_IceCreamKakudaiPos;
        m_IceCreamObj.transform.localRotation = Quaternion.Euler(new Vector3(-5.0f, 0.0f, 0.0f));
        m_IceCreamTamaObj[0] = m_IceCreamObj.transform.Find("icecream1").gameObject;
        m_IceCreamTamaObj[1] = m_IceCreamObj.transform.Find("icecream2").gameObject;
        m_IceCreamTamaObj[2] = m_IceCreamObj.transform.Find("icecream3").gameObject;
        foreach (GameObject go in m_IceCreamTamaObj)
        {
            go.SetActive(false);
        }
    }
    /// <summary>
    /// Writes the flavor into the first empty slot, shows that scoop at the drop-in point colored
    /// by flavor, and tweens it down over 1 second. If that slot is the last one the order needs,
    /// LastIceCraemOku runs the tween instead so the takeout button appears when it ends.
    /// </summary>
    void IceCreamOku(int _icecreamShurui)
    {
        int junban = 0;
        for (int i = 0; i < m_IceCreamStatus.Length; i++)
        {
            if (m_IceCreamStatus[i] == ICECREAM_NASHI)
            {
                m_IceCreamStatus[i] = _icecreamShurui;
                junban = i;
                break;
            }
        }

        // Cleared at once rather than after the tween, so the next flavor can be tapped while the
        // previous scoop is still falling.
        m_OnIceCreamOku = false;
        m_IceCreamTamaObj[junban].SetActive(true);
        m_IceCreamTamaObj[junban].transform.localPosition = m_IceCreamNoseruMaePos;
        Material mat = m_IceCreamTamaObj[junban].GetComponent<MeshRenderer>().material;
        if (m_IceCreamStatus[junban] == ICECREAM_STRAWBERRY)
        {
            mat.SetColor("_Color", COLOR_STRAWBERRY);
        }
        else if (m_IceCreamStatus[junban] == ICECREAM_CHOCO)
        {
            mat.SetColor("_Color", COLOR_CHOCO);
        }
        else if (m_IceCreamStatus[junban] == ICECREAM_VANILLA)
        {
            mat.SetColor("_Color", COLOR_VANILLA);
        }
        else if (m_IceCreamStatus[junban] == ICECREAM_MATCHA)
        {
            mat.SetColor("_Color", COLOR_MATCHA);
        }
        else
        {
            mat.SetColor("_Color", COLOR_GRAPE);
        }
        // Same last-slot test as ButtonProc, now true because the slot was just filled; for
        // example, at count 0 the order ends after the first scoop.
        if ((ApplicationController.icecreamCount == 0) && (m_IceCreamStatus[0] != ICECREAM_NASHI))
        {
            LastIceCraemOku(junban);
            return;
        }
        if ((ApplicationController.icecreamCount == 1) && (m_IceCreamStatus[1] != ICECREAM_NASHI))
        {
            LastIceCraemOku(junban);
            return;
        }
        if ((ApplicationController.icecreamCount >= 2) && (m_IceCreamStatus[2] != ICECREAM_NASHI))
        {
            LastIceCraemOku(junban);
            return;
        }
        m_IceCreamTamaObj[junban].transform.DOLocalMove(m_IceCreamNosetaPos[junban], 1.0f, false);
    }
    /// <summary>
    /// Takeout only becomes available after the final scoop lands.
    /// </summary>
    void LastIceCraemOku(int _junban)
    {
        m_IceCreamTamaObj[_junban].transform.DOLocalMove(m_IceCreamNosetaPos[_junban], 1.0f, false).OnComplete(() =>
        {
            m_TakeoutButtonObj.SetActive(true);
        });
    }
    /// <summary>
    /// ちょこ
    /// </summary>
    public void OnIceCreamButton2()
    {
        ButtonProc(ICECREAM_CHOCO);
        return;
    }
    /// <summary>
    /// ばにら
    /// </summary>
    public void OnIceCreamButton3()
    {
        ButtonProc(ICECREAM_VANILLA);
        return;
    }
    /// <summary>
    /// まっちゃ
    /// </summary>
    public void OnIceCreamButton4()
    {
        ButtonProc(ICECREAM_MATCHA);
        return;
    }
    /// <summary>
    /// ぶどう
    /// </summary>
    public void OnIceCreamButton5()
    {
        ButtonProc(ICECREAM_GRAPE);
        return;
    }
    /// <summary>
    /// もちかえるボタン
    /// </summary>
    public void OnTakeOutButton()
    {
        // Hides navigation and locks movement until the character leaves in DoDobutsuKaeru.
        GameObject.FindWithTag("PanelWall").SendMessage("UnDispMoveButton");
        ApplicationController.onMoveLock = true;
        IceCreamStandOku();
    }

    /// <summary>
    /// Hides both buttons, lifts the cone for 0.7 s, then lowers it onto its stand for 0.3 s. At
    /// the end the order closes and all three slots are compared with the order, so an extra or
    /// missing scoop counts as wrong.
    /// </summary>
    void IceCreamStandOku()
    {
        m_TakeoutButtonObj.SetActive(false);
        m_RecycleButtonObj.SetActive(false);
        Sequence sequence = DOTween.Sequence();
        sequence.Append(m_IceCreamObj.transform.DOLocalMove(new Vector3(-2.9919f, 1.3074f, 6.0641f), 0.7f, false));
        sequence.Append(m_IceCreamObj.transform.DOLocalMove(m_IcrCreamTatePos, 0.3f, false).OnComplete(()=> {
            m_OnIceCreamOku = false;
            m_OrderObj.SetActive(false);
            Debug.Log("m_OrderStatus = " + m_OrderStatus[0] + " " + m_OrderStatus[1] + " " + m_OrderStatus[2]);
            Debug.Log("m_IceCreamStatus = " + m_IceCreamStatus[0] + " " + m_IceCreamStatus[1] + " " + m_IceCreamStatus[2]);
            if ((m_OrderStatus[0] == m_IceCreamStatus[0]) &&
                (m_OrderStatus[1] == m_IceCreamStatus[1]) &&
                (m_OrderStatus[2] == m_IceCreamStatus[2]))
            {
                m_CharaObj.SendMessage("TakeOutIceCream", true);
            }
            else
            {
                m_CharaObj.SendMessage("TakeOutIceCream", false);
            }
        }));
    }

    void DobutsuSeikai()
    {
        StartCoroutine(DoDobutsuSeikai());
    }
    /// <summary>
    /// Shows a balloon, a heart effect and the success sound for 1.5 s. It then adds one to
    /// icecreamCount, saves it to PlayerPrefs, and updates the score image and count-up text. On
    /// reaching 5, the dish is taken away and event 9 is set, which also stops Screen270 from
    /// redirecting here.
    /// </summary>
    IEnumerator DoDobutsuSeikai()
    {
        yield return new WaitForSeconds(0.3f);
        GameObject fukidashiObj = Instantiate(m_FukidashiPrefab, new Vector3(-2.491f, 1.6f, 5.861f), Quaternion.identity);
        Transform effPrefab = PathologicalGames.PoolManager.Pools["Effect"].prefabs["CFXM2_PickupHeart3"];
        PathologicalGames.PoolManager.Pools["Effect"].Spawn(effPrefab, new Vector3(-2.498f, 1.594f, 5.906f), Quaternion.Euler(new Vector3(-90f, 0f, 0f)));

        GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySeikaiSound");
        yield return new WaitForSeconds(1.5f);
        Destroy(fukidashiObj);
        ApplicationController.icecreamCount++;
        PlayerPrefs.SetInt(Const.PlayerPrefsKey.IceCreamCount, ApplicationController.icecreamCount);
        PlayerPrefs.Save();
        m_PointImage.sprite = m_PointSprite[ApplicationController.icecreamCount];
        GameObject parent = GameObject.FindWithTag("PanelWall").transform.Find("PanelWallCanvas").gameObject;
        GameObject countUpObj = Instantiate(m_CountUpTextPrefab, parent.transform);
        countUpObj.transform.localPosition = new Vector3(-250.0f, -216.0f, 0.0f);
        if (ApplicationController.icecreamCount >= 5)
        {
            GameObject.FindWithTag("ItemController").SendMessage("DeleteItem", Const.Item.ICECREAM_DISH);
            ApplicationController.SaveEventInfoProc(9);
            StartCoroutine(GetItem());
        }
    }

    /// <summary>
    /// One second later, grants NEJIMAKI and saves event 10 only if that item is still NO_ITEM; the
    /// score is hidden either way.
    /// </summary>
    IEnumerator GetItem()
    {
        yield return new WaitForSeconds(1.0f);
        if(ApplicationController.itemInfo[Const.Item.NEJIMAKI] == Const.ItemInfo.NO_ITEM)
        {
            GameObject.FindWithTag("ItemController").SendMessage("GetItem", Const.Item.NEJIMAKI);
            ApplicationController.SaveEventInfoProc(10);
        }
        m_ScoreObj.SetActive(false);
    }

    void DobutsuKaeru()
    {
        StartCoroutine(DoDobutsuKaeru());
    }
    /// <summary>
    /// Walks the character back to its entry x over 2 s, destroys it and restores navigation. Below
    /// 5 successes the next character arrives at once; for example, with five names index 4 wraps
    /// to 0.
    /// </summary>
    IEnumerator DoDobutsuKaeru()
    {
        yield return new WaitForSeconds(1.0f);
        m_CharaObj.transform.DOLocalMoveX(-0.9f, 2.0f, false).OnComplete(() =>
        {
            Destroy(m_CharaObj);
            GameObject.FindWithTag("PanelWall").SendMessage("DispMoveButton");
            ApplicationController.onMoveLock = false;
            if (ApplicationController.icecreamCount < 5)
            {
                m_CharaIdx++;
                if (m_CharaIdx > m_CharaName.Length - 1)
                {
                    m_CharaIdx = 0;
                }
                DobutsuYattekuru();
            }
        });
    }

    /// <summary>
    /// リサイクルボタン
    /// </summary>
    public void OnRecycleButton()
    {
        // Throws away the current cone and scoops but keeps the order; resetting both flags lets
        // the cone button work again.
        m_TakeoutButtonObj.SetActive(false);
        ClearIceCreamStatus();
        if (m_IceCreamObj != null)
        {
            Destroy(m_IceCreamObj);
        }
        m_OnDispIceCream = false;
        m_OnIceCreamOku = false;
    }

    void DobutsuMatigai()
    {
        StartCoroutine(DoDobutsuMatigai());
    }
    /// <summary>
    /// Failure feedback only: a balloon, an effect and the failure sound for 1.5 s, with no change
    /// to icecreamCount.
    /// </summary>
    IEnumerator DoDobutsuMatigai()
    {
        yield return new WaitForSeconds(0.3f);
        GameObject fukidashiObj = Instantiate(m_FukidashiPrefab, new Vector3(-2.491f, 1.6f, 6.001f), Quaternion.identity);

        Transform effPrefab = PathologicalGames.PoolManager.Pools["Effect"].prefabs["EFF_sippai"];
        PathologicalGames.PoolManager.Pools["Effect"].Spawn(effPrefab, new Vector3(-2.518f, 1.606f, 6.103f), Quaternion.Euler(new Vector3(-90f, 0f, 0f)));
        GameObject.FindWithTag("AudioMixerController").SendMessage("PlayHuseikaiSound");

        yield return new WaitForSeconds(1.5f);
        Destroy(fukidashiObj);
    }
}
