/*
 * Forwards its button number to the OnPuzzleButton handler on m_SendObj via SendMessage.
 */
using UnityEngine;
using UnityEngine.UI;

public class TamaPuzzleButton : MonoBehaviour
{
    public int      m_ButtonNo;
    public GameObject m_SendObj;

    public void OnPuzzleButton()
    {
        m_SendObj.SendMessage("OnPuzzleButton", m_ButtonNo);
    }
}
