/*
 * Shows eighteen buttons, some of them highlighted in orange, while a hint is open, and undoes
 * this on close. At startup BackUpGameObjectState finds a number display, the parent that holds
 * the buttons and the buttons themselves. It records each button's material color and both active
 * flags, then hides the display and shows the parent. SetObjectState repaints the buttons on pages
 * 2 and 4, and RestoreGameObject writes back the saved colors and active flags.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class Answer37 : AnswerBase
{
    private GameObject m_MiseTanaHirakiAngoDispObj;     //ゲームオブジェクト（店の棚の引き出しの数字表示）
    private GameObject m_ShikakeTanaHirakiObj; //ゲームオブジェクト（仕掛け棚の引き出し表示）

    //ゲームオブジェクトの状態（配置・表示・非表示）
    private bool m_MiseTanaHirakiAngoDispActiveSelfBK;    //ゲームオブジェクト（店の棚の引き出しの数字表示）
    private bool m_ShikakeTanaHirakiActiveSelfBK;    //ゲームオブジェクト（仕掛け棚の引き出し表示）

    /// <summary>
    /// The three arrays are parallel: index ii is button ii+1 in the scene, its material, and the
    /// color it had before the hint.
    /// </summary>
    private GameObject[] m_ButtonObj = new GameObject[18];
    private Material[] m_ButtonMaterial = new Material[18];
    private Color32[] m_ColorBK = new Color32[18];

    //------------------------
    //ゲームオブジェクトの状態を保存
    //------------------------
    protected override void BackUpGameObjectState()
    {
        GameObject RoomController_N = GameObject.FindWithTag("RoomController");
        m_MiseTanaHirakiAngoDispObj = RoomController_N.transform.Find("genzai/mise/mise_tana_hiraki_R/mise_tana_hiraki_ango_disp").gameObject;
        // Transform.Find also finds inactive children, so the button lookups below work even while
        // this parent is still hidden, before it is activated at the end of the method.
        m_ShikakeTanaHirakiObj = RoomController_N.transform.Find("genzai/mise/shikakeTanaHiraki").gameObject;

        m_ButtonObj[0] = RoomController_N.transform.Find("genzai/mise/shikakeTanaHiraki/mise_tana_hiraki_button1").gameObject;
        m_ButtonObj[1] = RoomController_N.transform.Find("genzai/mise/shikakeTanaHiraki/mise_tana_hiraki_button2").gameObject;
        m_ButtonObj[2] = RoomController_N.transform.Find("genzai/mise/shikakeTanaHiraki/mise_tana_hiraki_button3").gameObject;
        m_ButtonObj[3] = RoomController_N.transform.Find("genzai/mise/shikakeTanaHiraki/mise_tana_hiraki_button4").gameObject;
        m_ButtonObj[4] = RoomController_N.transform.Find("genzai/mise/shikakeTanaHiraki/mise_tana_hiraki_button5").gameObject;
        m_ButtonObj[5] = RoomController_N.transform.Find("genzai/mise/shikakeTanaHiraki/mise_tana_hiraki_button6").gameObject;
        m_ButtonObj[6] = RoomController_N.transform.Find("genzai/mise/shikakeTanaHiraki/mise_tana_hiraki_button7").gameObject;
        m_ButtonObj[7] = RoomController_N.transform.Find("genzai/mise/shikakeTanaHiraki/mise_tana_hiraki_button8").gameObject;
        m_ButtonObj[8] = RoomController_N.transform.Find("genzai/mise/shikakeTanaHiraki/mise_tana_hiraki_button9").gameObject;
        m_ButtonObj[9] = RoomController_N.transform.Find("genzai/mise/shikakeTanaHiraki/mise_tana_hiraki_button10").gameObject;
        m_ButtonObj[10] = RoomController_N.transform.Find("genzai/mise/shikakeTanaHiraki/mise_tana_hiraki_button11").gameObject;
        m_ButtonObj[11] = RoomController_N.transform.Find("genzai/mise/shikakeTanaHiraki/mise_tana_hiraki_button12").gameObject;
        m_ButtonObj[12] = RoomController_N.transform.Find("genzai/mise/shikakeTanaHiraki/mise_tana_hiraki_button13").gameObject;
        m_ButtonObj[13] = RoomController_N.transform.Find("genzai/mise/shikakeTanaHiraki/mise_tana_hiraki_button14").gameObject;
        m_ButtonObj[14] = RoomController_N.transform.Find("genzai/mise/shikakeTanaHiraki/mise_tana_hiraki_button15").gameObject;
        m_ButtonObj[15] = RoomController_N.transform.Find("genzai/mise/shikakeTanaHiraki/mise_tana_hiraki_button16").gameObject;
        m_ButtonObj[16] = RoomController_N.transform.Find("genzai/mise/shikakeTanaHiraki/mise_tana_hiraki_button17").gameObject;
        m_ButtonObj[17] = RoomController_N.transform.Find("genzai/mise/shikakeTanaHiraki/mise_tana_hiraki_button18").gameObject;

        for (int ii = 0; ii < m_ButtonObj.Length; ii++)
        {
            //色情報を保存
            m_ButtonMaterial[ii] = m_ButtonObj[ii].GetComponent<MeshRenderer>().material;
            // Renderer.material gives each button its own material instance, so the recoloring
            // changes only that button. The cached instance must be the one that is both painted
            // and restored, since the saved color belongs to it.
            m_ColorBK[ii] = m_ButtonMaterial[ii].color;
        }

        //ゲームオブジェクトの状態を保存
        m_MiseTanaHirakiAngoDispActiveSelfBK = m_MiseTanaHirakiAngoDispObj.activeSelf;
        // Both flags are taken before the two SetActive calls below change them. The display stays
        // hidden and the parent stays shown on every page until restore.
        m_ShikakeTanaHirakiActiveSelfBK = m_ShikakeTanaHirakiObj.activeSelf;

        //ゲームオブジェクトの表示を設定
        m_MiseTanaHirakiAngoDispObj.SetActive(false);
        m_ShikakeTanaHirakiObj.SetActive(true);
    }

    //-----------------------------
    //ゲームオブジェクトの状態を設定
    //-----------------------------
    protected override void SetObjectState()
    {
        // Cases are one-based page numbers. Any other page leaves the colors as the last painted
        // page set them, so stepping back from page 4 to page 3 still shows five orange buttons.
        switch (m_PageNo + 1)
        {
            case 2:
                //すべて白
                for (int ii = 0; ii < m_ButtonMaterial.Length; ii++)
                {
                    m_ButtonMaterial[ii].color = new Color32(255, 255, 255, 255);
                }

                // Page 2 whitens all eighteen, then marks indices 2 and 7, which are button3 and
                // button8.
                m_ButtonMaterial[2].color = new Color32(245, 130, 47, 255);
                m_ButtonMaterial[7].color = new Color32(245, 130, 47, 255);
                break;
            case 4:
                //すべて白
                for (int ii = 0; ii < m_ButtonMaterial.Length; ii++)
                {
                    m_ButtonMaterial[ii].color = new Color32(255, 255, 255, 255);
                }

                // Page 4 keeps the two from page 2 and adds indices 3, 11 and 16 (button4,
                // button12 and button17), five in all. Everything is whitened first, so the result
                // does not depend on which page was seen before.
                m_ButtonMaterial[2].color = new Color32(245, 130, 47, 255);
                m_ButtonMaterial[7].color = new Color32(245, 130, 47, 255);
                m_ButtonMaterial[3].color = new Color32(245, 130, 47, 255);
                m_ButtonMaterial[11].color = new Color32(245, 130, 47, 255);
                m_ButtonMaterial[16].color = new Color32(245, 130, 47, 255);
                break;
        }
    }

    //--------------------------
    //ゲームオブジェクトを元に戻す
    //--------------------------
    protected override void RestoreGameObject()
    {
        // Colors go back first, through the material instances cached at backup, then both active
        // flags are restored.
        for (int ii = 0; ii < m_ColorBK.Length; ii++)
        {
            m_ButtonMaterial[ii].color = m_ColorBK[ii];
        }

        //ゲームオブジェクトの表示を元に戻す
        m_MiseTanaHirakiAngoDispObj.SetActive(m_MiseTanaHirakiAngoDispActiveSelfBK);
        m_ShikakeTanaHirakiObj.SetActive(m_ShikakeTanaHirakiActiveSelfBK);
    }
}
