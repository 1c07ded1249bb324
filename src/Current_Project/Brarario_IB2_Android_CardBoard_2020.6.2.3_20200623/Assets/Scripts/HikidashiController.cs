/*
 * Slides an object such as a drawer along one local axis between its starting position and a point
 * m_MoveDistance away, using DOTween over m_OpenTime or m_CloseTime. m_OnOpen is set before the
 * tween starts, so repeated open or close calls do nothing. Subclasses swap the sound by
 * overriding SoundProc.
 */
using UnityEngine;
using System;
using DG.Tweening;


public class HikidashiController : MonoBehaviour
{
	public enum m_OpenDirection
	{
		x,
		y,
		z
	};
	public m_OpenDirection Type;
    public float m_MoveDistance;
    public bool m_OnOpenEvent; // イベント発生者
    public int m_EventNo;
    public float m_OpenTime = 0.75f;
    public float m_CloseTime = 0.75f;

	private Vector3 m_OpenPos;
    private Vector3 m_PosBK;

    private bool m_OnOpen;

	// Use this for initialization
	private void Awake ()
	{
		// For example, a start z of 1 with m_MoveDistance 0.3 and Type z gives an open z of 1.3; a
		// negative distance opens the other way.
		this.m_OpenPos = this.gameObject.transform.localPosition;
		if (this.Type == m_OpenDirection.x) {
			this.m_OpenPos.x += this.m_MoveDistance;
		}else if (this.Type == m_OpenDirection.y) {
			this.m_OpenPos.y += this.m_MoveDistance;
		} else {
			this.m_OpenPos.z += this.m_MoveDistance;
		}

        this.m_PosBK = this.gameObject.transform.localPosition;

        InitProc();
    }

    private void InitProc()
    {
        this.m_OnOpen = false;
    }

    // DemoScene用
    private void SetInitProc()
    {
        InitProc();
        // Event-driven drawers start in the state the shared event table holds for m_EventNo;
        // others start closed.
        if (this.m_OnOpenEvent)
            if (ApplicationController.eventInfo[this.m_EventNo])
                this.OpenStateHikidashi();
            else
                this.CloseStateHikidashi();
        else
            this.CloseStateHikidashi();
    }

    private void OpenHikidashi()
    {
        if (this.m_OnOpen)
            return;
        else
            this.m_OnOpen = true;

        this.SoundProc();

		var seq = DOTween.Sequence();
        seq.Append(this.gameObject.transform.DOLocalMove(this.m_OpenPos, this.m_OpenTime, false));
    }

    protected virtual void SoundProc()
    {
        GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHikidashiSound");
    }

    private void CloseHikidashi()
    {
        if (!this.m_OnOpen)
            return;
        else
            this.m_OnOpen = false;

        this.SoundProc();

		var seq = DOTween.Sequence();
        seq.Append(this.gameObject.transform.DOLocalMove(this.m_PosBK, this.m_CloseTime, false));
    }

    private void OpenStateHikidashi()
    {
        // Snaps into place with no sound and no tween.
        this.gameObject.transform.localPosition = this.m_OpenPos;
        this.m_OnOpen = true;
    }

    private void CloseStateHikidashi()
    {
        this.gameObject.transform.localPosition = this.m_PosBK;
        this.m_OnOpen = false;
    }
}
