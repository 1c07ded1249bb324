/*
 * Runs a two-button sequence puzzle. Each press animates the matching cat paw, and when the tween
 * ends it shifts the input history left and appends 1 for left or 2 for right, keeping the last
 * seven presses. OK compares that history with m_Ango. A match unlocks the lock image, hides the
 * buttons, saves the event, resets both paws and can move the screen a second later, while a
 * mismatch plays the lock sound and clears the history. If the required hint event is not yet
 * saved, OK fails whatever was entered.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class NekoShikake : MonoBehaviour
{
    [Header("解答の指定は 左:1 と 右:2")]
    public int[] m_Ango = new int[7];

    /// <summary>
    /// Rolling history of the last seven presses. A 0 means no press yet, so a cleared table never
    /// matches an answer made only of 1s and 2s.
    /// </summary>
    private int[] m_AngoTBL = new int[7];

    GameObject m_GrpButtonObj;

    /// <summary>
    /// Blocks new presses while a paw tween runs; it is cleared in the callback of the second
    /// tween.
    /// </summary>
    bool m_OnButton;
    const int CONST_LEFT = 1;
    const int CONST_RIGHT = 2;
    public float m_NekoNoTeTime = 0.3f;
    GameObject m_NekoTeLObj;
    GameObject m_NekoTeRObj;

    public int m_EventNo;
    public bool m_OnHint;
    public int m_HintNo;
    public bool m_OnMoveScreenAfterUnlock;
    public int m_MoveScreenNo;
    void Awake()
    {
        m_GrpButtonObj = this.gameObject.transform.Find("GrpButtonObj").gameObject;
        GameObject roomController = GameObject.FindWithTag("RoomController").gameObject;
        m_NekoTeLObj = roomController.transform.Find("genzai/mise/shikake_neko_te_L").gameObject;
        m_NekoTeRObj = roomController.transform.Find("genzai/mise/shikake_neko_te_R").gameObject;
        // The buttons stay hidden from Awake until MoveEnd shows them.
        m_GrpButtonObj.SetActive(false);
        ClearAngo();
    }

    void ClearAngo()
    {
        for (int count = 0; count < m_AngoTBL.Length; count++)
        {
            m_AngoTBL[count] = 0;
        }
    }

    void MoveEnd()
    {
            GameObject.FindWithTag("UIController").SendMessage("DispLockImage", true);
            m_GrpButtonObj.SetActive(true);
    }

    public void OnOKButton()
    {
        // With m_OnHint set, OK fails and clears the input until event m_HintNo is recorded.
        if(m_OnHint && !ApplicationController.eventInfo[m_HintNo])
        {
            GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLockKeySound");
            ClearAngo();
            return;
        }

        // Compares indices 0–6, so m_Ango must hold at least seven entries.
        if(
            m_AngoTBL[0] == m_Ango[0] && 
            m_AngoTBL[1] == m_Ango[1] && 
            m_AngoTBL[2] == m_Ango[2] && 
            m_AngoTBL[3] == m_Ango[3] &&
            m_AngoTBL[4] == m_Ango[4] &&
            m_AngoTBL[5] == m_Ango[5] &&
            m_AngoTBL[6] == m_Ango[6]
            )
        {
            GameObject.FindWithTag("UIController").SendMessage("UnlockLockImage");
            m_GrpButtonObj.SetActive(false);
            ApplicationController.SaveEventInfoProc(m_EventNo);
            Sequence seq = DOTween.Sequence();
            // Join makes both paws rotate back to 0 at the same time. The screen move hangs only
            // on the left paw's completion.
            seq.Append(m_NekoTeLObj.transform.DORotate(new Vector3(0f, 0f, 0f), m_NekoNoTeTime, RotateMode.Fast).OnComplete(() => {
                if (m_OnMoveScreenAfterUnlock)
                {
                    GameObject.FindWithTag("PanelWall").SendMessage("UnDispMoveButton");
                    // MoveScreen waits one second after the paw tween before sending
                    // OnScreenButton with m_MoveScreenNo.
                    StartCoroutine(MoveScreen());
                    
                }
            }));
            seq.Join(m_NekoTeRObj.transform.DORotate(new Vector3(0f, 0f, 0f), m_NekoNoTeTime, RotateMode.Fast));
        }
        else
        {
            GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLockKeySound");
            ClearAngo();
        }
    }

    IEnumerator MoveScreen()
    {
        yield return new WaitForSeconds(1.0f);
        GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", m_MoveScreenNo);
    }

    public void OnLeftButton()
    {
        ButtonProc(CONST_LEFT);
    }

    void ButtonProc(int _buttonNo)
    {
        // Presses made while the previous press is still animating are dropped, not queued.
        if (m_OnButton)
        {
            return;
        }
        m_OnButton = true;

        GameObject buttonObj; 
        if(_buttonNo == CONST_LEFT)
        {
            buttonObj = m_NekoTeLObj;
        }
        else
        {
            buttonObj = m_NekoTeRObj;
        }

        Sequence seq = DOTween.Sequence();
        // The paw rotates to 0, the tap sound plays, and the paw then rotates to -100 on z. The
        // press is recorded only after the second tween, so the total delay is twice
        // m_NekoNoTeTime.
        seq.Append(buttonObj.transform.DORotate(new Vector3(0f, 0f, 0f), m_NekoNoTeTime, RotateMode.Fast).OnComplete(() => {
            GameObject.FindWithTag("AudioMixerController").SendMessage("PlayButtonTapSound");
        }));

        seq.Append(buttonObj.transform.DORotate(new Vector3(0f, 0f, -100f), m_NekoNoTeTime, RotateMode.Fast).OnComplete(() => {
            SetAngo(_buttonNo);
            m_OnButton = false;

        }));
    }

    void SetAngo (int _buttonNo)
    {
        // Shifts left and appends the press. For example, {1,1,2,2,1,2,1} followed by a right
        // press becomes {1,2,2,1,2,1,2}.
        for (int count = 0; count < m_AngoTBL.Length - 1; count++)
        {
            m_AngoTBL[count] = m_AngoTBL[count + 1];
        }
        m_AngoTBL[m_AngoTBL.Length - 1] = _buttonNo;
    }

    public void OnRightButton()
    {
        ButtonProc(CONST_RIGHT);
    }
}
