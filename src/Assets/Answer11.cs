/*
 * Forces the poster Animator's mekureruAto parameter on for this answer when
 * RoomController.m_OnMekuruPoster is false, and on exit sets it back to match that flag.
 */
using UnityEngine;

public class Answer11 : AnswerBase
{
    private Animator m_PosterAnime;


    // シーン毎の初期化処理
    protected override void BackUpGameObjectState()
    {
        // ポスター
        m_PosterAnime = ((Transform)GameObject.FindWithTag("RoomController").transform.Find("genzai/mise/mise_poster")).GetComponent<Animator>();

        if (RoomController.m_OnMekuruPoster == false)
        {
            m_PosterAnime.SetBool("mekureruAto", true);
        }
    }


    // シーン終了時
    protected override void RestoreGameObject()
    {
        m_PosterAnime.SetBool("mekureruAto", RoomController.m_OnMekuruPoster);
    }

}
