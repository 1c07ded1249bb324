/*
 * Poses room objects for the pages of a hint. It finds two shelf doors and a lid under the
 * RoomController, records their local transforms, sets them per page, and puts the recorded values
 * back. BackUpGameObjectState must run before the other two overrides, since it fills the object
 * fields they use.
 */
using UnityEngine;

// ホシダ
public class Hint12 : HintBase
{
    // 挙動確認用
    private GameObject  m_MiseTanaHirakiLObj;
    private GameObject  m_MiseTanaHirakiRObj;
    private Quaternion  m_MiseTanaHirakiLRotateBK;
    private Quaternion  m_MiseTanaHirakiRRotateBK;

    private GameObject  m_HoshiHakoFutaObj;
    private Vector3     m_HoshiHakoFutaPosBK;
    private Quaternion  m_HoshiHakoFutaRotateBK;

    protected override void BackUpGameObjectState()
    {
        m_MiseTanaHirakiLObj = GameObject.FindWithTag("RoomController").transform.Find("genzai/mise/mise_tana_hiraki_L").gameObject;
        m_MiseTanaHirakiRObj = GameObject.FindWithTag("RoomController").transform.Find("genzai/mise/mise_tana_hiraki_R").gameObject;
        m_MiseTanaHirakiLRotateBK = m_MiseTanaHirakiLObj.transform.localRotation;
        m_MiseTanaHirakiRRotateBK = m_MiseTanaHirakiRObj.transform.localRotation;

        m_HoshiHakoFutaObj = GameObject.FindWithTag("RoomController").transform.Find("genzai/mise/mise_hoshi_hako_futa").gameObject;
        m_HoshiHakoFutaPosBK = m_HoshiHakoFutaObj.transform.localPosition;
        m_HoshiHakoFutaRotateBK = m_HoshiHakoFutaObj.transform.localRotation;
    }

    protected override void SetObjectState()
    {
        // m_PageNo is zero-based, so page index 0 hits case 1. Indices outside 0 to 2 change
        // nothing.
        switch( m_PageNo + 1 )
        {
            case 1:
                m_MiseTanaHirakiLObj.transform.localRotation = Quaternion.identity;
                m_MiseTanaHirakiRObj.transform.localRotation = Quaternion.identity;
                break;

            case 2:
                // The doors turn in opposite directions about the Y axis, +110° and −110°.
                m_MiseTanaHirakiLObj.transform.localRotation = Quaternion.Euler(new Vector3(0.0f,110.0f,0.0f));
                m_MiseTanaHirakiRObj.transform.localRotation = Quaternion.Euler(new Vector3(0.0f,-110.0f,0.0f));
                m_HoshiHakoFutaObj.transform.localPosition = new Vector3(-3.447f,0.4588f,10.943f);
                m_HoshiHakoFutaObj.transform.localRotation = Quaternion.identity;
                break;
                
            // Page 3 moves only the lid. The doors keep whatever an earlier page set, for example
            // the ±110° from page 2.
            case 3:
                m_HoshiHakoFutaObj.transform.localPosition = new Vector3(-3.434f,0.652f,10.988f);
                m_HoshiHakoFutaObj.transform.localRotation = Quaternion.Euler(new Vector3(20.440f,0.0f,10.830f));
                break;
        }
    }

    /// <summary>
    /// This undoes every page's pose, because pages only touch these four recorded transform
    /// values.
    /// </summary>
    protected override void RestoreGameObject()
    {
        m_MiseTanaHirakiLObj.transform.localRotation = m_MiseTanaHirakiLRotateBK;
        m_MiseTanaHirakiRObj.transform.localRotation = m_MiseTanaHirakiRRotateBK;
        m_HoshiHakoFutaObj.transform.localPosition = m_HoshiHakoFutaPosBK;
        m_HoshiHakoFutaObj.transform.localRotation = m_HoshiHakoFutaRotateBK;
    }
}
