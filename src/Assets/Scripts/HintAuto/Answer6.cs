/*
 * Sets the rotations of four dials so that one more dial is turned on every second hint page, and
 * leaves restoring to the room controller. BackUpGameObjectState only finds the four dials and
 * saves nothing. SetObjectState writes all four rotations on pages 1 to 8. RestoreGameObject sends
 * SetTanaShikakeDial to the object tagged RoomController instead of using saved values.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class Answer6 : AnswerBase
{
    /// <summary>
    /// Dials tana_shikake_dial1 to tana_shikake_dial4; index 0 is dial1.
    /// </summary>
    private GameObject[] m_MiseTanaShikakeDial = new GameObject[4];     //ゲームオブジェクト（店の棚仕掛けのダイヤル）

    //------------------------
    //ゲームオブジェクトの状態を保存
    //------------------------
    protected override void BackUpGameObjectState()
    {
        //ゲームオブジェクト
        m_MiseTanaShikakeDial[0] = GameObject.FindWithTag("RoomController").transform.Find("genzai/mise/mise_tana_hikidashi_L/tana_shikake_dial1").gameObject;
        m_MiseTanaShikakeDial[1] = GameObject.FindWithTag("RoomController").transform.Find("genzai/mise/mise_tana_hikidashi_L/tana_shikake_dial2").gameObject;
        m_MiseTanaShikakeDial[2] = GameObject.FindWithTag("RoomController").transform.Find("genzai/mise/mise_tana_hikidashi_L/tana_shikake_dial3").gameObject;
        m_MiseTanaShikakeDial[3] = GameObject.FindWithTag("RoomController").transform.Find("genzai/mise/mise_tana_hikidashi_L/tana_shikake_dial4").gameObject;
    }

    //-----------------------------
    //ゲームオブジェクトの状態を設定
    //-----------------------------
    protected override void SetObjectState()
    {
        // One-based pages, in pairs. Pages 1 and 2 turn only dial1, to 252 degrees about x. Pages
        // 3 and 4 add dial2 at 324, pages 5 and 6 add dial3 at 36, and pages 7 and 8 add dial4 at
        // 108. Every case writes all four dials, so going back from page 3 to page 2 returns dial2
        // to 0. Pages after 8 keep the last setting.
        switch (m_PageNo + 1)
        {
            case 1:
            case 2:
                // Dials that a page does not use yet are held at 0 degrees.
                m_MiseTanaShikakeDial[0].transform.localRotation = Quaternion.Euler(new Vector3(252.0f, 0.0f, 0.0f));
                m_MiseTanaShikakeDial[1].transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));
                m_MiseTanaShikakeDial[2].transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));
                m_MiseTanaShikakeDial[3].transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));
                break;
            case 3:
            case 4:
                m_MiseTanaShikakeDial[0].transform.localRotation = Quaternion.Euler(new Vector3(252.0f, 0.0f, 0.0f));
                m_MiseTanaShikakeDial[1].transform.localRotation = Quaternion.Euler(new Vector3(324.0f, 0.0f, 0.0f));
                m_MiseTanaShikakeDial[2].transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));
                m_MiseTanaShikakeDial[3].transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));
                break;
            case 5:
            case 6:
                m_MiseTanaShikakeDial[0].transform.localRotation = Quaternion.Euler(new Vector3(252.0f, 0.0f, 0.0f));
                m_MiseTanaShikakeDial[1].transform.localRotation = Quaternion.Euler(new Vector3(324.0f, 0.0f, 0.0f));
                m_MiseTanaShikakeDial[2].transform.localRotation = Quaternion.Euler(new Vector3(36.0f, 0.0f, 0.0f));
                m_MiseTanaShikakeDial[3].transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));
                break;
            case 7:
            case 8:
                m_MiseTanaShikakeDial[0].transform.localRotation = Quaternion.Euler(new Vector3(252.0f, 0.0f, 0.0f));
                m_MiseTanaShikakeDial[1].transform.localRotation = Quaternion.Euler(new Vector3(324.0f, 0.0f, 0.0f));
                m_MiseTanaShikakeDial[2].transform.localRotation = Quaternion.Euler(new Vector3(36.0f, 0.0f, 0.0f));
                m_MiseTanaShikakeDial[3].transform.localRotation = Quaternion.Euler(new Vector3(108.0f, 0.0f, 0.0f));
                break;
        }
    }

    //--------------------------
    //ゲームオブジェクトを元に戻す
    //--------------------------
    protected override void RestoreGameObject()
    {
        //仕掛けダイアル
        GameObject.FindWithTag("RoomController").SendMessage("SetTanaShikakeDial");
    }
}
