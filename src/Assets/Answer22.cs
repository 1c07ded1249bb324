/*
 * Shows the twenty-cell puzzle with its missing cells marked for this answer, then puts the shelf
 * back as it was. BackUpGameObjectState finds the display and puzzle objects and records the
 * active state of both and the color of each of the 18 button materials. It then hides the display
 * and shows the puzzle. SetObjectState repaints the buttons on one page. RestoreGameObject writes
 * back the saved colors and active states, relying on BackUp having filled every field.
 */
using UnityEngine;

public class Answer22 : AnswerBase
{
    // 隠された21マス目のパズルを表示するオブジェクト
    private GameObject m_MiseTanaHirakiAngoDispObj;

    // 20マスパズルのオブジェクト
    private GameObject m_ShikakeTanaHirakiObj;
    private bool m_MiseTanaHirakiAngoDispActiveSelfBK;
    private bool m_ShikakeTanaHirakiActiveSelfBK;

    // 20マスパズルの色
    private GameObject[] m_ButtonObj   = new GameObject[18];
    private Material[] m_ButtonMaterial   = new Material[18];
    /// <summary>
    /// Held as Color32, so each channel of the saved color is kept at byte precision, 0 to 255, and
    /// converted back to Color on restore.
    /// </summary>
    private Color32[] m_ColorBK = new Color32[18];


    // シーン毎の初期化処理
    protected override void BackUpGameObjectState()
    {
        GameObject RoomController = GameObject.FindWithTag("RoomController").gameObject;

        // 隠された21マス目のパズルを表示するオブジェクト
        m_MiseTanaHirakiAngoDispObj = ((Transform)RoomController.transform.Find("kako/mise/mise_tana_hiraki_kako_R/mise_tana_hiraki_ango_disp")).gameObject;

        // 20マスパズルのオブジェクト
        m_ShikakeTanaHirakiObj = ((Transform)RoomController.transform.Find("kako/mise/shikakeTanaHiraki")).gameObject;

        // 20マスパズルの色
        m_ButtonObj[0] = ((Transform)RoomController.transform.Find("kako/mise/shikakeTanaHiraki/mise_tana_hiraki_button1")).gameObject;
        m_ButtonObj[1] = ((Transform)RoomController.transform.Find("kako/mise/shikakeTanaHiraki/mise_tana_hiraki_button2")).gameObject;
        m_ButtonObj[2] = ((Transform)RoomController.transform.Find("kako/mise/shikakeTanaHiraki/mise_tana_hiraki_button3")).gameObject;
        m_ButtonObj[3] = ((Transform)RoomController.transform.Find("kako/mise/shikakeTanaHiraki/mise_tana_hiraki_button4")).gameObject;
        m_ButtonObj[4] = ((Transform)RoomController.transform.Find("kako/mise/shikakeTanaHiraki/mise_tana_hiraki_button5")).gameObject;
        m_ButtonObj[5] = ((Transform)RoomController.transform.Find("kako/mise/shikakeTanaHiraki/mise_tana_hiraki_button6")).gameObject;
        m_ButtonObj[6] = ((Transform)RoomController.transform.Find("kako/mise/shikakeTanaHiraki/mise_tana_hiraki_button7")).gameObject;
        m_ButtonObj[7] = ((Transform)RoomController.transform.Find("kako/mise/shikakeTanaHiraki/mise_tana_hiraki_button8")).gameObject;
        m_ButtonObj[8] = ((Transform)RoomController.transform.Find("kako/mise/shikakeTanaHiraki/mise_tana_hiraki_button9")).gameObject;
        m_ButtonObj[9] = ((Transform)RoomController.transform.Find("kako/mise/shikakeTanaHiraki/mise_tana_hiraki_button10")).gameObject;
        m_ButtonObj[10] = ((Transform)RoomController.transform.Find("kako/mise/shikakeTanaHiraki/mise_tana_hiraki_button11")).gameObject;
        m_ButtonObj[11] = ((Transform)RoomController.transform.Find("kako/mise/shikakeTanaHiraki/mise_tana_hiraki_button12")).gameObject;
        m_ButtonObj[12] = ((Transform)RoomController.transform.Find("kako/mise/shikakeTanaHiraki/mise_tana_hiraki_button13")).gameObject;
        m_ButtonObj[13] = ((Transform)RoomController.transform.Find("kako/mise/shikakeTanaHiraki/mise_tana_hiraki_button14")).gameObject;
        m_ButtonObj[14] = ((Transform)RoomController.transform.Find("kako/mise/shikakeTanaHiraki/mise_tana_hiraki_button15")).gameObject;
        m_ButtonObj[15] = ((Transform)RoomController.transform.Find("kako/mise/shikakeTanaHiraki/mise_tana_hiraki_button16")).gameObject;
        m_ButtonObj[16] = ((Transform)RoomController.transform.Find("kako/mise/shikakeTanaHiraki/mise_tana_hiraki_button17")).gameObject;
        m_ButtonObj[17] = ((Transform)RoomController.transform.Find("kako/mise/shikakeTanaHiraki/mise_tana_hiraki_button18")).gameObject;

        // Renderer.material hands back an instance for this renderer, so later color changes reach
        // only that button. The reference is kept so SetObjectState and Restore reuse the same
        // instance.
        for (int i = 0; i < m_ButtonObj.Length; i++)
        {
            m_ButtonMaterial[i] = m_ButtonObj[i].GetComponent<MeshRenderer>().material;
            m_ColorBK[i] = m_ButtonMaterial[i].color;
        }

        // Active states are recorded before the SetActive calls, so Restore can return to whatever
        // visibility the scene had rather than a fixed value.
        m_MiseTanaHirakiAngoDispActiveSelfBK = m_MiseTanaHirakiAngoDispObj.activeSelf;
        m_ShikakeTanaHirakiActiveSelfBK = m_ShikakeTanaHirakiObj.activeSelf;
        m_MiseTanaHirakiAngoDispObj.SetActive(false);
        // The puzzle root is forced active whatever its saved state, so its buttons can be seen
        // while the answer is shown.
        m_ShikakeTanaHirakiObj.SetActive(true);
    }


    // 足りないマスに色を塗る
    protected override void SetObjectState()
    {
        // Case 2 is m_PageNo 1; on other pages the colors are left as they are.
        switch (m_PageNo + 1) {
            case 2:
                // 一旦、全ボタンの色を白に戻してから
                for (int i = 0; i < m_ButtonMaterial.Length; i++)
                {
                    m_ButtonMaterial[i].color = new Color32(255, 255, 255, 255);
                }

                // 足りない箇所の色を黒にする
                m_ButtonMaterial[0].color = new Color32(53, 53, 53, 255);
                m_ButtonMaterial[10].color = new Color32(53, 53, 53, 255);
                m_ButtonMaterial[11].color = new Color32(53, 53, 53, 255);
                m_ButtonMaterial[14].color = new Color32(53, 53, 53, 255);
                break;
        }
    }


    // シーン終了時
    protected override void RestoreGameObject()
    {
        // Loops over m_ColorBK, whose 18 entries line up index for index with m_ButtonMaterial.
        for (int i = 0; i < m_ColorBK.Length; i++)
        {
            m_ButtonMaterial[i].color = m_ColorBK[i];
        }

        // 隠部屋のパズルを表示する画面に戻す
        m_MiseTanaHirakiAngoDispObj.SetActive(m_MiseTanaHirakiAngoDispActiveSelfBK);

        // 見た目上の21マス目パズル台を20マス台に戻す
        m_ShikakeTanaHirakiObj.SetActive(m_ShikakeTanaHirakiActiveSelfBK);
    }
}
