/*
 * Sets up the shop scene for a multi-page answer. The shelf doors, star-box lid and poster are
 * posed once on entry, while the two clock hands are turned per page. BackUpGameObjectState saves
 * the original local transforms and the clock-hand rotations, then applies the fixed poses, and
 * SetObjectState turns the hands according to m_PageNo. RestoreGameObject writes every saved value
 * back, so it needs BackUp to have filled the fields first.
 */
using UnityEngine;

public class Answer13 : AnswerBase
{
    // 鍵つくりにヒントを得た棚の引き出し
    private GameObject m_MiseTanaHirakiLObj;
    private GameObject m_MiseTanaHirakiRObj;
    private Quaternion m_MiseTanaHirakiLRotateBK;
    private Quaternion m_MiseTanaHirakiRRotateBK;

    // 星の箱の蝶番
    private GameObject m_HoshiHakoFutaObj;
    private Vector3 m_HoshiHakoFutaPosBK;
    private Quaternion m_HoshiHakoFutaRotateBK;

    // ポスター
    private Animator m_PosterAnime;

    // 時計針
    private GameObject m_TokeiHariHoshiObj;
    private GameObject m_TokeiHariTsukiObj;
    private Quaternion m_TokeiHariHoshiRotateBK;
    private Quaternion m_TokeiHariTsukiRotateBK;


    // シーン毎の初期化処理
    protected override void BackUpGameObjectState()
    {
        // 鍵つくりにヒントを得た棚の引き出し
        m_MiseTanaHirakiLObj = ((Transform)GameObject.FindWithTag("RoomController").transform.Find("genzai/mise/mise_tana_hiraki_L")).gameObject;
        m_MiseTanaHirakiRObj = ((Transform)GameObject.FindWithTag("RoomController").transform.Find("genzai/mise/mise_tana_hiraki_R")).gameObject;
        // Saved before the fixed rotations below are applied, so Restore returns the doors to
        // their scene pose rather than the open one.
        m_MiseTanaHirakiLRotateBK = m_MiseTanaHirakiLObj.transform.localRotation;
        m_MiseTanaHirakiRRotateBK = m_MiseTanaHirakiRObj.transform.localRotation;

        // 星の箱の蝶番
        m_HoshiHakoFutaObj = ((Transform)GameObject.FindWithTag("RoomController").transform.Find("genzai/mise/mise_hoshi_hako_futa")).gameObject;
        m_HoshiHakoFutaPosBK = m_HoshiHakoFutaObj.transform.localPosition;
        m_HoshiHakoFutaRotateBK = m_HoshiHakoFutaObj.transform.localRotation;

        // 一度に変化させる事になるため、1つのメソッドでオブジェクトを制御する
        // 鍵つくりにヒントを得た棚の引き出し
        m_MiseTanaHirakiLObj.transform.localRotation = Quaternion.Euler(new Vector3(0, 110, 0));
        m_MiseTanaHirakiRObj.transform.localRotation = Quaternion.Euler(new Vector3(0, -110, 0));

        // 星の箱の蝶番
        m_HoshiHakoFutaObj.transform.localPosition = new Vector3(-3.434f, 0.652f, 10.988f);
        m_HoshiHakoFutaObj.transform.localRotation = Quaternion.Euler(new Vector3(20.44f, 0f, 10.83f));

        // ポスター
        m_PosterAnime = ((Transform)GameObject.FindWithTag("RoomController").transform.Find("genzai/mise/mise_poster")).GetComponent<Animator>();

        // The poster parameter is forced on only when the room flag is false; when the flag is
        // already true the Animator is left untouched.
        if (RoomController.m_OnMekuruPoster == false)
        {
            m_PosterAnime.SetBool("mekureruAto", true);
        }

        // 時計針の回転
        m_TokeiHariHoshiObj = ((Transform)GameObject.FindWithTag("RoomController").transform.Find("genzai/mise/tokei_hari_hoshi")).gameObject;
        m_TokeiHariTsukiObj = ((Transform)GameObject.FindWithTag("RoomController").transform.Find("genzai/mise/tokei_hari_tsuki")).gameObject;
        // Only the original rotations are saved here; the hands are moved later, page by page, in
        // SetObjectState.
        m_TokeiHariHoshiRotateBK = m_TokeiHariHoshiObj.transform.localRotation;
        m_TokeiHariTsukiRotateBK = m_TokeiHariTsukiObj.transform.localRotation;
    }


    protected override void SetObjectState()
    {
        // m_PageNo is offset by one, so m_PageNo 0, 2 and 4 hit cases 1, 3 and 5. Every other page
        // leaves the hands where the previous page put them. For example, going from m_PageNo 4 to
        // 3 keeps the star hand at 60 degrees.
        switch (m_PageNo + 1) {
            case 1:
                // 時計針の回転
                m_TokeiHariHoshiObj.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                m_TokeiHariTsukiObj.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                break;
            case 3:
                // 時計針の回転
                m_TokeiHariHoshiObj.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                m_TokeiHariTsukiObj.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -90));
                break;
            case 5:
                // 時計針の回転
                m_TokeiHariHoshiObj.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 60));
                m_TokeiHariTsukiObj.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -90));
                break;
        }
    }


    // シーン終了時
    protected override void RestoreGameObject()
    {
        // 鍵つくりにヒントを得た棚の隠し部屋
        m_MiseTanaHirakiLObj.transform.localRotation = m_MiseTanaHirakiLRotateBK;
        m_MiseTanaHirakiRObj.transform.localRotation = m_MiseTanaHirakiRRotateBK;

        // 星の箱の蝶番
        m_HoshiHakoFutaObj.transform.localPosition = m_HoshiHakoFutaPosBK;
        m_HoshiHakoFutaObj.transform.localRotation = m_HoshiHakoFutaRotateBK;

        // ポスター
        if (RoomController.m_OnMekuruPoster == false)
        {
            m_PosterAnime.SetBool("mekureruAto", false);
        }

        // 時計針の回転
        m_TokeiHariHoshiObj.transform.localRotation = m_TokeiHariHoshiRotateBK;
        m_TokeiHariTsukiObj.transform.localRotation = m_TokeiHariTsukiRotateBK;
    }

}
