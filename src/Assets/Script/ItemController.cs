/*
 * Manages a six-slot item bar and a zoom view over shared static state in ApplicationController.
 * In that state, itemTBL holds the item number for each slot, with 99 meaning empty, and itemInfo
 * holds each item's status. Picking up an item fills the first empty slot, spawns the item prefab
 * under that slot and saves the slot to PlayerPrefs. Putting, deleting and changing items update
 * itemInfo and then clear or replace a slot. Slot taps move an item from GET_ITEM to SELECT_ITEM,
 * and a second tap requests the zoom board. Item poses come from the Room11ItemPos table, and the
 * slot layout switches between two aspect-ratio presets.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class ItemController : MonoBehaviour
{
    public GameObject m_ItemCameraObj;
    public GameObject m_ZoomItemBGObj;

    public GameObject m_GrpItemSlotObj;
    public GameObject m_ZoomItemSlot;

    /// <summary>
    /// Prefabs indexed by item number; the values stored in itemTBL index into this array.
    /// </summary>
    public GameObject[] m_ItemObj = new GameObject[20];
    /// <summary>
    /// Slot parents indexed by slot position; the loops over itemTBL index this array directly, so
    /// itemTBL must not be longer than it.
    /// </summary>
    public GameObject[] m_ItemSlot = new GameObject[6];
    GameObject[] m_ItemBG = new GameObject[6];

    GameObject[] m_FrameImageObj = new GameObject[6];
    /// <summary>
    /// Renderers of the slot frames; the colour of their material marks the selected slot.
    /// </summary>
    Renderer[] m_FrameImage = new Renderer[6];

    /// <summary>
    /// Orange marks the selected slot, and white marks the unselected ones.
    /// </summary>
    readonly Color32 selectColor = new Color32(255, 79, 0, 255);
    readonly Color32 noSelectColor = new Color32(255, 255, 255, 255);
    AudioSource m_AudioSource;

    //9:16時 使用中
    readonly float[] m_Aspect916posX = { -0.458f, -0.275f, -0.09f, 0.092f, 0.275f, 0.458f };
    //9:19時 使用中
    readonly float[] m_Aspect919posX = { -0.375f, -0.226f, -0.076f, 0.0765f, 0.226f, 0.375f };

    void Awake()
    {
        //アイテムスロットオブジェクト
        m_GrpItemSlotObj.SetActive(true);
        //アイテムとのズームアイテム背景
        m_ZoomItemBGObj.SetActive(false);

        // The pickup sound played by GetItem comes from this AudioSource.
        m_AudioSource = this.gameObject.GetComponent<AudioSource>();

        //スロット背景
        m_ItemBG[0] = this.gameObject.transform.Find("ItemCamera/GrpItemSlot/GrpItemBG/itemBG1").gameObject;
        // Paths are resolved relative to this object. If the hierarchy under
        // ItemCamera/GrpItemSlot differs, Find returns null and reading .gameObject throws.
        m_ItemBG[1] = this.gameObject.transform.Find("ItemCamera/GrpItemSlot/GrpItemBG/itemBG2").gameObject;
        m_ItemBG[2] = this.gameObject.transform.Find("ItemCamera/GrpItemSlot/GrpItemBG/itemBG3").gameObject;
        m_ItemBG[3] = this.gameObject.transform.Find("ItemCamera/GrpItemSlot/GrpItemBG/itemBG4").gameObject;
        m_ItemBG[4] = this.gameObject.transform.Find("ItemCamera/GrpItemSlot/GrpItemBG/itemBG5").gameObject;
        m_ItemBG[5] = this.gameObject.transform.Find("ItemCamera/GrpItemSlot/GrpItemBG/itemBG6").gameObject;

        //アイテム枠画像
        m_FrameImageObj[0] = this.gameObject.transform.Find("ItemCamera/GrpItemSlot/GrpItemFrame/item_frameImage1").gameObject;
        m_FrameImageObj[1] = this.gameObject.transform.Find("ItemCamera/GrpItemSlot/GrpItemFrame/item_frameImage2").gameObject;
        m_FrameImageObj[2] = this.gameObject.transform.Find("ItemCamera/GrpItemSlot/GrpItemFrame/item_frameImage3").gameObject;
        m_FrameImageObj[3] = this.gameObject.transform.Find("ItemCamera/GrpItemSlot/GrpItemFrame/item_frameImage4").gameObject;
        m_FrameImageObj[4] = this.gameObject.transform.Find("ItemCamera/GrpItemSlot/GrpItemFrame/item_frameImage5").gameObject;
        m_FrameImageObj[5] = this.gameObject.transform.Find("ItemCamera/GrpItemSlot/GrpItemFrame/item_frameImage6").gameObject;
        // Fills the renderers from m_FrameImageObj in order, so both arrays stay aligned by slot
        // index.
        for (int count = 0; count < m_FrameImage.Length; count++)
        {
            m_FrameImage[count] = m_FrameImageObj[count].GetComponent<MeshRenderer>();
        }
    }

    void SetActiveItemCamera(bool _active)
    {
        m_ItemCameraObj.SetActive(_active);
    }

    void InitItemProc()
    {
        // Rebuilds every slot from itemTBL. Old children are destroyed first so that repeated
        // calls do not stack copies, and a value of 99 leaves the slot empty. Destroy is deferred
        // to the end of the frame, so old and new children exist together until then.
        SetActiveItemCamera(true);
        m_GrpItemSlotObj.SetActive(true);

        for (int itemCount = 0; itemCount < ApplicationController.itemTBL.Length; itemCount++)
        {
            foreach (Transform child in m_ItemSlot[itemCount].transform)
            {
                Destroy(child.gameObject);
            }
            if (ApplicationController.itemTBL[itemCount] != 99)
            {
                // The table value picks both the prefab and the pose row; for example, itemTBL[2]
                // = 5 puts prefab 5 under slot 2 with row 5's non-zoom transform.
                GameObject itemObj = Instantiate(m_ItemObj[ApplicationController.itemTBL[itemCount]], m_ItemSlot[itemCount].transform);
                SetItemTransform(itemObj.transform, ApplicationController.itemTBL[itemCount], false);
            }
        }
        // The 9:19 layout uses the narrower x preset, y -0.617 and scale 0.88, while 9:16 uses the
        // wider x preset, y -0.665 and scale 1. In both, backgrounds and frames sit at z 1.2, and
        // items sit at z 1.
        if (ApplicationController.onAspect919)
        {
            //9:19時の場合
            for(int obj = 0; obj < m_ItemSlot.Length; obj++)
            {
                m_ItemSlot[obj].transform.localPosition = new Vector3(m_Aspect919posX[obj], -0.617f, 1f);
                m_ItemSlot[obj].transform.localScale = new Vector3(0.88f, 0.88f, 0.88f);
                m_ItemBG[obj].transform.localPosition = new Vector3(m_Aspect919posX[obj], -0.617f, 1.2f);
                m_ItemBG[obj].transform.localScale = new Vector3(0.88f, 0.88f, 0.88f);
                m_FrameImageObj[obj].transform.localPosition = new Vector3(m_Aspect919posX[obj], -0.617f, 1.2f);
                m_FrameImageObj[obj].transform.localScale = new Vector3(0.88f, 0.88f, 0.88f);
            }
            // The zoom slot is also scaled to match the aspect: 6 here, against 8 for 9:16.
            m_ZoomItemSlot.transform.localScale = new Vector3(6f, 6f, 6f);
        }
        else
        {
            for (int obj = 0; obj < m_ItemSlot.Length; obj++)
            {
                m_ItemSlot[obj].transform.localPosition = new Vector3(m_Aspect916posX[obj], -0.665f, 1f);
                m_ItemSlot[obj].transform.localScale = new Vector3(1f, 1f, 1f);
                m_ItemBG[obj].transform.localPosition = new Vector3(m_Aspect916posX[obj], -0.665f, 1.2f);
                m_ItemBG[obj].transform.localScale = new Vector3(1f, 1f, 1f);
                m_FrameImageObj[obj].transform.localPosition = new Vector3(m_Aspect916posX[obj], -0.665f, 1.2f);
                m_FrameImageObj[obj].transform.localScale = new Vector3(1f, 1f, 1f);
            }
            //9:16時
            m_ZoomItemSlot.transform.localScale = new Vector3(8f, 8f, 8f);
        }
    }

    void SetItemTransform(Transform _obj, int _itemNo, bool _onZoom)
    {
        // Loads the pose asset and reads row _itemNo of sheet 0. Position and rotation are shared;
        // _onZoom only switches the scale columns from scale to zscale.
        Entity_ItemPos itemTBL = Resources.Load("Data/Room11ItemPos") as Entity_ItemPos;
        _obj.transform.localPosition = new Vector3(itemTBL.sheets[0].list[_itemNo].posx, itemTBL.sheets[0].list[_itemNo].posy, itemTBL.sheets[0].list[_itemNo].posz);
        _obj.transform.localRotation = Quaternion.Euler(new Vector3(itemTBL.sheets[0].list[_itemNo].rotatex, itemTBL.sheets[0].list[_itemNo].rotatey, itemTBL.sheets[0].list[_itemNo].rotatez));
        if (_onZoom)
        {
            _obj.transform.localScale = new Vector3(itemTBL.sheets[0].list[_itemNo].zscalex, itemTBL.sheets[0].list[_itemNo].zscaley, itemTBL.sheets[0].list[_itemNo].zscalez);
        }
        else
        {
            _obj.transform.localScale = new Vector3(itemTBL.sheets[0].list[_itemNo].scalex, itemTBL.sheets[0].list[_itemNo].scaley, itemTBL.sheets[0].list[_itemNo].scalez);
        }
    }

    void GetItem(int _itemNo)
    {
        // Plays the pickup sound and asks the room controller to hide its scene copy. It then
        // stores the item in a slot and asks the UI to show it on the zoom board as GET_ITEM.
        m_AudioSource.Play();

        //お題アイテムの場合はUnityObjの方を破棄する
        GameObject.FindWithTag("RoomController").SendMessage("UnDispGetItemObj", _itemNo);
        //アイテムを使用可能にする
        GetItemProc(_itemNo);
        //アイテムズームを表示する
        ZoomItemInfo info = new ZoomItemInfo(_itemNo, Const.ZoomItemType.GET_ITEM);
        GameObject.FindWithTag("UIController").SendMessage("DispZoomItemBoard", info);
    }

    void GetItemProc(int _itemNo)
    {
        //アイテムステータスを取得状態にする
        ApplicationController.itemInfo[_itemNo] = Const.ItemInfo.GET_ITEM;
        // The status is saved before the slot search, so the item is recorded as GET_ITEM even
        // when no slot is free.
        ApplicationController.SaveItemInfoProc();

        //アイテムテーブルにアイテム開きを格納
        //取得したアイテムNoを何番目のスロットに格納したかの結果を取得する
        int slotKeepResult = 99;
        // 99 serves both as the empty-slot marker and as the not-found result, and the first empty
        // slot wins. For example, with itemTBL {3, 7, 99, 99, …}, the new item goes into index 2.
        for (int TBLcount = 0; TBLcount < ApplicationController.itemTBL.Length; TBLcount++)
        {
            if (ApplicationController.itemTBL[TBLcount] == 99)
            {
                ApplicationController.itemTBL[TBLcount] = _itemNo;
                slotKeepResult = TBLcount;
                break;
            }
        }
        if (slotKeepResult == 99)
        {
            // When every slot is full, the item is neither shown nor saved to a slot; only this
            // log line reports it.
            Debug.Log("*** ERROR -> ITEM OVER ***");
            return;
        }

        SetItemField(slotKeepResult);
    }
    /// <summary>
    /// アイテムスロットに保持しているアイテムを表示する
    /// </summary>
    /// <param name="_TBLNo">格納の配列番号</param>
    void SetItemField(int _TBLNo)
    {
        //スロットオブジェクトにオブジェクトを持たせる
        GameObject itemObj = Instantiate(m_ItemObj[ApplicationController.itemTBL[_TBLNo]], m_ItemSlot[_TBLNo].transform);
        // The pose is looked up by the item number held in the slot, not by the slot index.
        SetItemTransform(itemObj.transform, ApplicationController.itemTBL[_TBLNo], false);

        //PlayerPrefsにオブジェクト番号を記録
        SaveItemField(_TBLNo);
    }

    //対象を記録する対象のItemState番号が決まっている前提
    void SaveItemField(int _TBLNo)
    {
        string _playerPrefKey;
        // Maps a slot index to its PlayerPrefs key; any index outside 0–4 falls through to Item6.
        // The stored value is the slot's item number, or 99 once the slot is cleared.
        switch (_TBLNo)
        {
            case 0:
                _playerPrefKey = Const.PlayerPrefsKey.Item1;
                break;
            case 1:
                _playerPrefKey = Const.PlayerPrefsKey.Item2;
                break;
            case 2:
                _playerPrefKey = Const.PlayerPrefsKey.Item3;
                break;
            case 3:
                _playerPrefKey = Const.PlayerPrefsKey.Item4;
                break;
            case 4:
                _playerPrefKey = Const.PlayerPrefsKey.Item5;
                break;
            default:
                _playerPrefKey = Const.PlayerPrefsKey.Item6;
                break;
        }
        PlayerPrefs.SetInt(_playerPrefKey, ApplicationController.itemTBL[_TBLNo]);
        // Save writes the value to disk right away instead of waiting for the application to quit.
        PlayerPrefs.Save();
    }

    //延長戦の横から取って返された場合
    void GetAgainItem(int _itemNo)
    {
        // Stores the item again without the sound, the room message or the zoom board that GetItem
        // adds.
        GetItemProc(_itemNo);
    }

    void UseItem(int _itemNo)
    {
        // Clears every frame highlight; item status and slots are left unchanged.
        ClearFrameImage();
    }

    void PutItem(int _itemNo)
    {
        // PutItem and DeleteItem differ only in the status they save; both then free the item's
        // slot.
        ApplicationController.itemInfo[_itemNo] = Const.ItemInfo.PUT_ITEM;
        ApplicationController.SaveItemInfoProc();
        DeleteItemField(_itemNo);
    }

    void DeleteItem(int _itemNo)
    {
        ApplicationController.itemInfo[_itemNo] = Const.ItemInfo.DELETE_ITEM;
        ApplicationController.SaveItemInfoProc();
        DeleteItemField(_itemNo);
    }
    void DeleteItemField(int _itemNo)
    {
        // Frees only the first slot holding the item: it sets that slot to 99, saves it and
        // destroys the displayed child.
        ClearFrameImage();
        for (int count = 0; count < ApplicationController.itemTBL.Length; count++)
        {
            if (ApplicationController.itemTBL[count] == _itemNo)
            {
                ApplicationController.itemTBL[count] = 99;
                SaveItemField(count);
                foreach (Transform child in m_ItemSlot[count].transform)
                {
                    Destroy(child.gameObject);
                }
                break;
            }
        }
    }

    void ChangeItem(ChangeItemInfo _info)
    {
        // The old item becomes DELETE_ITEM and the new one GET_ITEM. The first slot holding the
        // old number takes the new number in place, so the item keeps its slot position.
        ApplicationController.itemInfo[_info.beforeItemNo] = Const.ItemInfo.DELETE_ITEM;
        ApplicationController.itemInfo[_info.afterItemNo] = Const.ItemInfo.GET_ITEM;
        ApplicationController.SaveItemInfoProc();

        for (int count = 0; count < ApplicationController.itemTBL.Length; count++)
        {
            if (ApplicationController.itemTBL[count] == _info.beforeItemNo)
            {
                ApplicationController.itemTBL[count] = _info.afterItemNo;
                // ChangeItemSlotProc rebuilds every slot that holds the new number, and that
                // includes the slot just changed.
                ChangeItemSlotProc(_info.afterItemNo);
                break;
            }
        }
        ClearFrameImage();
    }

    //アイテムスロットボタン操作
    public void OnItemButton1()
    {
        ItemButtonProc(0);
    }

    void ItemButtonProc(int _buttonNo)
    {
        // Taps on an empty slot, or while the move or timeline lock is set, are ignored; the tap
        // sound plays only after all three checks pass.
        if (ApplicationController.itemTBL[_buttonNo] == 99)
        {
            return;
        }
        if (ApplicationController.onMoveLock)
        {
            return;
        }
        if (ApplicationController.onTimeLineLock)
        {
            return;
        }

        GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
        // A tap on a GET_ITEM item makes it the single selected item. An item in any other state
        // than GET_ITEM or SELECT_ITEM, such as ZOOM_ITEM, matches neither branch, so only the
        // sound plays.
        if (ApplicationController.itemInfo[ApplicationController.itemTBL[_buttonNo]] == Const.ItemInfo.GET_ITEM)
        {
            ClearFrameImage();

            //選択状態のアイテムがある場合、選択前の状態に戻す
            for (int itemTBLcount = 0; itemTBLcount < ApplicationController.itemTBL.Length; itemTBLcount++)
            {
                if (ApplicationController.itemTBL[itemTBLcount] == 99)
                {
                    continue;
                }
                // Any other selected item is put back to GET_ITEM so that at most one stays
                // selected; the status is saved once, after the tapped item is marked.
                if (ApplicationController.itemInfo[ApplicationController.itemTBL[itemTBLcount]] == Const.ItemInfo.SELECT_ITEM)
                {
                    ApplicationController.itemInfo[ApplicationController.itemTBL[itemTBLcount]] = Const.ItemInfo.GET_ITEM;
                }
            }

            //選択状態にする
            m_FrameImage[_buttonNo].material.SetColor("_Color", selectColor);
            ApplicationController.itemInfo[ApplicationController.itemTBL[_buttonNo]] = Const.ItemInfo.SELECT_ITEM;
            ApplicationController.SaveItemInfoProc();
            return;
        }
        else if (ApplicationController.itemInfo[ApplicationController.itemTBL[_buttonNo]] == Const.ItemInfo.SELECT_ITEM)
        {
            //ズーム状態のアイテムがある場合、ズーム前の状態に戻す
            for (int itemTBLcount = 0; itemTBLcount < ApplicationController.itemTBL.Length; itemTBLcount++)
            {
                // On a second tap of the selected item, any item left in ZOOM_ITEM is first put
                // back to GET_ITEM.
                if (ApplicationController.itemTBL[itemTBLcount] == 99)
                {
                    continue;
                }
                if (ApplicationController.itemInfo[ApplicationController.itemTBL[itemTBLcount]] == Const.ItemInfo.ZOOM_ITEM)
                {
                    ApplicationController.itemInfo[ApplicationController.itemTBL[itemTBLcount]] = Const.ItemInfo.GET_ITEM;
                    ApplicationController.SaveItemInfoProc();
                }
            }

            //ズーム表示
            ZoomItemInfo info = new ZoomItemInfo(ApplicationController.itemTBL[_buttonNo], Const.ZoomItemType.ZOOM_ITEM);
            // The tapped item keeps SELECT_ITEM here; only the UI is asked to show the zoom board.
            GameObject.FindWithTag("UIController").SendMessage("DispZoomItemBoard", info);
            return;
        }
    }

    //フレーム画像を消灯する
    void ClearFrameImage()
    {
        for (int count = 0; count < m_FrameImage.Length; count++)
        {
            // Resets all six frames to white.
            m_FrameImage[count].material.SetColor("_Color", noSelectColor);
        }
    }
    void ClearFrameImageItem(int _itemNo)
    {
        // Whitens only the frame of the first slot holding _itemNo.
        for (int count = 0; count < ApplicationController.itemTBL.Length; count++)
        {
            if (ApplicationController.itemTBL[count] == _itemNo)
            {
                m_FrameImage[count].material.SetColor("_Color", noSelectColor);
                break;
            }
        }
    }

    public void OnItemButton2()
    {
        ItemButtonProc(1);
    }

    public void OnItemButton3()
    {
        ItemButtonProc(2);
    }

    public void OnItemButton4()
    {
        ItemButtonProc(3);
    }

    public void OnItemButton5()
    {
        ItemButtonProc(4);
    }

    public void OnItemButton6()
    {
        ItemButtonProc(5);
    }


    //アイテムズームの処理
    void ZoomItemProc(int _itemNo)
    {
        // Clears any previous zoom content before spawning the new item. The background is shown
        // last because DeleteZoomItemProc hides it.
        ApplicationController.itemInfo[_itemNo] = Const.ItemInfo.ZOOM_ITEM;
        ApplicationController.SaveItemInfoProc();
        DeleteZoomItemProc();
        DispZoomItem(_itemNo);
        m_ZoomItemBGObj.SetActive(true);

    }

    void DispZoomItem(int _itemNo)
    {
        // Uses the zoom scale columns of the pose table.
        GameObject itemObj = Instantiate(m_ItemObj[_itemNo], m_ZoomItemSlot.transform);
        SetItemTransform(itemObj.transform, _itemNo, true);
    }

    void DeleteZoomItemProc()
    {
        // Removes the zoom children and hides the background together.
        DeleteZoomItem();
        m_ZoomItemBGObj.SetActive(false);
    }
    void DeleteZoomItem()
    {
        // Destroy is deferred, so in ChangeZoomItemProc the old child and the new one exist
        // together until the end of the frame.
        foreach (Transform child in m_ZoomItemSlot.transform)
        {
            Destroy(child.gameObject);
        }
    }

    void ChangeZoomItemProc(int _itemNo)
    {
        // Swaps the zoom content but leaves the background and itemInfo untouched.
        DeleteZoomItem();
        DispZoomItem(_itemNo);
    }

    void ChangeItemSlotProc(int _itemNo)
    {
        for (int count = 0; count < ApplicationController.itemTBL.Length; count++)
        {
            if (ApplicationController.itemTBL[count] == _itemNo)
            {
                foreach (Transform child in m_ItemSlot[count].transform)
                {
                    Destroy(child.gameObject);
                }
                // SetItemField also rewrites that slot's PlayerPrefs key.
                SetItemField(count);
            }
        }
    }

    /// <summary>
    /// ヒントアイテムは、ズーム用のスロットに表示する
    /// </summary>
    /// <param name="_info">ヒントアイテムに持たせるItemの構造体</param>
    void DispHintItem(DispHintItemInfo _info)
    {
        // Places a hint object in the zoom slot with the position and scale the caller gives. The
        // caller's rotation is used only when setRotate is true; otherwise the rotation comes from
        // the item's table row. Existing zoom children are not cleared here.
        GameObject itemObj = Instantiate(m_ItemObj[_info.itemNo], m_ZoomItemSlot.transform);
        itemObj.transform.localPosition = _info.itemPos;
        if (_info.setRotate)
        {
            itemObj.transform.localRotation = Quaternion.Euler(_info.itemRotate);
        }
        else
        {
            Entity_ItemPos itemTBL = Resources.Load("Data/Room11ItemPos") as Entity_ItemPos;
            itemObj.transform.localRotation = Quaternion.Euler(new Vector3(itemTBL.sheets[0].list[_info.itemNo].rotatex, itemTBL.sheets[0].list[_info.itemNo].rotatey, itemTBL.sheets[0].list[_info.itemNo].rotatez));
        }
        itemObj.transform.localScale = _info.itemScale;
    }

    void DispZoomItemBGForHint(bool _active)
    {
        m_ZoomItemBGObj.SetActive(_active);
    }

    void SetActiveItemSlot(bool _active)
    {
        m_GrpItemSlotObj.SetActive(_active);
    }
}
