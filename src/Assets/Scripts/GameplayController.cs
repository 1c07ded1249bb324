/*
 * Resets item states and starts the background audio at game start, and offers helpers to play and
 * stop it, plus a spot-sound flag with a 90 s timer. Its methods are private, so they run only
 * from inside this class or through SendMessage by name.
 */
using UnityEngine;

public class GameplayController : MonoBehaviour
{
    // バックグラウンド音
    public AudioSource  m_AudioSource;

    private bool        m_OnSpotSound;
    private float       m_Timer;

    void Awake()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    // ゲーム開始
    private void GameStart()
    {
        // パネル周りのゲーム開始初期化
        GameObject.FindWithTag("PanelWall").SendMessage("GameStartInitProc");

        // アイテム選択中なら取得中に状態を戻して画面上から削除
        for( int i = 0; i < ApplicationController.itemInfo.Length; i++ )
        {
            // Selected or zoomed items drop back to the plain held state, so a new session starts
            // with nothing selected. The result is saved at once.
            if( ApplicationController.itemInfo[i] == Const.ItemInfo.SELECT_ITEM ||
                ApplicationController.itemInfo[i] == Const.ItemInfo.ZOOM_ITEM )
            {
                ApplicationController.itemInfo[i] = Const.ItemInfo.GET_ITEM;
            }
        }
        ApplicationController.SaveItemInfoProc();

        // アイテムコントローラーの画像角丸をクリアしておく
        GameObject.FindWithTag("ItemController").SendMessage("ClearFrameImage");

        PlayMusic();
    }

    // 各環境音を再生
    private void PlayMusic()
    {
        // This guard keeps a running track from restarting.
        if( m_AudioSource.isPlaying == false )
        {
            m_AudioSource.Play();
        }
    }

    // 各環境音を停止
    private void StopMusic()
    {
        if( m_AudioSource.isPlaying == true )
        {
            m_AudioSource.Stop();
            m_OnSpotSound = false;
        }
    }

    // スポット音を再生（2D音源で流してね）
    private void StartSpotSound()
    {
        m_Timer = 90; // 一分半
        m_OnSpotSound = true;
    }

    // スポット音を停止
    private void StopSpotSound()
    {
        m_OnSpotSound = false;
    }
}
