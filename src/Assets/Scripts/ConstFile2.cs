/*
 * Pairs an item number with its replacement, so both can travel as SendMessage's single argument
 * to "ChangeItem", as SetItemButton does.
 */
using UnityEngine;

// アイテムを変化された時の情報
public class ChangeItemInfo
{
    public int      beforeItemNo;
    public int      afterItemNo;

    public ChangeItemInfo(int _beforeItemNo, int _afterItemNo)
    {
        beforeItemNo = _beforeItemNo;
        afterItemNo = _afterItemNo;
    }
}
