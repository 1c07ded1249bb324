/*
 * Nudges m_Obj to local offset (2, −2, 0) while pressed, and sets it to (0, 0, 0) on release
 * rather than back to any earlier position.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShikakeButton : MonoBehaviour
{
    public GameObject m_Obj;

    public void OnPointerDown()
    {
        m_Obj.transform.localPosition = new Vector3(2.0f, -2.0f, 0);
    }

    public void OnPointerUp()
    {
        m_Obj.transform.localPosition = new Vector3(0, 0, 0);
    }
}
