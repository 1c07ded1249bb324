/*
 * Starts play from the title after a tap sound and a punch animation. On a first run with no save,
 * it marks save data as present and starts a new game; otherwise it shows the new-game
 * confirmation board.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class StartButton : MonoBehaviour
{
    private bool m_OnButton = false;

    public void OnStartButton()
    {
        // 二度押しをしないようにする
        if( m_OnButton == true )
        {
            return;
        }
        m_OnButton = true;

        // 押したらSE
        GameObject.FindWithTag("AudioMixerController").SendMessage("PlayTapSound");

        //ボタンを押した時にボタン画像を少し揺らす
        Transform buttonImage = gameObject.transform;
        buttonImage.DOPunchScale(new Vector3(0.2f,0.2f,0.2f), 0.2f).OnComplete(() => 
        {
            m_OnButton = false;

            // セーブデータがなかったら即始める
            if( ApplicationController.saveGameOn == Const.SaveGame.DATA_NASHI )
            {
                // PlayerPrefs.Save writes the change to disk at once, so the flag survives even if
                // the app is killed right after the new game starts.
                ApplicationController.saveGameOn = Const.SaveGame.DATA_ARI;
                PlayerPrefs.SetInt( Const.PlayerPrefsKey.SaveGameOn, ApplicationController.saveGameOn );
                PlayerPrefs.Save();
                GameObject.FindWithTag("UIController").SendMessage("StartNewGame");
            }
            else
            {
                // 新規ゲーム開始確認板を表示
                GameObject.FindWithTag("UIController").SendMessage("DispNewGameKakuninBoard");
            }
        });
    }

}
