/*
 * Turns five door switches into a fixed pattern on one page of an answer and restores them
 * afterwards. BackUpGameObjectState looks up the switches by path and records each local rotation.
 * SetObjectState tilts them only when m_PageNo is 1, and RestoreGameObject copies the saved
 * rotations back.
 */
using UnityEngine;

public class Answer16 : AnswerBase
{
    // スイッチのオブジェクト
    private GameObject[] m_SwitchObj   = new GameObject[5];

    // スイッチの回転
    private Quaternion[] m_SwitchRotateBK   = new Quaternion[5];


    // シーン毎の初期化処理
    protected override void BackUpGameObjectState()
    {
        // Dispへは「~/kako/mise/mise_door_kako_R/mise_door_kako_switch1, 2, 3, 4, 5」を表示しているため、ここで~/kako/mise/mise_door_kako_R/mise_door_kako_switch1等をスイッチと認識している
        // スイッチの回転
        GameObject RoomController = GameObject.FindWithTag("RoomController").gameObject;
        m_SwitchObj[0] = ((Transform)RoomController.transform.Find("kako/mise/mise_door_kako_R/mise_door_kako_switch1")).gameObject;
        m_SwitchObj[1] = ((Transform)RoomController.transform.Find("kako/mise/mise_door_kako_R/mise_door_kako_switch2")).gameObject;
        m_SwitchObj[2] = ((Transform)RoomController.transform.Find("kako/mise/mise_door_kako_R/mise_door_kako_switch3")).gameObject;
        m_SwitchObj[3] = ((Transform)RoomController.transform.Find("kako/mise/mise_door_kako_R/mise_door_kako_switch4")).gameObject;
        m_SwitchObj[4] = ((Transform)RoomController.transform.Find("kako/mise/mise_door_kako_R/mise_door_kako_switch5")).gameObject;
        // The loop bound comes from the backup array, whose length of 5 matches m_SwitchObj, so
        // every switch that was found is recorded.
        for (int i = 0; i < m_SwitchRotateBK.Length; i++)
        {
            m_SwitchRotateBK[i] = m_SwitchObj[i].transform.localRotation;
        }
    }


    protected override void SetObjectState()
    {
        // With the +1 offset, case 2 is m_PageNo 1. Other pages leave the switches as they are,
        // tilted or not.
        switch (m_PageNo + 1)
        {
            case 2:
                // スイッチの回転
                m_SwitchObj[0].transform.localRotation = Quaternion.Euler(new Vector3(-35, 0, 0));
                m_SwitchObj[1].transform.localRotation = Quaternion.Euler(new Vector3(35, 0, 0));
                m_SwitchObj[2].transform.localRotation = Quaternion.Euler(new Vector3(35, 0, 0));
                m_SwitchObj[3].transform.localRotation = Quaternion.Euler(new Vector3(-35, 0, 0));
                m_SwitchObj[4].transform.localRotation = Quaternion.Euler(new Vector3(-35, 0, 0));
                break;
        }
    }


    // シーン終了時
    protected override void RestoreGameObject()
    {
        // スイッチの回転
        for (int i = 0; i < m_SwitchRotateBK.Length; i++)
        {
            // The index lines up with BackUp, so each switch gets back its own saved rotation.
            m_SwitchObj[i].transform.localRotation = m_SwitchRotateBK[i];
        }
     }

}
