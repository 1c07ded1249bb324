/*
 * Drives a poster animator flag and the heights of three rows of five pieces while a hint is open.
 * BackUpGameObjectState sets the animator bool unless RoomController.m_OnMekuruPoster is already
 * true. It then finds the fifteen pieces, saves their local positions and sets every y to its
 * m_KomaMaePos value. SetObjectState moves whole rows, or their first pieces, between the two
 * height tables on pages 3, 4, 6 and 8. RestoreGameObject clears the bool under the same condition
 * and puts each saved position back.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class Answer47 : AnswerBase
{
    private Animator m_PosterAnime;     //アニメーター（ポスター）

    /// <summary>
    /// Three rows of five pieces, found under three different parents with suffixes _1 to _5; index
    /// ii is suffix ii+1 in each row.
    /// </summary>
    private GameObject[] m_Obj1 = new GameObject[5];    //ゲームオブジェクト（門を解錠する金具1～5）
    private GameObject[] m_Obj2 = new GameObject[5];    //ゲームオブジェクト（門を解錠する金具1～5）
    private GameObject[] m_Obj3 = new GameObject[5];    //ゲームオブジェクト（門を解錠する金具1～5）
    /// <summary>
    /// Local positions saved at backup for the matching rows and written back unchanged on close.
    /// </summary>
    private Vector3[] m_Obj1PosBK = new Vector3[5];     //位置情報（門を解錠する金具1～5）
    private Vector3[] m_Obj2PosBK = new Vector3[5];     //位置情報（門を解錠する金具1～5）
    private Vector3[] m_Obj3PosBK = new Vector3[5];     //位置情報（門を解錠する金具1～5）

    /// <summary>
    /// Per-index y values. Entry ii of m_KomaAtoPos is 0.009 higher than entry ii of m_KomaMaePos,
    /// for example 0.7678 and 0.7768 at index 0. Both tables need five entries for the loops.
    /// </summary>
    private float[] m_KomaMaePos = { 0.7678f, 0.7617f, 0.7555f, 0.7494f, 0.7432f };
    private float[] m_KomaAtoPos = { 0.7768f, 0.7707f, 0.7645f, 0.7584f, 0.7522f };

    //-------------------------
    //ゲームオブジェクトの状態を保存
    //-------------------------
    protected override void BackUpGameObjectState()
    {
        m_PosterAnime = GameObject.FindWithTag("RoomController").transform.Find("genzai/mise/mise_poster").GetComponent<Animator>();
        // The bool is set and cleared under the same test of this static flag, so if the flag
        // changes between opening and closing the hint, the bool is left as it was set.
        if (RoomController.m_OnMekuruPoster == false)
        {
            m_PosterAnime.SetBool("mekureruAto", true);
        }

        GameObject RoomController_N = GameObject.FindWithTag("RoomController").gameObject;
        for (int ii = 0; ii < m_Obj1.Length; ii++)
        {
            int number = ii + 1;

            //ゲームオブジェクト
            m_Obj1[ii] = RoomController_N.transform.Find("genzai/niwa/niwa_tobira_R/soroban_koma_inu/soroban_koma_inu_" + number.ToString()).gameObject;
            m_Obj2[ii] = RoomController_N.transform.Find("genzai/niwa/niwa_tobira_R/soroban_koma_hituji/soroban_koma_hituji_" + number.ToString()).gameObject;
            m_Obj3[ii] = RoomController_N.transform.Find("genzai/niwa/niwa_tobira_R/soroban_koma_saru/soroban_koma_saru_" + number.ToString()).gameObject;

            //座標情報を保存
            m_Obj1PosBK[ii] = m_Obj1[ii].transform.localPosition;
            m_Obj2PosBK[ii] = m_Obj2[ii].transform.localPosition;
            m_Obj3PosBK[ii] = m_Obj3[ii].transform.localPosition;

            //座標を設定
            Vector3 pos = m_Obj1[ii].transform.localPosition;
            // Only y is replaced. The position is copied, changed and assigned back as a whole so
            // that x and z keep their current values.
            pos.y = m_KomaMaePos[ii];
            m_Obj1[ii].transform.localPosition = pos;

            pos = m_Obj2[ii].transform.localPosition;
            pos.y = m_KomaMaePos[ii];
            m_Obj2[ii].transform.localPosition = pos;

            pos = m_Obj3[ii].transform.localPosition;
            pos.y = m_KomaMaePos[ii];
            m_Obj3[ii].transform.localPosition = pos;
        }
    }

    //-----------------------------
    //ゲームオブジェクトの状態を設定
    //-----------------------------
    protected override void SetObjectState()
    {
        // One-based pages. Page 3 puts row 1 at m_KomaMaePos. Page 4 moves all of row 1 to
        // m_KomaAtoPos and row 2 to m_KomaMaePos. Page 6 moves the first two of row 2 to
        // m_KomaAtoPos and all of row 3 to m_KomaMaePos. Page 8 moves the first three of row 3 to
        // m_KomaAtoPos. Other pages keep whatever the last handled page left.
        switch (m_PageNo + 1)
        {
            case 3:
                for (int ii = 0; ii < m_Obj1.Length; ii++)
                {
                    Vector3 pos = m_Obj1[ii].transform.localPosition;
                    pos.y = m_KomaMaePos[ii];
                    m_Obj1[ii].transform.localPosition = pos;
                }
                break;
            case 4:
                for (int ii = 0; ii < m_Obj1.Length; ii++)
                {
                    Vector3 pos = m_Obj1[ii].transform.localPosition;
                    pos.y = m_KomaAtoPos[ii];
                    m_Obj1[ii].transform.localPosition = pos;

                    pos = m_Obj2[ii].transform.localPosition;
                    pos.y = m_KomaMaePos[ii];
                    m_Obj2[ii].transform.localPosition = pos;
                }
                break;
            case 6:
                for (int ii = 0; ii < 2; ii++)
                {
                    Vector3 pos = m_Obj2[ii].transform.localPosition;
                    pos.y = m_KomaAtoPos[ii];
                    m_Obj2[ii].transform.localPosition = pos;
                }

                for (int ii = 0; ii < m_Obj3.Length; ii++)
                {
                    Vector3 pos = m_Obj3[ii].transform.localPosition;
                    pos.y = m_KomaMaePos[ii];
                    m_Obj3[ii].transform.localPosition = pos;
                }
                break;
            case 8:
                for (int ii = 0; ii < 3; ii++)
                {
                    Vector3 pos = m_Obj3[ii].transform.localPosition;
                    pos.y = m_KomaAtoPos[ii];
                    m_Obj3[ii].transform.localPosition = pos;
                }
                break;
        }
    }

    //---------------------------
    //ゲームオブジェクトを元に戻す
    //---------------------------
    protected override void RestoreGameObject()
    {
        if (RoomController.m_OnMekuruPoster == false)
        {
            m_PosterAnime.SetBool("mekureruAto", false);
        }

        for (int ii = 0; ii < m_Obj1.Length; ii++)
        {
            m_Obj1[ii].transform.localPosition = m_Obj1PosBK[ii];
            m_Obj2[ii].transform.localPosition = m_Obj2PosBK[ii];
            m_Obj3[ii].transform.localPosition = m_Obj3PosBK[ii];
        }
    }
}
