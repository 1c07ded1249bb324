/*
 * Sends its button number to OnToriNekoButton on the parent, so the handler must sit on the direct
 * parent object.
 */
using UnityEngine;
using UnityEngine.UI;

public class ToriNekoButton : MonoBehaviour
{
    public int      m_ButtonNo;

    public void OnToriNekoButton()
    {
        GameObject parent = gameObject.transform.parent.gameObject;
        parent.SendMessage("OnToriNekoButton", m_ButtonNo);
    }
}
