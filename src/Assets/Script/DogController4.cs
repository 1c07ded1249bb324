/*
 * Caches the Animator in Awake and toggles its "kiba" and "shippoFuru" bool parameters. None of
 * the methods is called within the class; Unity can reach them by name, for example through
 * SendMessage or animation events.
 */
using DG.Tweening;
using UnityEngine;

public class CharaDobutsu2 : MonoBehaviour
{
    Animator m_Animator;

    void Awake()
    {
        m_Animator = this.gameObject.GetComponent<Animator>();
    }

    void SetStatusIdle()
    {
        m_Animator.SetBool("kiba", false);
        m_Animator.SetBool("shippoFuru", false);
    }

    void Kiba()
    {
        m_Animator.SetBool("kiba", true);
    }

    void ShippoFuru()
    {
        m_Animator.SetBool("shippoFuru", true);
    }
}
