/*
 * Enlarged view of one item that also combines the two key parts. Start hides the menu button. A
 * tap on the item reads ApplicationController.itemInfo: when one part is the zoomed item and the
 * other is the selected item, CombineProc swaps both parts for the combined key and closes the
 * board. Closing removes the zoomed item through the ItemController, returns its itemInfo entry to
 * GET_ITEM, clears its frame and shows the menu button again.
 */
using UnityEngine;
using DG.Tweening;

public class ZoomItemBoard : MonoBehaviour
{
    // Close Image Object
    public GameObject m_CloseImageObj;

    /// <summary>
    /// Blocks repeat close taps while the tween runs.
    /// </summary>
    private bool m_OnButton = false;

    // Use this for initialization
    void Start()
    {
        GameObject obj = GameObject.FindWithTag("UIController");
        obj.SendMessage("UnDispMenuButtonForZoomBoard");
    }

    private void DispItem(ZoomItemInfo _info)
    {
        GameObject obj = GameObject.FindWithTag("ItemController");
        // Sends the item number from the ZoomItemInfo to the ItemController's ZoomItemProc.
        obj.SendMessage("ZoomItemProc", _info.itemNo);
    }

    public void OnItemButton()
    {
        // The two checks cover both orders, zoomed part 1 with selected part 2 and the reverse; if
        // neither holds, the tap does nothing.
        if (ApplicationController.itemInfo[Const.Item.LAST_KEY_PARTS1] == Const.ItemInfo.ZOOM_ITEM && ApplicationController.itemInfo[Const.Item.LAST_KEY_PARTS2] == Const.ItemInfo.SELECT_ITEM)
        {
            CombineProc();
        }

        if (ApplicationController.itemInfo[Const.Item.LAST_KEY_PARTS2] == Const.ItemInfo.ZOOM_ITEM && ApplicationController.itemInfo[Const.Item.LAST_KEY_PARTS1] == Const.ItemInfo.SELECT_ITEM)
        {
            CombineProc();
        }
    }

    /// <summary>
    /// Marks the old item as deleted and the new one as zoomed, saves, and tells the ItemController
    /// to show the new zoomed item. It then replaces the first slot in itemTBL that holds the old
    /// item; break stops after one, so any later copy is left as it is.
    /// </summary>
    private void ChangeItemProc(int _beforeItem, int _afterItem)
    {
        ApplicationController.itemInfo[_beforeItem] = Const.ItemInfo.DELETE_ITEM;
        ApplicationController.itemInfo[_afterItem] = Const.ItemInfo.ZOOM_ITEM;
        ApplicationController.SaveItemInfoProc();

        GameObject obj = GameObject.FindWithTag("ItemController");
        obj.SendMessage("ChangeZoomItemProc", _afterItem);

        // 拡大したアイテムと同じアイテムが表示アイテムリストの中にある場合は、そのアイテムと置き換える。
        for (int i = 0; i < ApplicationController.itemTBL.Length; i++)
        {
            if (ApplicationController.itemTBL[i] == _beforeItem)
            {
                ApplicationController.itemTBL[i] = _afterItem;
                obj.SendMessage("ChangeItemSlotProc", _afterItem);
                break;
            }
        }
    }

    /// <summary>
    /// Deletes both parts, then grants LAST_KEY, calls SaveEventInfoProc(44) and destroys the
    /// board. This path does not send DispMenuButtonForZoomBoard.
    /// </summary>
    private void CombineProc()
    {
        GameObject obj = GameObject.FindWithTag("ItemController");
        obj.SendMessage("DeleteItem", Const.Item.LAST_KEY_PARTS1);
        obj.SendMessage("DeleteItem", Const.Item.LAST_KEY_PARTS2);
        obj.SendMessage("GetItem", Const.Item.LAST_KEY);

        ApplicationController.SaveEventInfoProc(44);

        Destroy(gameObject);
    }

    public void OnCloseButton()
    {
        if (m_OnButton == true)
        {
            // 連続ボタン対策
            return;
        }

        GameObject obj = GameObject.FindWithTag("AudioMixerController");
        obj.SendMessage("PlaySystemButtonTapSound");

        m_OnButton = true;

        m_CloseImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0).OnComplete(() =>
        {
            // ZoomItemController の ZoomItem さんを削除
            GameObject obj2 = GameObject.FindWithTag("ItemController");
            // Sent before itemInfo changes, while the entry still reads ZOOM_ITEM.
            obj2.SendMessage("DeleteZoomItemProc");

            // Search of ZoomItem of item info
            for (int i = 0; i < ApplicationController.itemInfo.Length; i++)
            {
                // Only the first ZOOM_ITEM entry is reset to GET_ITEM and saved; break ends the
                // scan, and the index i is the item number passed to ClearFrameImageItem.
                if (ApplicationController.itemInfo[i] == Const.ItemInfo.ZOOM_ITEM)
                {
                    ApplicationController.itemInfo[i] = Const.ItemInfo.GET_ITEM;
                    ApplicationController.SaveItemInfoProc();

                    GameObject obj3 = GameObject.FindWithTag("ItemController");
                    obj3.SendMessage("ClearFrameImageItem", i);
                    break;
                }
            }

            obj2 = GameObject.FindWithTag("UIController");
            obj2.SendMessage("DispMenuButtonForZoomBoard");

            Destroy(gameObject);
            return;
        });
    }
}
