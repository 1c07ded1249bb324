/*
 * Shows a fixed arrangement of four groups of four objects while a hint is open, and on one page
 * asks the item controller to show an item. When the panel starts, BackUpGameObjectState looks up
 * the sixteen objects, records each one's active flag, hides them all and then shows one object
 * per group. SetObjectState runs on every page shown but only acts on page 3. RestoreGameObject
 * puts every saved flag back when the panel closes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class Answer31 : AnswerBase
{
    /// <summary>
    /// Objects _1 to _4 of each group, filled by BackUpGameObjectState; index 0 holds suffix _1.
    /// </summary>
    private GameObject[] m_Dorayaki1Obj = new GameObject[4];
    private GameObject[] m_Dorayaki2Obj = new GameObject[4];
    private GameObject[] m_Dorayaki3Obj = new GameObject[4];
    private GameObject[] m_Dorayaki4Obj = new GameObject[4];

    /// <summary>
    /// Active flags recorded for the matching object arrays and read back only by
    /// RestoreGameObject; index ii pairs with the same index in the object array.
    /// </summary>
    private bool[] m_Dorayaki1ActiveSelfBK = new bool[4];
    private bool[] m_Dorayaki2ActiveSelfBK = new bool[4];
    private bool[] m_Dorayaki3ActiveSelfBK = new bool[4];
    private bool[] m_Dorayaki4ActiveSelfBK = new bool[4];

    //---------------------------
    //ゲームオブジェクトの状態を保存
    //---------------------------
    protected override void BackUpGameObjectState()
    {
        // Every Find path below must exist under the tagged object, because .gameObject on a null
        // Transform throws and the backup stops there.
        GameObject RoomController_N = GameObject.FindWithTag("RoomController").gameObject;
        m_Dorayaki1Obj[0] = RoomController_N.transform.Find("kako/mise/mise_dorayaki/mise_dorayaki1_1").gameObject;
        m_Dorayaki1Obj[1] = RoomController_N.transform.Find("kako/mise/mise_dorayaki/mise_dorayaki1_2").gameObject;
        m_Dorayaki1Obj[2] = RoomController_N.transform.Find("kako/mise/mise_dorayaki/mise_dorayaki1_3").gameObject;
        m_Dorayaki1Obj[3] = RoomController_N.transform.Find("kako/mise/mise_dorayaki/mise_dorayaki1_4").gameObject;

        m_Dorayaki2Obj[0] = RoomController_N.transform.Find("kako/mise/mise_dorayaki/mise_dorayaki2_1").gameObject;
        m_Dorayaki2Obj[1] = RoomController_N.transform.Find("kako/mise/mise_dorayaki/mise_dorayaki2_2").gameObject;
        m_Dorayaki2Obj[2] = RoomController_N.transform.Find("kako/mise/mise_dorayaki/mise_dorayaki2_3").gameObject;
        m_Dorayaki2Obj[3] = RoomController_N.transform.Find("kako/mise/mise_dorayaki/mise_dorayaki2_4").gameObject;

        m_Dorayaki3Obj[0] = RoomController_N.transform.Find("kako/mise/mise_dorayaki/mise_dorayaki3_1").gameObject;
        m_Dorayaki3Obj[1] = RoomController_N.transform.Find("kako/mise/mise_dorayaki/mise_dorayaki3_2").gameObject;
        m_Dorayaki3Obj[2] = RoomController_N.transform.Find("kako/mise/mise_dorayaki/mise_dorayaki3_3").gameObject;
        m_Dorayaki3Obj[3] = RoomController_N.transform.Find("kako/mise/mise_dorayaki/mise_dorayaki3_4").gameObject;

        m_Dorayaki4Obj[0] = RoomController_N.transform.Find("kako/mise/mise_dorayaki/mise_dorayaki4_1").gameObject;
        m_Dorayaki4Obj[1] = RoomController_N.transform.Find("kako/mise/mise_dorayaki/mise_dorayaki4_2").gameObject;
        m_Dorayaki4Obj[2] = RoomController_N.transform.Find("kako/mise/mise_dorayaki/mise_dorayaki4_3").gameObject;
        m_Dorayaki4Obj[3] = RoomController_N.transform.Find("kako/mise/mise_dorayaki/mise_dorayaki4_4").gameObject;

        // The flags are read before the next loop hides everything. If the two loops were swapped,
        // every flag would record false and closing the hint would leave all sixteen hidden. One
        // bound serves all four groups because each array has four entries.
        for (int ii = 0; ii < m_Dorayaki1ActiveSelfBK.Length; ii++)
        {
            m_Dorayaki1ActiveSelfBK[ii] = m_Dorayaki1Obj[ii].activeSelf;
            m_Dorayaki2ActiveSelfBK[ii] = m_Dorayaki2Obj[ii].activeSelf;
            m_Dorayaki3ActiveSelfBK[ii] = m_Dorayaki3Obj[ii].activeSelf;
            m_Dorayaki4ActiveSelfBK[ii] = m_Dorayaki4Obj[ii].activeSelf;
        }

        for (int ii = 0; ii < m_Dorayaki1ActiveSelfBK.Length; ii++)
        {
            m_Dorayaki1Obj[ii].SetActive(false);
            m_Dorayaki2Obj[ii].SetActive(false);
            m_Dorayaki3Obj[ii].SetActive(false);
            m_Dorayaki4Obj[ii].SetActive(false);
        }

        // After hiding all of them, exactly one object per group is shown: _4 of group 1, _2 of
        // group 2, _1 of group 3 and _3 of group 4.
        m_Dorayaki1Obj[3].SetActive(true);
        m_Dorayaki2Obj[1].SetActive(true);
        m_Dorayaki3Obj[0].SetActive(true);
        m_Dorayaki4Obj[2].SetActive(true);
    }

    //---------------------------
    //ゲームオブジェクトの状態を設定
    //---------------------------
    protected override void SetObjectState()
    {
        // m_PageNo is zero-based, so case 3 is the third page; other pages do nothing here.
        switch (m_PageNo + 1)
        {
            case 3:
                DispHintItemInfo dispHintItemInfo = new DispHintItemInfo(Const.Item.DORAYAKI, new Vector3(0.0356f, -0.0674f, 0.0f), new Vector3(53.0f, -163.6f, -7.0f), new Vector3(0.5f, 0.5f, 0.5f));
                GameObject.FindWithTag("ItemController").SendMessage("DispHintItem", dispHintItemInfo);
                break;
        }
    }

    //-------------------------
    //ゲームオブジェクトを元に戻す
    //-------------------------
    protected override void RestoreGameObject()
    {
        // Puts back each of the sixteen flags saved at backup, so objects that were hidden before
        // the hint stay hidden.
        for (int ii = 0; ii < m_Dorayaki1ActiveSelfBK.Length; ii++)
        {
            m_Dorayaki1Obj[ii].SetActive(m_Dorayaki1ActiveSelfBK[ii]);
            m_Dorayaki2Obj[ii].SetActive(m_Dorayaki2ActiveSelfBK[ii]);
            m_Dorayaki3Obj[ii].SetActive(m_Dorayaki3ActiveSelfBK[ii]);
            m_Dorayaki4Obj[ii].SetActive(m_Dorayaki4ActiveSelfBK[ii]);
        }
    }
}
