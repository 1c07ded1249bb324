/*
 * Swings a hinged object such as a door between a closed pose captured at Awake and an open pose.
 * OpenTobira and CloseTobira play a sound and start a timed rotation around m_GridObj, which
 * Update advances each frame until m_Timer passes m_EndTime. Both directions share m_Timer, so
 * reversing midway runs back only for the time already spent. The State methods snap straight to a
 * pose, the ForHint pair does the same without touching m_OnOpen, and RestoreTobira re-applies the
 * pose that m_OnOpen records.
 */
using UnityEngine;
using System;

/////////////////////////////////////////
//
//開いた形で配置する。
//その向きを変えることで閉じる。
//
///////////////////////////////
public class HirakiController : MonoBehaviour {

	public enum m_OpenDirection{
		up,
		down,
		left,
		right,
		forward,
		back
	};
	public m_OpenDirection Type;
	public GameObject m_GridObj;

	private Vector3 m_Direction;
	public float m_OpenAngle =130f;
    public bool m_OnOpenEvent; // イベント発生者
    public int m_EventNo;
    public Vector3 m_OpenTobiraPos;
    public Vector3 m_OpenTobiraRotation;

    public float m_OpenTime = 0.5f;

    private Vector3 m_TobiraPosBK;
    private Quaternion m_TobiraRotationBK;


    private bool m_OnTobiraOpen;
    private bool m_OnTobiraClose;

	private float m_Timer;
	private float m_EndTime;
    private bool m_OnOpen;

	// Use this for initialization
	private void Awake () {
		
		// Maps the inspector choice to the rotation axis; any value past forward falls through to
		// back.
		if(this.Type == m_OpenDirection.up)
			this.m_Direction = Vector3.up;
		else if(this.Type == m_OpenDirection.down)
			this.m_Direction = Vector3.down;
		else if(this.Type == m_OpenDirection.left)
			this.m_Direction = Vector3.left;
		else if(this.Type == m_OpenDirection.right)
			this.m_Direction = Vector3.right;
		else if(this.Type == m_OpenDirection.forward)
			this.m_Direction = Vector3.forward;
		else
			this.m_Direction = Vector3.back;


        // The starting local pose is kept as the closed pose that CloseStateTobira and
        // CloseTobiraForHint restore.
        this.m_TobiraPosBK = this.gameObject.transform.localPosition;
        this.m_TobiraRotationBK = this.gameObject.transform.localRotation;

        InitProc();
    }

    private void InitProc()
    {
        this.m_OnTobiraOpen = false;
        this.m_OnTobiraClose = false;
        this.m_OnOpen = false;
    }

    // DemoScene用
    private void SetInitProc()
    {
        InitProc();

        // Only event-driven doors read the shared event table, indexed by m_EventNo; all others
        // start closed.
        if (this.m_OnOpenEvent)
            if (ApplicationController.eventInfo[this.m_EventNo])
                this.OpenStateTobira();
            else
                this.CloseStateTobira();
        else
            this.CloseStateTobira();
    }

    // Update is called once per frame
    private void Update () {
	 
		if(this.m_OnTobiraOpen)
		{
			
			this.m_Timer += Time.deltaTime;
			// Turns at m_OpenAngle * 1.5 degrees per second; with the defaults, 130 * 1.5 = 195
			// degrees per second over the 0.5 second m_OpenTime gives about 97.5 degrees, varying
			// with frame length.
			this.gameObject.transform.RotateAround(this.m_GridObj.transform.localPosition, this.m_Direction, this.m_OpenAngle * Time.deltaTime * 1.5f);
            if (this.m_Timer >= this.m_EndTime)
			{
				this.m_OnTobiraOpen = false;

                // Event-driven doors then snap to the exact inspector open pose, replacing
                // wherever the timed rotation ended.
                if(this.m_OnOpenEvent)
                    this.OpenStateTobira();
			}

		}

        if (this.m_OnTobiraClose)
        {
            this.m_Timer += Time.deltaTime;

			this.gameObject.transform.RotateAround(this.m_GridObj.transform.localPosition, this.m_Direction, -this.m_OpenAngle * Time.deltaTime*1.5f);
			if (this.m_Timer >= this.m_EndTime)
			{
				this.m_OnTobiraClose = false;
                // Closing always snaps back to the saved pose, whatever the rotation left.
                this.CloseStateTobira();
            }
        }
    }

    private void OpenTobira()
	{
        // m_OnOpen flips at the start of the motion, so a second open request during opening is
        // ignored.
        if (this.m_OnOpen)
            return;
        else
            this.m_OnOpen = true;

        GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHirakidoSound");

        if (this.m_OnTobiraClose)
		{
			this.m_OnTobiraClose = false;
			// Reversing a close after 0.2 seconds rotates open for just 0.2 seconds, undoing only
			// the part already swung.
			this.m_EndTime = this.m_Timer;
		}else
			this.m_EndTime = this.m_OpenTime;
        
        this.m_Timer = 0.0f;
        this.m_OnTobiraOpen = true;
	}

    private void CloseTobira()
    {
        if (!this.m_OnOpen)
            return;
        else
            this.m_OnOpen = false;

        GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHirakidoSound");

        if (this.m_OnTobiraOpen)
        {
            this.m_OnTobiraOpen = false;
            this.m_EndTime = this.m_Timer;
        }else
            this.m_EndTime = this.m_OpenTime;

        this.m_Timer = 0.0f;
        this.m_OnTobiraClose = true;
    }

    private void OpenStateTobira()
    {
        this.gameObject.transform.localPosition = this.m_OpenTobiraPos;
        this.gameObject.transform.localRotation = Quaternion.Euler(this.m_OpenTobiraRotation);
        this.m_OnOpen = true;
    }

    private void CloseStateTobira()
    {
        this.gameObject.transform.localPosition = this.m_TobiraPosBK;
        this.gameObject.transform.localRotation = this.m_TobiraRotationBK;
        this.m_OnOpen = false;
    }

    private void OpenTobiraForHint()
    {
        this.gameObject.transform.localPosition = this.m_OpenTobiraPos;
        this.gameObject.transform.localRotation = Quaternion.Euler(this.m_OpenTobiraRotation);
    }

    private void CloseTobiraForHint()
    {
        this.gameObject.transform.localPosition = this.m_TobiraPosBK;
        this.gameObject.transform.localRotation = this.m_TobiraRotationBK;
    }

    private void RestoreTobira()
    {
        if (this.m_OnOpen)
            this.OpenStateTobira();
        else
            this.CloseStateTobira();
    }
}
