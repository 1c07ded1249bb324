/*
 * Sets the attached Image's alpha once in Awake: 150 out of 255 when
 * ApplicationController.m_OnDispButtonArea is true, otherwise 0. Later changes to the flag have no
 * effect.
 */
using UnityEngine;
using UnityEngine.UI;

public class DebugColorForButton : MonoBehaviour
{
    void Awake()
    {
        if( ApplicationController.m_OnDispButtonArea == true )
        {
            // 半透明にして見えるようにする
            gameObject.GetComponent<Image>().color = new Color32( 255,255,255,150 );
        }
        else
        {
            // 透明にして見えないようにする
            gameObject.GetComponent<Image>().color = new Color32( 255,255,255,0 );
        }
    }
}
