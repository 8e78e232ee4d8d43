/*
 * Slides the Gold object toward startPosition with an NGUI TweenPosition lasting duration seconds,
 * after waiting startDelay.
 */
using UnityEngine;

public class GoldTweenAni : MonoBehaviour
{
    private void SlidePosition()
    {
        TweenPosition tweenPosition = TweenPosition.Begin(this.Gold, this.duration, this.startPosition);
        tweenPosition.duration = this.duration;
        tweenPosition.delay = this.startDelay;
    }

    public GameObject Gold;

    public Vector3 startPosition;

    public float startDelay;

    public float duration = 0.3f;
}
