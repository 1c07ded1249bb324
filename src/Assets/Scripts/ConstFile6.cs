/*
 * Stores seven values in public fields, set together by the single constructor with no checks:
 * leftNo, rightNo, backNo, eventNo and eventBackNo, plus the flags onEventBack and onBeforeBack.
 */
using UnityEngine;

public class MoveButtonInfo
{
    public int  leftNo;
    public int  rightNo;
    public int  backNo;
    public bool onEventBack;
    public int  eventNo;
    public int  eventBackNo;
    public bool onBeforeBack;

    public MoveButtonInfo(int _leftNo, int _rightNo, int _backNo, bool _onEventBack, int _eventNo, int _eventBackNo, bool _onBeforeBack)
    {
        leftNo = _leftNo;
        rightNo = _rightNo;
        backNo = _backNo;
        onEventBack = _onEventBack;
        eventNo = _eventNo;
        eventBackNo = _eventBackNo;
        onBeforeBack = _onBeforeBack;
    }
}
