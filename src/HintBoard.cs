/*
 * Opens the hint screen: it marks hint mode, swaps the UI, saves the main camera state, picks a
 * hint number from event progress and instantiates that hint prefab as a child. CloseProc, reached
 * from the hint's close button, reverses these steps in order and destroys the board.
 */
using UnityEngine;

public class HintBoard: MonoBehaviour {

    private int m_HintNo;

    private Vector3 m_CameraPos;
    private Vector3 m_CameraRotate;
    private float m_CameraFOV;

    private GameObject m_HintObj;

    public int[] m_SkipNo = new int[0];
    public int[] m_HintJunbanNo = new int[50];

	void Start () {
        ApplicationController.onHint = true;
        GameObject.FindWithTag("UIController").SendMessage("DispHintUI");
        GameObject.FindWithTag("ItemController").SendMessage("SetActiveItemSlot",false);

        // Saved here and put back in CloseProc, because each hint page moves the camera.
        m_CameraPos = Camera.main.transform.localPosition;
        m_CameraRotate = Camera.main.transform.localRotation.eulerAngles;
        m_CameraFOV = Camera.main.fieldOfView;

        m_HintNo = 0;

        // When event 0 is not yet done, the first listed hint whose event is not done is chosen. A
        // 0 entry checks event 0, which is false here, so the scan stops on it and picks hint 0.
        // If event 0 is done, m_HintNo stays 0.
        if (!ApplicationController.eventInfo[0])
        {
            for (int i = 0; i < m_HintJunbanNo.Length; i++)
            {
                if (!ApplicationController.eventInfo[m_HintJunbanNo[i]])
                {
                    m_HintNo = m_HintJunbanNo[i];
                    break;
                }
            }
        }
        Debug.Log("*** HintNo = " + m_HintNo);

        ApplicationController.hintNo = m_HintNo;

        string obj_path = "Hint/Hint" + m_HintNo;
        m_HintObj = (GameObject)Instantiate(Resources.Load(obj_path)) as GameObject;
        m_HintObj.transform.SetParent(gameObject.transform, false);
        m_HintObj.transform.localPosition = new Vector3(0f, 0f, 0f);

    }

    /// <summary>
    /// Scans m_SkipNo for _checkNo and returns true on the first match; an empty array always gives
    /// false.
    /// </summary>
    private bool SkipCheck(int _checkNo) {

        bool retVal = false;

        for (int i = 0; i < m_SkipNo.Length; i++)
        {
            if (_checkNo == m_SkipNo[i])
            {
                retVal = true;
                break;
            }
        }

        return retVal;
    }

    private void ReplaceHintNo() { 

    }

    private void CloseProc()
    {
        GameObject.FindWithTag("ItemController").SendMessage("DeleteZoomItem");
        GameObject.FindWithTag("ItemController").SendMessage("DispZoomItemBGForHint", false);
        // Runs the hint's restore hook before the camera is reset and the board is destroyed.
        m_HintObj.SendMessage("RestoreGameObject");
        GameObject.FindWithTag("UIController").SendMessage("UnDispHintUI");
        GameObject.FindWithTag("ItemController").SendMessage("SetActiveItemSlot", true);
        Camera.main.transform.localPosition = m_CameraPos;
        Camera.main.transform.localRotation = Quaternion.Euler(m_CameraRotate);
        Camera.main.fieldOfView = m_CameraFOV;
        ApplicationController.onHint = false;
        Destroy(this.gameObject);
    }
}
