/*
 * Describes one item on a hint screen: its number plus position, rotation and scale vectors. The
 * four-argument constructor sets setRotate to false. The parameterless one leaves every field at
 * its default: item 0, zero vectors and false.
 */
using UnityEngine;

// ヒント画面アイテム情報
public class DispHintItemInfo
{
    public int      itemNo;
    public Vector3  itemPos;
    public Vector3  itemRotate;
    public Vector3  itemScale;
    public bool     setRotate;

    public DispHintItemInfo(int _itemNo, Vector3 _itemPos, Vector3 _itemRotate, Vector3 _itemScale) 
    {
        itemNo = _itemNo;
        itemPos = _itemPos;
        itemRotate = _itemRotate;
        itemScale = _itemScale;
        setRotate = false;
    }

    public DispHintItemInfo(int _itemNo, Vector3 _itemPos, Vector3 _itemRotate, Vector3 _itemScale, bool _setRotate)
    {
        itemNo = _itemNo;
        itemPos = _itemPos;
        itemRotate = _itemRotate;
        itemScale = _itemScale;
        setRotate = _setRotate;
    }

    public DispHintItemInfo()
    {
    }
}
