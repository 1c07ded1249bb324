/*
 * Rotates an object by a fixed angle around m_KaitenGridObj when Kaiten is called, spreading the
 * turn over frames in Update and notifying the caller through a callback at the end. SetInitProc
 * restores the pose captured at Awake, and a subclass can change the start sound by overriding
 * PlaySound.
 */
using UnityEngine;
using System;

/////////////////////////////////////////
//
//回転配置
//
///////////////////////////////
public class KaitenController : MonoBehaviour {

	public enum m_OpenDirection{
		up,
		down,
		left,
		right,
		forward,
		back
	};
	public m_OpenDirection Type;
	public GameObject m_KaitenGridObj;

	private Vector3 m_Direction;
    public float m_KaitenKakudo;
   
    public float m_Sokudo = 1.0f;

	private Vector3 m_PosBK;
    private Quaternion m_RotateBK;

    private bool m_OnTurn;

    private float m_ZenkaiAngle;
    private float m_Angle;

    private float m_AngleZoukabun; // 角度増加分

    public delegate void onKaitenComplete();

    private onKaitenComplete m_KaitenCallback;

	// Use this for initialization
	private void Awake () {
		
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


        this.m_PosBK = this.gameObject.transform.localPosition;
        this.m_RotateBK = this.gameObject.transform.localRotation;

        InitProc();
    }

    private void InitProc()
    {
        this.m_OnTurn = false;
    }

    // DemoScene用
    private void SetInitProc()
    {
        InitProc();

        this.gameObject.transform.localPosition = this.m_PosBK;
        this.gameObject.transform.localRotation = this.m_RotateBK;
    }

    // Update is called once per frame
    private void Update () {
	 
		if(this.m_OnTurn)
		{
            this.m_ZenkaiAngle = this.m_Angle;

            // Each frame adds a share of the full angle, so a turn lasts about 1 / m_Sokudo
            // seconds.
            this.m_AngleZoukabun = this.m_KaitenKakudo * Time.deltaTime*this.m_Sokudo;
            this.m_Angle += this.m_AngleZoukabun;
			if (this.m_Angle >= m_KaitenKakudo) {
				this.m_OnTurn = false;
                // The last step rotates only what is left: with 90 degrees to turn, 80 done and a
                // 15 degree step, 95 passes 90 and the gap is 10, so the total lands exactly on
                // 90.
                float gap = this.m_KaitenKakudo - this.m_ZenkaiAngle;
                this.gameObject.transform.RotateAround(this.m_KaitenGridObj.transform.localPosition, this.m_Direction, gap);

                this.m_KaitenCallback();
			} else {
                this.gameObject.transform.RotateAround(this.m_KaitenGridObj.transform.localPosition, this.m_Direction, m_AngleZoukabun);
			}
		}
	}

    public void Kaiten(onKaitenComplete callback)
    {
        this.m_KaitenCallback = callback;

        PlaySound();

        // The count restarts from zero, so calling again turns a further full angle from the
        // current pose.
        this.m_Angle = 0;

        //回転中フラグON
        this.m_OnTurn = true;
    }

    protected virtual void PlaySound()
    {
        GameObject.FindWithTag("AudioMixerController").SendMessage("PlayButtonTapSound");
    }
}
