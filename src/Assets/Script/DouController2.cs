/*
 * Adds the "mochiMazeru" animator bool to the shared character base, using the m_Animator that the
 * base Awake caches.
 */
using UnityEngine;
using DG.Tweening;

public class CharaInu : CharaDobutsu
{
    void SetStatusIdle()
    {
        m_Animator.SetBool("mochiMazeru", false);
    }

    void MochiMazeru()
    {
        m_Animator.SetBool("mochiMazeru", true);
    }

    void MochiMazeruYameru()
    {
        m_Animator.SetBool("mochiMazeru", false);
    }
}
