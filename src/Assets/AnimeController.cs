/*
 * Plays one of five timeline animations and, once it stops, moves on to a follow-up screen. Each
 * PlayAnime method resets m_OnEnd, raises m_OnCheck and its own flag, then starts its
 * PlayableDirector. Update polls only while m_OnCheck is set. When the flagged director is no
 * longer Playing, Update clears the flags and sends a screen number to OnScreenButton on the
 * object tagged PanelWall. The cheese animation delays that message through a coroutine, and the
 * drawer animation saves event info before switching.
 */
using UnityEngine;
using UnityEngine.Playables;
using System.Collections;

public class AnimeController : MonoBehaviour {

    // 鍵つくりにヒントを得た棚の操作(カメラ回転方向へ引き出して、中に入れる)
    public PlayableDirector m_UnlockShikake2;   // 再生するタイムライン
    /// <summary>
    /// Marks the shelf timeline as the one Update watches; it is set together with Play and cleared
    /// when its completion branch fires.
    /// </summary>
    private bool m_OnUnlockShikake2;            // アニメーション関数

    // 奥座敷の扉に使う鍵の操作(画面分割方向へ引き出して、扉の鍵穴に入れる)
    public PlayableDirector m_UnlockOkujoTobira;   // 再生するタイムライン
    private bool m_OnUnlockOkujoTobira;            // アニメーション関数

    // 奥座敷の扉を開く(扉を開けて消える)
    public PlayableDirector m_OpenOkujoDoor;   // 再生するタイムライン
    private bool m_OnOpenOkujoDoor;            // アニメーション関数

    // ネズミの家にあるチーズをネズミにやったか、やっていないかの操作(ネズミにやったならチーズが消える)
    public PlayableDirector m_NezumiCheeseAri;   // 再生するタイムライン
    private bool m_OnNezumiCheeseAri;            // アニメーション関数

    // 炬燵の家にある本の引き出しを見れるように(引き出しが飛んでいくアニメーション)操作する
    public PlayableDirector m_NezumiHonDozo;   // 再生するタイムライン
    private bool m_OnNezumiHonDozo;            // アニメーション関数

    /// <summary>
    /// Shared by all five branches: every PlayAnime method resets it to false, and the branch that
    /// handles the finish sets it true, so the handling runs at most once per Play call.
    /// </summary>
    private bool m_OnEnd;                       // アニメーションが再生し終わったら=true
    /// <summary>
    /// Gate for all of Update: true from a PlayAnime call until a branch sees its director stop, so
    /// idle frames return at once.
    /// </summary>
    private bool m_OnCheck;


    // Update is called once per frame
    void Update () {

        // 毎回Updateでのアニメーション終了チェックを行っていたら処理が重いので、
        // 指定したアニメーションの時のみチェックを行う
        if (m_OnCheck == false)
        {
            return;
        }

        // 鍵作りにヒントを得た棚を戻す(Screen121=アニメーション再生中動かないようにするためdispChange=0の画面に戻す)
        // m_OnEndを使ってどこかのif分で1度だけ値が入るようにし、
        // m_OnUnlockShikake2で他のif分のアニメ終了後の処理が行われないようにしている
        if (m_OnUnlockShikake2 == true)
        {
            if (m_OnEnd == false)
            {
                // state leaves Playing when the timeline ends, and also when it is paused or
                // stopped, so any of those counts as finished here.
                if (m_UnlockShikake2.state != PlayState.Playing)
                {
                    // The flags are cleared before SendMessage, which runs the receiver at once. A
                    // PlayAnime call made from there therefore keeps the flags it sets rather than
                    // having them wiped afterwards.
                    m_OnEnd = true;
                    m_OnUnlockShikake2 = false;
                    m_OnCheck = false;

                    // no.121 --> Screen121へ移行
                    GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 121);
                }
            }
        }

