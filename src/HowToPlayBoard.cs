/*
 * A five-page how-to-play board whose arrows cycle through the pages with wrap-around and whose
 * close button destroys the board. Each button plays the tap sound and a punch tween, then acts in
 * the tween's OnComplete. m_OnButton blocks other taps until that completes.
 */
using UnityEngine;
using DG.Tweening;

public class HowToPlayBoard : MonoBehaviour {

    public GameObject m_Page1Obj;
    public GameObject m_Page2Obj;
    public GameObject m_Page3Obj;
    public GameObject m_Page4Obj;
    public GameObject m_Page5Obj;

    public GameObject m_LeftButtonObj;
    public GameObject m_RightButtonObj;
    public GameObject m_LeftButtonImageObj;
    public GameObject m_RightButtonImageObj;
    public GameObject m_CloseImageObj;

    private int m_PageNo;
    bool m_OnButton;

    /// <summary>ページを扱うゲームオブジェクトの配列</summary>
    private GameObject[] m_PageObjTable = new GameObject[5];

    // Use this for initialization
    void Start () {

        if (ApplicationController.onAspect34)
        {
            m_LeftButtonObj.transform.localPosition = new Vector3(-310f, -340f, 0f);
            m_RightButtonObj.transform.localPosition = new Vector3(310f, -340f, 0f);
        }

        m_PageNo = 0;

        m_PageObjTable[0] = m_Page1Obj;
        m_PageObjTable[1] = m_Page2Obj;
        m_PageObjTable[2] = m_Page3Obj;
        m_PageObjTable[3] = m_Page4Obj;
        m_PageObjTable[4] = m_Page5Obj;
    }

    public void OnLeftButton()
    {
        if (m_OnButton) return;
        GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
        m_OnButton = true;

        m_LeftButtonImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.1f, 1, 0).OnComplete(() =>
        {
            m_PageObjTable[m_PageNo].SetActive(false);
            m_PageNo--;
            // Going left from the first page wraps to the fifth, index 4.
            if (m_PageNo < 0)
            {
                m_PageNo = 4;
            }
            m_PageObjTable[m_PageNo].SetActive(true);
            m_OnButton = false;
        });

    }

    public void OnRightButton()
    {
        if (m_OnButton) return;

        GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
        m_OnButton = true;

        m_RightButtonImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.1f, 1, 0).OnComplete(() =>
        {
            m_PageObjTable[m_PageNo].SetActive(false);
            m_PageNo++;
            // Going right from the fifth page wraps back to index 0.
            if (m_PageNo > 4)
            {
                m_PageNo = 0;
            }
            m_PageObjTable[m_PageNo].SetActive(true);
            m_OnButton = false;
        });
    }

    public void OnCloseButton()
    {
        if (m_OnButton) return;

        GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
        // The flag is never cleared here, so the arrows stay blocked until the board is destroyed.
        m_OnButton = true;

        m_CloseImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0).OnComplete(() =>
        {
            Destroy(this.gameObject);
        });
    }
}
