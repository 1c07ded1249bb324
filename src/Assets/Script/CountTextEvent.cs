/*
 * On start, tweens this object's local Y to -100 over one second, then destroys it.
 */
using DG.Tweening;
using UnityEngine;

public class CountUpText : MonoBehaviour
{

    void Start()
    {
        Sequence seq = DOTween.Sequence();
        seq.Append(transform.DOLocalMoveY(-100, 1f).OnComplete(() => {
            Destroy(gameObject);
        }));
    }
}