        // 奥座敷の扉に使う鍵を扉穴に入れる(Screen104=アニメーション再生中動かないようにするためdispChange=0の画面に戻す)
        if (m_OnUnlockOkujoTobira == true)
        {
            if (m_OnEnd == false)
            {
                if (m_UnlockOkujoTobira.state != PlayState.Playing)
                {
                    m_OnEnd = true;
                    m_OnUnlockOkujoTobira = false;
                    m_OnCheck = false;

                    // ★FloorRfの方の子オブジェクト「anim_okujo_objects」がアクティブになっていて
                    // 「door_sensor_okujo」が子オブジェクトにあるので
                    // それをFalseにしてからデータ入力画面へ移行させる
                    ((Transform)GameObject.FindWithTag("RoomController").transform.Find("FloorRF")).SendMessage("UnDispAnimOkujoKey");

                    // no.104 --> Screen104へ移行
                    GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 104);
                }
            }
        }

        // 奥座敷の扉を開ける(GendaiMise100=アニメーション再生中動かないようにするためdispChange=0の画面に戻す)
        if (m_OnOpenOkujoDoor == true)
        {
            if (m_OnEnd == false)
            {
                if (m_OpenOkujoDoor.state != PlayState.Playing)
                {
                    m_OnEnd = true;
                    m_OnOpenOkujoDoor = false;
                    m_OnCheck = false;

                    // no.100 --> Screen100へ移行
                    GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 100);
                }
            }
        }

        // 現代のネズミやにあるチーズをネズミにやったアニメ
        if (m_OnNezumiCheeseAri == true)
        {
            if (m_OnEnd == false)
            {
                if (m_NezumiCheeseAri.state != PlayState.Playing)
                {
                    // The flags are cleared here, but the screen change goes to a coroutine that
                    // waits one second first.
                    m_OnEnd = true;
                    m_OnNezumiCheeseAri = false;
                    m_OnCheck = false;

                    // no.258 --> Screen258へ移行
                    StartCoroutine(MoveScreen258());
                }
            }
        }

        // 現代の本ひきだしを取るアニメ
        if (m_OnNezumiHonDozo == true)
        {
            if (m_OnEnd == false)
            {
                if (m_NezumiHonDozo.state != PlayState.Playing)
                {
                    // SaveEventInfoProc runs before the screen message, so the saved event info is
                    // already updated when screen 255 is handled.
                    m_OnEnd = true;
                    m_OnNezumiHonDozo = false;
                    m_OnCheck = false;

                    // TitleAnime05の真ん中あたりで参照したいので、イベント情報を更新する
                    ApplicationController.SaveEventInfoProc(13);

                    // no.255 --> Screen255へ移行
                    GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 255);
                }
            }
        }
    }

    // ネズミチーズが無い為、画面移動処理を遅延させて実施する
    // 最初はUpdate()のif文の中に入れていたが、
    // 外したステートを使用しているため1番目以外が全て実施されなかった
    private IEnumerator MoveScreen258()
    {
        // WaitForSeconds counts scaled time, so a timeScale of 0 holds the message back. The
        // coroutine runs apart from the flags, which Update has already cleared.
        yield return new WaitForSeconds(1);
            GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 258);
    }



    /////////////////////////////////////////////////// アニメ再生メソッド

    // 鍵作りにヒントを得た棚を戻す
    private void PlayAnimeUnlockShikake2()
    {
        // Resetting m_OnEnd rearms the once-only guard, and the flags are set before Play so the
        // next Update already watches this director.
        m_OnEnd = false;
        m_OnCheck = true;
        m_OnUnlockShikake2 = true;

        m_UnlockShikake2.Play();
    }

    // 奥座敷の扉に使う鍵を扉穴に入れる
    private void PlayAnimeUnlockOkujoTobira()
    {
        m_OnEnd = false;
        m_OnCheck = true;
        m_OnUnlockOkujoTobira = true;

        m_UnlockOkujoTobira.Play();
    }

    // 奥座敷の扉を開ける
    private void PlayAnimeOpenOkujoDoor()
    {
        m_OnEnd = false;
        m_OnCheck = true;
        m_OnOpenOkujoDoor = true;

        m_OpenOkujoDoor.Play();
    }

    // 現代のネズミやにあるチーズをネズミにやったアニメ
    private void PlayAnimeNezumiCheeseAri()
    {
        m_OnEnd = false;
        m_OnCheck = true;
        m_OnNezumiCheeseAri = true;

        m_NezumiCheeseAri.Play();
    }

    // 現代の本ひきだしを取るアニメ
    private void PlayAnimeNezumiHonDozo()
    {
        m_OnEnd = false;
        m_OnCheck = true;
        m_OnNezumiHonDozo = true;

        m_NezumiHonDozo.Play();
    }
}
