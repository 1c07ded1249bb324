/*
 * Stages a multi-page hint with temporary objects. The backup hides every active object tagged
 * DobutsuOrder or icecream and flags whether any were found. SetObjectState spawns a character and
 * a three-scoop prefab from Resources, shows a dish item, and reveals and tints one scoop.
 * RestoreGameObject destroys the spawned objects and reactivates what was hidden. The scoop array
 * is filled only when page 4 creates the prefab, so pages 5 and 6 need that page to have run
 * first.
 */
using UnityEngine;

public class Hint9 : HintBase {

    //退避用の変数
    private GameObject m_CharaObj;
    private GameObject m_IceCreamObj;
    private GameObject[] m_DobutsuOrderObj;
    private bool m_OnUnDispDobutsuOrder;
    private GameObject[] m_OrderIceCreamObj;
    private bool m_OnUnDispOrderIceCream;

    //ヒント用の変数
    private GameObject[] m_IceCreamTamaObj = new GameObject[3];

    /*====================================
     * オブジェクトの状態を保存
     * (派生先クラスで必要に応じてオーバーライドする)
     *===================================*/
    protected override void BackUpGameObjectState()
    {
        m_OnUnDispDobutsuOrder = false;
        m_OnUnDispOrderIceCream = false;

        // FindGameObjectsWithTag returns only active objects, so the restore reactivates exactly
        // the ones hidden here. If none are found, the flag stays false.
        GameObject[] obj = GameObject.FindGameObjectsWithTag ("DobutsuOrder");
        for (int i = 0; i < obj.Length; i++) {
            m_OnUnDispDobutsuOrder = true;
            obj [i].SetActive(false);
        }
        m_DobutsuOrderObj = obj;

        GameObject[] oiobj = GameObject.FindGameObjectsWithTag ("icecream");
        for (int i = 0; i < oiobj.Length; i++) {
            m_OnUnDispOrderIceCream = true;
            oiobj [i].SetActive(false);
        }
        m_OrderIceCreamObj = oiobj;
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
        // There is no case 1, so page 1 changes nothing. Page 2 removes the character, so showing
        // page 2 again after page 3 clears it.
        case 2:
            if (m_CharaObj != null) {
                Destroy (m_CharaObj);
            }
            break;
        case 3:
            //演出用オブジェクトを作成する
            if (m_CharaObj == null) {
                m_CharaObj = Instantiate(Resources.Load("Original/chara_kaeru")) as GameObject; 
                m_CharaObj.transform.localPosition = new Vector3(-2.956f, 0.561f, 4.870f);
                m_CharaObj.transform.localRotation = Quaternion.identity;
            }

            // Page 3 drops the prefab, so page 4 rebuilds it with every scoop hidden.
            if (m_IceCreamObj != null) {
                Destroy (m_IceCreamObj);
            }

            break;
        case 4:
            //演出用オブジェクトを作成する
            if (m_IceCreamObj == null) {
                m_IceCreamObj = Instantiate(Resources.Load("Original/icecream")) as GameObject; 
                m_IceCreamObj.transform.localPosition = new Vector3(-2.979f, 1.269f, 6.996f);
                m_IceCreamObj.transform.localRotation = Quaternion.Euler(-5.0f, 0.0f, 0.0f);

                m_IceCreamTamaObj [0] = m_IceCreamObj.transform.Find ("icecream1").gameObject;
                m_IceCreamTamaObj [1] = m_IceCreamObj.transform.Find ("icecream2").gameObject;
                m_IceCreamTamaObj [2] = m_IceCreamObj.transform.Find ("icecream3").gameObject;
                // Every scoop starts hidden; only scoop 0 is shown later, on page 6.
                for (int i = 0; i < m_IceCreamTamaObj.Length; i++) {
                    m_IceCreamTamaObj [i].SetActive (false);
                }

            }
            break;
        case 5:
            //お皿を表示
            DispHintItemInfo hintitem = new DispHintItemInfo(Const.Item.ICECREAM_DISH, new Vector3(-0.0369f, -0.0002f, 0f), new Vector3(-25.4f, 222.71f , 30f), new Vector3(0.7f, 0.7f, 0.7f));
            GameObject go = GameObject.FindWithTag ("ItemController");
            go.SendMessage ("DispHintItem", hintitem);

            // This hides scoop 0 again when page 5 follows page 6.
            m_IceCreamTamaObj [0].SetActive (false);

            break;
        case 6:
            m_IceCreamTamaObj [0].SetActive (true);
            // The material is read again on every page 6 visit. Reading it gives this renderer its
            // own instance, so the tint reaches only this clone.
            Material material1 = m_IceCreamTamaObj [0].GetComponent<MeshRenderer> ().material;
            material1.SetColor ("_Color", new Color32(116, 86, 57, 255));
            break;
        }
    }

    /*====================================
     * オブジェクトの状態を元に戻す
     * (派生先クラスでオーバーライドする)
     *===================================*/
    protected override void RestoreGameObject()
    {
        // Destroy runs only for objects spawned during this hint.
        if (m_CharaObj != null) {
            Destroy (m_CharaObj);
        }
        if (m_IceCreamObj != null) {
            Destroy (m_IceCreamObj);
        }
        // Each flag skips its loop when the backup hid nothing.
        if (m_OnUnDispDobutsuOrder) {
            for (int i = 0; i < m_DobutsuOrderObj.Length; i++) {
                m_DobutsuOrderObj [i].SetActive(true);
            }
        }
        if (m_OnUnDispOrderIceCream) {
            for (int i = 0; i < m_OrderIceCreamObj.Length; i++) {
                m_OrderIceCreamObj [i].SetActive(true);
            }
        }
    }

}
