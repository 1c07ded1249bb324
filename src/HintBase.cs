/*
 * Shows a multi-page hint inside its parent hint board, moving the main camera to a preset view
 * for each page and showing left, right and answer buttons to match the page. Start gathers the
 * page objects, optionally adding two time-travel pages at the front, hides every page and then
 * calls DispPage for the first page to show. DispPage is the single path for showing a page, and
 * both arrow buttons route through it. A shared m_OnButton flag stops a second tap from acting
 * while a button's punch tween is still running. Subclasses hook in through BackUpGameObjectState,
 * SetObjectState and RestoreGameObject.
 */
using UnityEngine;
using DG.Tweening;

public class HintBase : MonoBehaviour {

    /// <summary>
    /// Set in Start from the final length of m_ScreenNo, which can be two longer than in the
    /// inspector.
    /// </summary>
    private int m_PageCount;			// ヒント画面の総ページ数

    public int m_HintScreenNo;          // ヒント画面のスクリーン番号
    public int m_StartPageNo;           // ヒント開始ページ数

    public bool m_OnAnswer;             // 回答ボタンの有無

    public bool m_OnEvent;              // イベントの有無
    public int m_EventNo;               // イベント情報番号
    /// <summary>
    /// A 1-based page number, where 0 turns saving off; Start adds 2 to it when the time-travel
    /// pages are added.
    /// </summary>
    public int m_SaveEventPageNo;       // イベント情報保存ページNo

    /// <summary>
    /// Zero-based index into m_PageObj and m_ScreenNo, so page 1 is index 0.
    /// </summary>
    protected int m_PageNo;             // ヒント画面の現在のページNo
    /// <summary>
    /// True from a tap until its tween's OnComplete runs; the arrow and answer handlers return
    /// early while it is set.
    /// </summary>
    private bool m_OnButton;            // ボタン操作が有効か判定

    private GameObject m_RightButtonObj;
    private GameObject m_LeftButtonObj;
    private GameObject m_AnswerButtonObj;
    private GameObject m_CloseImageObj;

    public bool m_OnGendai;
    public bool m_OnKako;

    // 3面映像対応
    public int[] m_ScreenNo = new int[2];
    private GameObject[] m_PageObj = new GameObject[2];

    // カメラ位置補正
    public int[] m_HoseiPageNo = new int[1];
    public Vector3[] m_HoseiPos = new Vector3[1] { new Vector3(0f, 0f, 0f) };

