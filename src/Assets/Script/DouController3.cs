/*
 * Adds a kine object and the "mochiTsuku" animator bool to the base character. Each state method
 * sets the kine's visibility together with the bool.
 */
using UnityEngine;
using DG.Tweening;

public class CharaUshi : CharaDobutsu
{
    public GameObject m_KineObj;

    //キネは非表示
    protected override void Start()
    {
        base.Start();
        m_KineObj.SetActive(false);
    }

    void SetStatusIdle()
    {
        m_KineObj.SetActive(false);
        m_Animator.SetBool("mochiTsuku", false);
    }

    void SetStatusIdleKineAri()
    {
        m_KineObj.SetActive(true);
        m_Animator.SetBool("mochiTsuku", false);
    }
    void MochiTsuku()
    {
        m_KineObj.SetActive(true);
        m_Animator.SetBool("mochiTsuku", true);
    }

    /// <summary>
    /// Stops the animation but leaves the kine visible, unlike SetStatusIdle.
    /// </summary>
    void MochiTsukiYameru()
    {
        m_Animator.SetBool("mochiTsuku", false);
    }
}
