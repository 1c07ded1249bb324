/*
 * Drives a character's hand-over animation. TakeOutDango or TakeOutIceCream records which item is
 * handed over and whether the answer was correct, then fires the "tenitoru" trigger. DoTenitoru
 * and DoEndTakeout read those flags later, so a take-out call must come before them. DoTenitoru
 * reparents the tagged dango or icecream object into m_HandObj and sends a correct or wrong
 * reaction to every child of PanelWallCanvas. DoEndTakeout then picks the "yorokobu" or "zannen"
 * trigger and sends DobutsuKaeru to the same children.
 */
using UnityEngine;
using DG.Tweening;

public class CharaDobutsu : MonoBehaviour
{
    /// <summary>
    /// Protected so that subclasses drive their own parameters on the Animator cached in Awake.
    /// </summary>
    protected Animator m_Animator;
    public GameObject m_HandObj;

    /// <summary>
    /// Set by the take-out methods and read by DoTenitoru: true selects the dango, false selects
    /// the ice cream.
    /// </summary>
    bool m_OnDango;
    /// <summary>
    /// Set by the take-out methods; chooses the canvas message in DoTenitoru and the reaction
    /// trigger in DoEndTakeout.
    /// </summary>
    bool m_OnSeikai;


    void Awake()
    {
        m_Animator = this.gameObject.GetComponent<Animator>();
    }

    protected virtual void Start()
    {
    }


    void TakeOutDango(bool _seikai)
    {
        m_OnSeikai = _seikai;
        m_OnDango = true;
        m_Animator.SetTrigger("tenitoru");
    }
    void TakeOutIceCream(bool _seikai)
    {
        m_OnSeikai = _seikai;
        m_OnDango = false;
        m_Animator.SetTrigger("tenitoru");
    }

    void DoTenitoru()
    {
        //ごりらの手にオブジェクトを配置
        if(m_OnDango)
        {
            // The tagged object is moved under m_HandObj and its local position, rotation and
            // scale are overwritten, so from now on its pose follows the hand object.
            GameObject dango = GameObject.FindWithTag("dango").gameObject;
            dango.transform.SetParent(m_HandObj.transform);
            dango.transform.localPosition = new Vector3(-0.00043f, 0.00048f, 0.00084f);
            dango.transform.localRotation = Quaternion.Euler(new Vector3(-6.193f, 59.577f, -46.414f));
            dango.transform.localScale = new Vector3(0.015f, 0.015f, 0.015f);
        }
        else
        {
            GameObject icecream = GameObject.FindWithTag("icecream").gameObject;
            icecream.transform.SetParent(m_HandObj.transform);
            icecream.transform.localPosition = new Vector3(0.00115f, -0.00035f, 0.00044f);
            icecream.transform.localRotation = Quaternion.Euler(new Vector3(76.7f, 41.6f, -16f));
            icecream.transform.localScale = new Vector3(0.015f, 0.015f, 0.015f);
        }

        //ごりらのセリフ実行
        if(m_OnSeikai)
        {
            // The same canvas lookup is repeated in each branch and in DoEndTakeout; every direct
            // child of the canvas receives the message.
            GameObject canvasObj = GameObject.FindWithTag("PanelWall").transform.Find("PanelWallCanvas").gameObject;
            foreach (Transform child in canvasObj.transform)
            {
              child.SendMessage("DobutsuSeikai");
            }
        }
        else
        {
            GameObject canvasObj = GameObject.FindWithTag("PanelWall").transform.Find("PanelWallCanvas").gameObject;
            foreach (Transform child in canvasObj.transform)
            {
                child.SendMessage("DobutsuMatigai");
            }
        }
    }

    void DoEndTakeout()
    {
        //ごりらの表情アニメに変更
        if (m_OnSeikai)
        {
            m_Animator.SetTrigger("yorokobu");
        }
        else
        {
            m_Animator.SetTrigger("zannen");
        }

        //ごりらの顔を戻す
        GameObject canvasObj = GameObject.FindWithTag("PanelWall").transform.Find("PanelWallCanvas").gameObject;
        foreach (Transform child in canvasObj.transform)
        {
            // DontRequireReceiver lets children without a DobutsuKaeru handler be skipped without
            // an error.
            child.SendMessage("DobutsuKaeru", SendMessageOptions.DontRequireReceiver);
        }
    }

    void SuwatteTaberu()
    {
        m_Animator.SetBool("suwatteTaberu", true);
    }
    void SuwatteTaberuYameru()
    {
        m_Animator.SetBool("suwatteTaberu", false);
    }

}