	void Start () {

        m_RightButtonObj = gameObject.transform.Find("HintRightButton").gameObject;
        m_LeftButtonObj  = gameObject.transform.Find("HintLeftButton").gameObject;
        m_AnswerButtonObj = gameObject.transform.Find("HintAnswerButton").gameObject;
        m_CloseImageObj  = gameObject.transform.Find("HintCloseButton/CloseImage").gameObject;

        // The right and answer buttons share a position in each layout, but SetDispButton never
        // shows both at once.
        if (ApplicationController.onAspect34)
        {
            m_RightButtonObj.transform.localPosition = new Vector3(310f, -378f, 0f);
            m_LeftButtonObj.transform.localPosition  = new Vector3(-310f, -378f, 0f);
            m_AnswerButtonObj.transform.localPosition = new Vector3(310f, -378f, 0f);
        }
        else
        {
            m_RightButtonObj.transform.localPosition = new Vector3(260f, -378f, 0f);
            m_LeftButtonObj.transform.localPosition  = new Vector3(-260f, -378f, 0f);
            m_AnswerButtonObj.transform.localPosition = new Vector3(250f, -378f, 0f);
        }

        // 3面映像対応
        if ( ((ApplicationController.jidai == Const.Jidai.GENDAI) && m_OnKako )
            || ((ApplicationController.jidai == Const.Jidai.KAKO) && m_OnGendai )  )
        {
            int[] work_array = new int[m_ScreenNo.Length + 2];

            if ( ApplicationController.jidai == Const.Jidai.GENDAI )
            {
                work_array[0] = 201;    // 過去のWORK画像
                work_array[1] = 601;    // 過去の中ボス4
            }
            else
            {
                work_array[0] = 601;    // 過去の中ボス4
                work_array[1] = 201;    // 過去のWORK画像
            }

            // The inspector screen numbers move up two slots; for example {5, 7} becomes {x, y, 5,
            // 7}, giving four pages.
            for (int i = 2; i < work_array.Length; i++)
            {
                work_array[i] = m_ScreenNo[i - 2];
            }

            m_ScreenNo = new int[work_array.Length];
            m_ScreenNo = work_array;

            m_PageCount = m_ScreenNo.Length;
            m_PageObj = new GameObject[m_PageCount];

            GameObject timePage1Prefab;
            timePage1Prefab = (GameObject)Instantiate(Resources.Load("Original/TimeTravelPage1")) as GameObject;
            timePage1Prefab.transform.SetParent(gameObject.transform);
            timePage1Prefab.transform.localPosition = new Vector3(0f, 0f, 0f);
            timePage1Prefab.transform.localScale = new Vector3(1f, 1f, 1f);

            m_PageObj[0] = timePage1Prefab;


            GameObject timePage2Prefab;
            timePage2Prefab = (GameObject)Instantiate(Resources.Load("Original/TimeTravelPage2")) as GameObject;
            timePage2Prefab.transform.SetParent(gameObject.transform);
            timePage2Prefab.transform.localPosition = new Vector3(0f, 0f, 0f);
            timePage2Prefab.transform.localScale = new Vector3(1f, 1f, 1f);

            m_PageObj[1] = timePage2Prefab;

            // With the prefix added, child "Page1" goes to index 2 and "Page2" to index 3, which
            // keeps the pages lined up with the shifted m_ScreenNo.
            for (int i = 2; i < m_PageObj.Length; i++)
            {
                string obj_name = "Page" + (i - 1);
                m_PageObj[i] = gameObject.transform.Find(obj_name).gameObject; 
            }

            if (m_OnEvent)
            {
                // Page numbers set in the inspector count only the child pages, so they are moved
                // past the two new pages.
                m_SaveEventPageNo += 2;
            }

            // カメラ位置補正
            for (int i = 0; i < m_HoseiPageNo.Length; i++)
            {
                // For example, an entry of 3 becomes 5, and SetCameraPos matches it when m_PageNo
                // is 4; entries of 0 stay 0 so they never match.
                if (m_HoseiPageNo[i] != 0) {
                    m_HoseiPageNo[i] += 2;
                }
            }
        }
        else
        {
            m_PageCount = m_ScreenNo.Length;
            m_PageObj = new GameObject[m_PageCount];

            // Each page comes from a child named "Page1", "Page2" and so on, one for each entry in
            // m_ScreenNo.
            for (int i = 0; i < m_PageObj.Length; i++)
            {
                string obj_name = "Page" + (i + 1);
                m_PageObj[i] = gameObject.transform.Find(obj_name).gameObject;
            }
        }

        // 全てのページを非表示にする
        for (int i = 0; i < m_PageObj.Length; i++)
        {
            m_PageObj[i].SetActive(false);
        }

        // 現在表示されているスクリーンNoと同じだったら、指定されたページNoから
        // 表示を始める
        if ((m_HintScreenNo != 0) && (ApplicationController.nowScreenNo == m_HintScreenNo))
        {
            m_PageNo = m_StartPageNo - 1;
        }
        else
        {
            m_PageNo = 0;
        }
        // The backup hook runs once, before the first page changes any scene state.
        BackUpGameObjectState();
        DispPage();
    }

    /// <summary>
    /// Shows page m_PageNo without hiding the one before it; the arrow handlers hide the previous
    /// page first. It also clears any zoomed item, applies the camera view, runs the subclass hook,
    /// updates the buttons and checks the event save.
    /// </summary>
    private void DispPage()
    {
        m_PageObj[m_PageNo].SetActive(true);
        GameObject.FindWithTag("ItemController").SendMessage("DeleteZoomItem");
        GameObject.FindWithTag("ItemController").SendMessage("DispZoomItemBGForHint", false);
        SetCameraPos();
        SetObjectState();
        SetDispButton();
        SaveEventInfo();
    }

    protected virtual void BackUpGameObjectState()
    {
         
    }

