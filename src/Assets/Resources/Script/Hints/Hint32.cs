/*
 * Stages a multi-page hint with temporary objects. BackUpGameObjectState hides every active object
 * tagged DobutsuOrder or dango and records whether any were found. SetObjectState spawns a
 * character and a three-ball prefab from Resources, then reveals the balls one page at a time.
 * RestoreGameObject destroys what was spawned and reactivates what was hidden. The flags and
 * arrays filled by the backup must exist before the restore reads them. The ball and topping
 * arrays are filled only when the prefab is built on page 3, so pages 4 to 6 depend on that page
 * having run.
 */
using UnityEngine;

public class Hint32 : HintBase {

    //退避用の変数
    private GameObject m_CharaObj;
    private GameObject m_DangoObj;
    private GameObject[] m_DobutsuOrderObj;
    private bool m_OnUnDispDobutsuOrder;
    private GameObject[] m_OrderDangoObj;
    private bool m_OnUnDispOrderDango;

    //ヒント用の変数
    private GameObject[] m_DangoTamaObj = new GameObject[3];
    private GameObject[] m_DangoAnkoTamaObj = new GameObject[3];
    private Material[] m_DangoMaterial = new Material[3];
    /// <summary>
    /// On creation ball 0 takes COLOR_MIDORI, ball 1 COLOR_SHIRO and ball 2 COLOR_PINK.
    /// </summary>
    private readonly Color32 COLOR_SHIRO = new Color32(234, 234, 234, 255);
    private readonly Color32 COLOR_MIDORI = new Color32(121, 164, 76, 255);
    private readonly Color32 COLOR_PINK = new Color32(251, 107, 116, 255);

    /*====================================
     * オブジェクトの状態を保存
     * (派生先クラスで必要に応じてオーバーライドする)
     *===================================*/
    protected override void BackUpGameObjectState()
    {
        m_OnUnDispDobutsuOrder = false;
        m_OnUnDispOrderDango = false;

        // FindGameObjectsWithTag returns only active objects, so the restore reactivates just the
        // ones hidden here. On an empty result the flag stays false and the restore loop is
        // skipped.
        GameObject[] obj = GameObject.FindGameObjectsWithTag ("DobutsuOrder");
        for (int i = 0; i < obj.Length; i++) {
            m_OnUnDispDobutsuOrder = true;
            obj [i].SetActive(false);
        }
        m_DobutsuOrderObj = obj;

        GameObject[] odobj = GameObject.FindGameObjectsWithTag ("dango");
        for (int i = 0; i < odobj.Length; i++) {
            m_OnUnDispOrderDango = true;
            odobj [i].SetActive(false);
        }
        m_OrderDangoObj = odobj;
    }

    /*====================================
     * オブジェクトの状態を変更
     * (派生先クラスでオーバーライドする)
     *===================================*/
    protected override void SetObjectState()
    {
        //ヒントページ番号
        int hintpageno = m_PageNo + 1;

        switch(hintpageno) {
        case 1:
            // Page 1 removes the spawned character, so showing page 1 again after page 2 leaves no
            // extra figure.
            if (m_CharaObj != null) {
                Destroy (m_CharaObj);
            }
            break;
        case 2:
            //演出用オブジェクトを作成する
            if (m_CharaObj == null) {
                m_CharaObj = Instantiate(Resources.Load("Original/chara_ushi")) as GameObject; 
                m_CharaObj.transform.localPosition = new Vector3(-2.956f, 20.561f, 4.870f);
                m_CharaObj.transform.localRotation = Quaternion.identity;
            }

            // Page 2 removes the prefab, so page 3 rebuilds it with every ball hidden.
            if (m_DangoObj != null) {
                Destroy (m_DangoObj);
            }

            break;
        case 3:
            //演出用オブジェクトを作成する
            if (m_DangoObj == null) {
                m_DangoObj = Instantiate(Resources.Load("Original/dango")) as GameObject; 
                m_DangoObj.transform.localPosition = new Vector3(-2.921f, 21.269f, 6.996f);
                m_DangoObj.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, -45.0f);

                m_DangoTamaObj [0] = m_DangoObj.transform.Find ("dango1").gameObject;
                m_DangoTamaObj [1] = m_DangoObj.transform.Find ("dango2").gameObject;
                m_DangoTamaObj [2] = m_DangoObj.transform.Find ("dango3").gameObject;
                for (int i = 0; i < m_DangoTamaObj.Length; i++) {
                    // Reading material gives this renderer its own material instance, so the tints
                    // below affect only this clone.
                    m_DangoMaterial [i] = m_DangoTamaObj [i].GetComponent<MeshRenderer> ().material;
                    m_DangoTamaObj [i].SetActive (false);
                }
                m_DangoMaterial [0].SetColor ("_Color", COLOR_MIDORI);
                m_DangoMaterial [1].SetColor ("_Color", COLOR_SHIRO);
                m_DangoMaterial [2].SetColor ("_Color", COLOR_PINK);

                m_DangoAnkoTamaObj [0] = m_DangoObj.transform.Find ("dango1/dango1_anko").gameObject;
                m_DangoAnkoTamaObj [1] = m_DangoObj.transform.Find ("dango2/dango2_anko").gameObject;
                m_DangoAnkoTamaObj [2] = m_DangoObj.transform.Find ("dango3/dango3_anko").gameObject;
                for (int i = 0; i < m_DangoAnkoTamaObj.Length; i++) {
                    m_DangoAnkoTamaObj [i].SetActive (false);
                }
            }

            // These lines run on every page 3 visit, not just on creation. Only ball 0 and its
            // topping are hidden; balls 1 and 2 keep the state an earlier page left.
            m_DangoTamaObj [0].SetActive (false);
            m_DangoAnkoTamaObj [0].SetActive (false);

            break;
        case 4:
            // Page 4 shows one ball with its topping and hides the other two. Pages 5 and 6 then
            // show two and three balls.
            m_DangoTamaObj [0].SetActive (true);

            m_DangoTamaObj [1].SetActive (false);
            m_DangoTamaObj [2].SetActive (false);

            m_DangoAnkoTamaObj [0].SetActive (true);

            break;
        // The toppings are not touched here, so topping 0 stays as page 4 left it.
        case 5:
            m_DangoTamaObj [0].SetActive (true);
            m_DangoTamaObj [1].SetActive (true);

            m_DangoTamaObj [2].SetActive (false);

            break;
        case 6:
            m_DangoTamaObj [0].SetActive (true);
            m_DangoTamaObj [1].SetActive (true);
            m_DangoTamaObj [2].SetActive (true);

            break;
        }
    }

    /*====================================
     * オブジェクトの状態を元に戻す
     * (派生先クラスでオーバーライドする)
     *===================================*/
    protected override void RestoreGameObject()
    {
        // Destroy is skipped for anything never spawned on this visit to the hint.
        if (m_CharaObj != null) {
            Destroy (m_CharaObj);
        }
        if (m_DangoObj != null) {
            Destroy (m_DangoObj);
        }
        // The flags stop the loops from running when the backup found nothing to hide.
        if (m_OnUnDispDobutsuOrder) {
            for (int i = 0; i < m_DobutsuOrderObj.Length; i++) {
                m_DobutsuOrderObj [i].SetActive(true);
            }
        }
        if (m_OnUnDispOrderDango) {
            for (int i = 0; i < m_OrderDangoObj.Length; i++) {
                m_OrderDangoObj [i].SetActive(true);
            }
        }
    }

}
