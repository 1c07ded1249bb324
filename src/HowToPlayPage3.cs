/*
 * Demonstrates tapping an item slot to enlarge the item, using the same build-once,
 * restart-on-enable looping sequence as the door page.
 */
using UnityEngine;
using DG.Tweening;

public class HowToPlayPage3 : HowToPlayPage {

    public GameObject m_TapImageObj;
    public GameObject m_SelectImageObj;
    public GameObject m_ScaleUpObj;

    private Sequence sequence;

    void Awake()
    {
        sequence = DOTween.Sequence();

        sequence.Append
        (
            m_TapImageObj.transform.DOLocalMove(new Vector3(-16f, -275f, 0f), 1.5f, false).SetDelay(1).OnComplete(() =>
            {
                m_SelectImageObj.SetActive(true);
            })
        );

        // Targets the same point as the first step, so the pointer waits 1.5 seconds before the
        // enlarged view appears.
        sequence.Append(m_TapImageObj.transform.DOLocalMove(new Vector3(-16f, -275f, 0f), 1.5f, false).OnComplete(()=>
        {
            m_ScaleUpObj.SetActive(true);
        }));

        sequence.Append(m_TapImageObj.transform.DOLocalMove(new Vector3(-16f, -275f, 0f), 2f, false).OnComplete(()=>
        {
            AnimationInitProc();
            sequence.Restart(true, -1);
        }));

        sequence.Pause();
    }

    protected override void OnEnable()
    {
        base.OnEnable();

        AnimationInitProc();
        sequence.Restart(true, -1);
    }

    private void AnimationInitProc()
    {
        // Puts the pointer back at its start so the first step's move is visible each loop.
        m_TapImageObj.transform.localPosition = new Vector3(0f, -70f, 0f);
        m_SelectImageObj.SetActive(false);
        m_ScaleUpObj.SetActive(false);
    }

}