    private void SetCameraPos()
    {
        SetCameraPos setCameraPos = new SetCameraPos();
        // Gets the position, rotation and field of view of the current page's screen from the
        // SetCameraPos helper.
        ScreenCameraInfo screenCameraInfo = setCameraPos.ScreenPos(m_ScreenNo[m_PageNo]);
        GameObject cameraObj = Camera.main.gameObject;
        cameraObj.transform.localPosition = screenCameraInfo.cameraPos;
        cameraObj.transform.localRotation = Quaternion.Euler(screenCameraInfo.cameraRotate);
        if (ApplicationController.onAspect919)
        {
            cameraObj.GetComponent<Camera>().fieldOfView = screenCameraInfo.camera919FOV;
        }
        else
        {
            cameraObj.GetComponent<Camera>().fieldOfView = screenCameraInfo.cameraFOV;
        }

        // カメラ位置補正
        for (int i = 0; i < m_HoseiPageNo.Length; i++)
        {
            if (m_HoseiPageNo[i] == (m_PageNo + 1))
            {
                cameraObj.transform.localPosition = m_HoseiPos[i];
                break;
            }
        }
    }

    private void SetDispButton()
    {
        m_RightButtonObj.SetActive(false);
        m_LeftButtonObj.SetActive(false);
        m_AnswerButtonObj.SetActive(false);

        // For example, with 4 pages lastPageNo is 3: page index 0 shows right only, 1 and 2 show
        // both arrows, and 3 shows left plus answer if m_OnAnswer is set.
        int lastPageNo = m_PageObj.Length - 1;

        if (m_PageNo < lastPageNo)
        {
            m_RightButtonObj.SetActive(true);
        }

        if (m_PageNo > 0)
        {
            m_LeftButtonObj.SetActive(true);
        }

        if(m_OnAnswer && (m_PageNo == lastPageNo))
        {
            m_AnswerButtonObj.SetActive(true);
        }
    }

    private void OnRightButton()
    {
        if (m_OnButton) return;

        m_OnButton = true;
        GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
        // The page change waits for the punch tween to finish. Since the right button appears only
        // before the last page, m_PageNo++ stays in range.
        m_RightButtonObj.transform.Find("RightImageObj").transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.1f, 1, 0).OnComplete(() =>
        {
            m_PageObj[m_PageNo].SetActive(false);
            m_PageNo++;
            DispPage();
            m_OnButton = false;
        });
    }

    protected virtual void SetObjectState()
    {

    }

    private void SaveEventInfo()
    {
        if (!m_OnEvent) return;

        // Saving is triggered each time the matching page is displayed, whether by opening the
        // hint or by moving with the arrows.
        if (m_SaveEventPageNo == 0) return;

        if (m_SaveEventPageNo == (m_PageNo + 1))
        {
            ApplicationController.SaveEventInfoProc(m_EventNo);
        }

    }

    private void OnLeftButton()
    {
        if (m_OnButton) return;

        m_OnButton = true;

        GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
        m_LeftButtonObj.transform.Find("LeftImageObj").transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.1f, 1, 0).OnComplete(() =>
        {
            m_PageObj[m_PageNo].SetActive(false);
            m_PageNo--;
            DispPage();
            m_OnButton = false;
        });
    }

    private void OnAnserButton()
    {
        if (m_OnButton) return;

        m_OnButton = true;

        GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
        m_AnswerButtonObj.transform.Find("AnswerImageObj").transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.1f, 1, 0).OnComplete(() =>
        {
            // Debug builds open the answer board directly; other builds open the board that plays
            // an ad first.
            if (Debug.isDebugBuild)
            {
                GameObject.FindWithTag("UIController").SendMessage("DispAnswerBoard");
            }
            else
            {
                GameObject.FindWithTag("UIController").SendMessage("DispWatchAdsAnswerBoard");
            }
            m_OnButton = false;

        });
    }

    private void OnCloseButton()
    {
        GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
        m_CloseImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.1f, 1, 0).OnComplete(() =>
        {
            // The parent hint board handles CloseProc, which restores the camera and UI and
            // destroys the board.
            transform.parent.SendMessage("CloseProc");
        });
    }

    protected virtual void RestoreGameObject()
    {

    }

}
