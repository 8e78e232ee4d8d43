// A small working replacement for the NGUI members the game's scripts call (NGUI is served by no
// registry): a label's text, and tweens that run over the frames of the player loop.
using System;
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text = "";
}

/// <summary>
/// Waits delay seconds, then samples from 0 to 1 over duration seconds and stops at the end. A tween
/// plays while it is enabled, from the scene's start too, as in NGUI.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;

    public float delay;

    private float elapsed;

    public void ResetToBeginning()
    {
        this.elapsed = 0f;
        this.Sample(0f);
    }

    public void PlayForward()
    {
        base.enabled = true;
    }

    private void Update()
    {
        this.elapsed += Time.deltaTime;
        if (this.elapsed < this.delay)
        {
            return;
        }
        float factor = Math.Min(1f, (this.elapsed - this.delay) / this.duration);
        this.Sample(factor);
        if (factor >= 1f)
        {
            base.enabled = false;
        }
    }

    protected abstract void Sample(float factor);
}

public class TweenAlpha : UITweener
{
    public float from = 1f;

    public float to = 1f;

    public float value = 1f;

    protected override void Sample(float factor)
    {
        this.value = this.from + (this.to - this.from) * factor;
    }
}

public class TweenScale : UITweener
{
    public Vector3 from = new Vector3(1f, 1f, 1f);

    public Vector3 to = new Vector3(1f, 1f, 1f);

    protected override void Sample(float factor)
    {
        base.transform.localScale = Vector3.Lerp(this.from, this.to, factor);
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from;

    public Vector3 to;

    protected override void Sample(float factor)
    {
        base.transform.localPosition = Vector3.Lerp(this.from, this.to, factor);
    }

    /// <summary>
    /// Adds or reuses the object's TweenPosition and plays it from the object's current position.
    /// </summary>
    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition tween = go.GetComponent<TweenPosition>() ?? go.AddComponent<TweenPosition>();
        tween.from = go.transform.localPosition;
        tween.to = pos;
        tween.duration = duration;
        tween.ResetToBeginning();
        tween.PlayForward();
        return tween;
    }
}
