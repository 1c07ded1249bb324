/*
 * Pairs an item number with an int zoom type code.
 */
using UnityEngine;

// ズーム表示物情報
public class ZoomItemInfo
{
    public int      itemNo;
    public int      zoomType;

    public ZoomItemInfo(int _itemNo, int _zoomType)
    {
        itemNo = _itemNo;
        zoomType = _zoomType;
    }
}
