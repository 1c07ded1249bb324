/*
 * Swaps the lock image between the locked and unlocked sprites; unlocking also plays the assigned
 * sound, while locking is silent.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class LockImageObj : MonoBehaviour
{
    public Image m_LockImage;
    public Sprite m_LockSprite;
    public Sprite m_UnLockSprite;

    public AudioSource m_AudioSource;

    void UnlockKey()
    {
        m_LockImage.sprite = m_UnLockSprite;
        m_AudioSource.Play();
    }

    void LockKey()
    {
        m_LockImage.sprite = m_LockSprite;
    }
}
