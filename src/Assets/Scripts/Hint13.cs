/*
 * Like Hint12, it records the two shelf doors and the lid, but then immediately sets them to one
 * fixed pose instead of a pose per page. It also turns on the poster animator's "mekureruAto" bool
 * when RoomController.m_OnMekuruPoster is false. RestoreGameObject undoes both.
 */
using UnityEngine;

// フタ
public class Hint13 : HintBase
{
    // 挙動確認用
    private GameObject  m_MiseTanaHirakiLObj;
    private GameObject  m_MiseTanaHirakiRObj;
    private Quaternion  m_MiseTanaHirakiLRotateBK;
    private Quaternion  m_MiseTanaHirakiRRotateBK;

    private GameObject  m_HoshiHakoFutaObj;
    private Vector3     m_HoshiHakoFutaPosBK;
    private Quaternion  m_HoshiHakoFutaRotateBK;

    private Animator    m_PosterAnime;

    protected override void BackUpGameObjectState()
    {
        m_MiseTanaHirakiLObj = GameObject.FindWithTag("RoomController").transform.Find("genzai/mise/mise_tana_hiraki_L").gameObject;
        m_MiseTanaHirakiRObj = GameObject.FindWithTag("RoomController").transform.Find("genzai/mise/mise_tana_hiraki_R").gameObject;
        m_MiseTanaHirakiLRotateBK = m_MiseTanaHirakiLObj.transform.localRotation;
        m_MiseTanaHirakiRRotateBK = m_MiseTanaHirakiRObj.transform.localRotation;

        m_HoshiHakoFutaObj = GameObject.FindWithTag("RoomController").transform.Find("genzai/mise/mise_hoshi_hako_futa").gameObject;
        m_HoshiHakoFutaPosBK = m_HoshiHakoFutaObj.transform.localPosition;
        m_HoshiHakoFutaRotateBK = m_HoshiHakoFutaObj.transform.localRotation;

        // These pose values match page 3 of Hint12. They are applied right after the backup, so
        // the recorded values stay the ones from before the hint.
        m_MiseTanaHirakiLObj.transform.localRotation = Quaternion.Euler(new Vector3(0.0f,110.0f,0.0f));
        m_MiseTanaHirakiRObj.transform.localRotation = Quaternion.Euler(new Vector3(0.0f,-110.0f,0.0f));
        m_HoshiHakoFutaObj.transform.localPosition = new Vector3(-3.434f,0.652f,10.988f);
        m_HoshiHakoFutaObj.transform.localRotation = Quaternion.Euler(new Vector3(20.440f,0.0f,10.830f));
        
        // （注）フタでは次のページで必ずポスターは剥がれている用にしておく
        m_PosterAnime = GameObject.FindWithTag("RoomController").transform.Find("genzai/mise/mise_poster").GetComponent<Animator>();
        // RestoreGameObject checks the same static flag, so the bool is cleared only if the flag
        // is still false at that point.
        if( RoomController.m_OnMekuruPoster == false )
        {
            m_PosterAnime.SetBool("mekureruAto", true);
        }
    }

    /// <summary>
    /// Requires BackUpGameObjectState to have run first, since m_PosterAnime and the object fields
    /// are set only there.
    /// </summary>
    protected override void RestoreGameObject()
    {
        m_MiseTanaHirakiLObj.transform.localRotation = m_MiseTanaHirakiLRotateBK;
        m_MiseTanaHirakiRObj.transform.localRotation = m_MiseTanaHirakiRRotateBK;
        m_HoshiHakoFutaObj.transform.localPosition = m_HoshiHakoFutaPosBK;
        m_HoshiHakoFutaObj.transform.localRotation = m_HoshiHakoFutaRotateBK;

        if( RoomController.m_OnMekuruPoster == false )
        {
            m_PosterAnime.SetBool("mekureruAto", false);
        }
    }
}
