/*
 * Base for how-to-play pages: on every enable it moves the page mark for the 3:4 layout and shows
 * either the Arabic or the default localized content.
 */
using UnityEngine;

public class HowToPlayPage : MonoBehaviour {

    public GameObject m_PageMarkObj;

    public GameObject m_LocalizeObj;
    public GameObject m_LocalizeARObj;

    protected virtual void OnEnable()
    {

        if (ApplicationController.onAspect34)
        {
            m_PageMarkObj.transform.localPosition = new Vector3(-340f, 390f, 0f);
        }


        // Exactly one of the two localized objects is left active.
        if (ApplicationController.language == Const.Language.ARABIC)
        {
            m_LocalizeObj.SetActive(false);
            m_LocalizeARObj.SetActive(true);
        }
        else
        {
            m_LocalizeObj.SetActive(true);
            m_LocalizeARObj.SetActive(false);
        }
    }
}
