/*
 * Demonstrates combining two items: the pointer selects one slot and opens the enlarged view, then
 * slides to a second slot, then moves up to show the joined item in place of the original. It uses
 * the same looping sequence, built once in Awake and restarted with fresh object states on every
 * enable.
 */
using UnityEngine;
using DG.Tweening;

public class HowToPlayPage4 : HowToPlayPage {

    public GameObject m_TapImageObj;
    public GameObject m_SelectImage1Obj;
    public GameObject m_SelectImage2Obj;
    public GameObject m_ScaleUpObj;
    public GameObject m_ScaleUpItemImageObj;
    public GameObject m_ScaleUpJoinItemImageObj;

    private Sequence sequence;

    void Awake()
    {
        sequence = DOTween.Sequence();

        sequence.Append
        (
            m_TapImageObj.transform.DOLocalMove(new Vector3(-90f, -275f, 0f), 1.5f, false).SetDelay(1).OnComplete(() =>
            {
                m_SelectImage1Obj.SetActive(true);
            })
        );

        sequence.Append(m_TapImageObj.transform.DOLocalMove(new Vector3(-90f, -275f, 0f), 1f, false).OnComplete(()=>
        {
            m_ScaleUpObj.SetActive(true);
        }));

        // Changes only X, keeping the Y of -275 from the earlier steps, so the pointer slides
        // sideways to the second slot after a 0.5 second delay.
        sequence.Append(m_TapImageObj.transform.DOLocalMoveX(-26f, 1.5f, false).SetDelay(0.5f).OnComplete(() =>
        {
            m_SelectImage2Obj.SetActive(true);
        }));

        sequence.Append
        (
            m_TapImageObj.transform.DOLocalMove(new Vector3(0f, -90f, 0f), 1.5f, false).SetDelay(1).OnComplete(() =>
            {
                // Swapping the item image for the joined one is the result the demo illustrates.
                m_ScaleUpItemImageObj.SetActive(false);
                m_ScaleUpJoinItemImageObj.SetActive(true);
            })
        );

        // A hold step at the current position, then a reset so each loop starts with the plain
        // item image.
        sequence.Append(m_TapImageObj.transform.DOLocalMove(new Vector3(0f, -90f, 0f), 2f, false).OnComplete(()=>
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
        m_TapImageObj.transform.localPosition = new Vector3(0f, -90f, 0f);
        m_SelectImage1Obj.SetActive(false);
        m_SelectImage2Obj.SetActive(false);
        m_ScaleUpObj.SetActive(false);
        m_ScaleUpItemImageObj.SetActive(true);
        m_ScaleUpJoinItemImageObj.SetActive(false);
    }

}
