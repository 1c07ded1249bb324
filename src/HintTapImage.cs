/*
 * Blinks a tap indicator by switching between two sprites every 0.7 seconds, starting from the off
 * sprite each time the object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class HintTapImage : MonoBehaviour {

    public Image m_TapImage;
    public Sprite m_TapSprite;
    public Sprite m_TapOffSprite;

    float m_Timer;
    bool m_OnTap;

    private void OnEnable()
    {
        m_Timer = 0f;
        m_TapImage.sprite = m_TapOffSprite;
        m_OnTap = false;
    }

    void Update ()
    {
        m_Timer += Time.deltaTime;

        // The first switch, to the tap sprite, comes 0.7 seconds after enabling; resetting to 0
        // drops any time past 0.7.
        if (m_Timer >= 0.7f)
        {
            if (m_OnTap)
            {
                m_TapImage.sprite = m_TapOffSprite;
            }
            else
            {
                m_TapImage.sprite = m_TapSprite;
            }

            m_OnTap = !m_OnTap;

            m_Timer = 0f;
        }
	
	}
}
