/*
 * Base behaviour for a paged hint panel whose children Page1 to PageN are shown one at a time,
 * with N taken from the length of m_ScreenNo. Start hides every page, calls BackUpGameObjectState
 * once and then shows index 0. DispPage moves the main camera, calls SetObjectState, updates the
 * arrows and may store event info. The close handler calls RestoreGameObject before sending
 * CloseProc to the parent, so subclasses save scene state in one hook, change it per page and undo
 * it in the last.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class AnswerBase : MonoBehaviour
{
    private GameObject[] m_PageObj;     //ゲームオブジェクト（答えページ）
    private int m_PageCount;            //ページ数

    public bool m_OnEvent = false;
    public int m_EventNo;   //イベントNo
    public int m_SaveEventPageNo;   //保存するイベントを含んでいるページ番号

    /// <summary>
    /// Zero-based index into m_PageObj and m_ScreenNo; subclasses switch on m_PageNo + 1 to match
    /// the Page1..PageN child names.
    /// </summary>
    protected int m_PageNo; //ページＮｏ
    private bool m_OnButton = false;    //trueのときボタン操作不可
    private GameObject m_RightButtonObj;     //ゲームオブジェクト（右ボタン）
    private GameObject m_LeftButtonObj;      //ゲームオブジェクト（左ボタン）
    private GameObject m_CloseImageObj;   //ゲームオブジェクト（閉じる画像）

    //カメラ座標調整用
    public int[] m_ScreenNo = new int[2];
    /// <summary>
    /// One-based page numbers paired by index with m_HoseiPos. The default entry 0 never matches,
    /// since m_PageNo + 1 is at least 1.
    /// </summary>
    public int[] m_HoseiPageNo = new int[1] { 0 };  //カメラの座標調整するページを指定
    public Vector3[] m_HoseiPos = new Vector3[] { new Vector3(0.0f, 0.0f, 0.0f) };  //カメラの位置調整

    void Start()
    {
        m_RightButtonObj = this.gameObject.transform.Find("HintRightButton").gameObject;
        m_LeftButtonObj = this.gameObject.transform.Find("HintLeftButton").gameObject;
        m_CloseImageObj = this.gameObject.transform.Find("HintCloseButton/CloseImage").gameObject;

        if (ApplicationController.onAspect34)
        {
            m_RightButtonObj.transform.localPosition = new Vector3(310.0f, -378.0f, 0.0f);
            m_LeftButtonObj.transform.localPosition = new Vector3(-310.0f, -378.0f, 0.0f);
        }

        // The page count comes from m_ScreenNo, so each screen number needs a matching Page child,
        // or Find returns null and .gameObject throws.
        m_PageCount = m_ScreenNo.Length;
        m_PageObj = new GameObject[m_PageCount];
        //答えページ追加
        for (int ii = 0; ii < m_PageObj.Length; ii++)
        {
            string index = "Page" + (ii + 1);
            m_PageObj[ii] = this.gameObject.transform.Find(index).gameObject;
        }

        //答えページはじめはすべて非表示
        for (int ii = 0; ii < m_PageObj.Length; ii++)
        {
            m_PageObj[ii].SetActive(false);
        }

        //ゲームオブジェクトの状態を保存
        BackUpGameObjectState();

        // The backup hook runs before the first DispPage, so subclasses capture scene state before
        // SetObjectState changes anything.
        DispPage();
    }

    //--------------
    //ページの表示
    //--------------
    private void DispPage()
    {
        //ページ表示
        m_PageObj[m_PageNo].SetActive(true);
        GameObject.FindWithTag("ItemController").SendMessage("DeleteZoomItem");
        GameObject.FindWithTag("ItemController").SendMessage("DispZoomItemBGForHint", false);

        //カメラ位置設定
        this.SetCameraPos();

        //ゲームオブジェクトの状態を設定
        SetObjectState();

        //ボタンの表示設定
        SetDispButton();

        //イベント情報保存
        SaveEventInfo();
    }

    //------------------------
    //ゲームオブジェクトの状態を保存
    //------------------------
    protected virtual void BackUpGameObjectState()
    {
    }

    //カメラの座標設定
    private void SetCameraPos()
    {
        SetCameraPos manager = new SetCameraPos();
        // The camera setup is chosen by the screen number stored for the current page; for
        // example, m_ScreenNo = {5, 8} gives screen 8 on the second page.
        ScreenCameraInfo info = manager.ScreenPos(m_ScreenNo[m_PageNo]);
        GameObject cameraObj = Camera.main.gameObject;
        cameraObj.transform.localPosition = info.cameraPos;
        cameraObj.transform.localRotation = Quaternion.Euler(info.cameraRotate);
        if (ApplicationController.onAspect919)
        {
            cameraObj.GetComponent<Camera>().fieldOfView = info.camera919FOV;
        }
        else
        {
            cameraObj.GetComponent<Camera>().fieldOfView = info.cameraFOV;
        }

        // The first matching entry wins and overrides only the position; rotation and field of
        // view stay as ScreenPos set them. With m_HoseiPageNo = {2} and m_HoseiPos = {p}, page
        // index 1 moves the camera to p.
        for (int ii = 0; ii < m_HoseiPageNo.Length; ii++)
        {
            if (m_HoseiPageNo[ii] == m_PageNo + 1)
            {
                cameraObj.transform.localPosition = m_HoseiPos[ii];
                break;
            }
        }
    }

    //ボタンの表示設定
    private void SetDispButton()
    {
        //一旦左右の矢印はオフ
        m_RightButtonObj.SetActive(false);
        m_LeftButtonObj.SetActive(false);

        // With three pages, index 0 shows only the right arrow, index 1 shows both and index 2
        // shows only the left. A single page shows neither.
        int pageCountMax = m_PageObj.Length - 1;

        //最終ページ以外
        if (m_PageNo < pageCountMax)
        {
            m_RightButtonObj.SetActive(true);
        }

        //最初のページ以外
        if (m_PageNo > 0)
        {
            m_LeftButtonObj.SetActive(true);
        }
    }

    //右ボタン
    private void OnRightButton()
    {
        // Taps are ignored while an animation is pending, so one page turn finishes before the
        // next begins and m_PageNo cannot be stepped twice.
        if (m_OnButton) return;

        m_OnButton = true;
        //SE
        GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");

        //ボタンアニメーション
        m_RightButtonObj.transform.Find("RightImageObj").transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.1f, 1, 0.0f).OnComplete(() =>
        {
            //現在ページを非表示にする
            m_PageObj[m_PageNo].SetActive(false);

            //次のページを指定
            m_PageNo++;

            // m_PageNo stays in range because SetDispButton hides the right arrow on the last
            // page.
            DispPage();
            //アニメーション終了
            m_OnButton = false;
        });
    }

    //設定
    protected virtual void SetObjectState()
    {

    }

    //----------------
    //イベント情報保存
    //----------------
    private void SaveEventInfo()
    {
        //イベント用プロシージャじゃないなら以下の処理をしない
        if (m_OnEvent == false)
        {
            return;
        }

        // Zero means no page saves the event. Otherwise the value is a one-based page number, and
        // the save repeats each time that page is shown again.
        if (m_SaveEventPageNo == 0)
        {
            return;
        }

        //イベント情報保存のページが表示されかつm_onEventがtrueだったらイベント情報保存
        if (m_SaveEventPageNo == m_PageNo + 1)
        { 
            //アプリケーションコントローラにイベント情報を渡す
            ApplicationController.SaveEventInfoProc(m_EventNo);
        }
    }

    //左ボタン
    private void OnLeftButton()
    {
        if (m_OnButton) return;

        m_OnButton = true;
        //SE
        GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");

        //ボタンアニメーション
        m_LeftButtonObj.transform.Find("LeftImageObj").transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.1f, 1, 0.0f).OnComplete(() =>
        {
            //現在ページを非表示にする
            m_PageObj[m_PageNo].SetActive(false);

            //1つ前のページを指定
            m_PageNo--;

            DispPage();
            //アニメーション終了
            m_OnButton = false;
        });
    }

    //×ボタン
    private void OnCloseButton()
    {
        //SE
        GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");

        //ボタンアニメーション
        m_CloseImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.1f, 1, 0.0f).OnComplete(() =>
        {
            //ゲームオブジェクトを元に戻す 
            RestoreGameObject();
            //ヒントのインスタンス削除
            this.transform.parent.SendMessage("CloseProc");
        });
    }

    //ゲームオブジェクトを元に戻す 
    protected virtual void RestoreGameObject()
    {
    }
}
