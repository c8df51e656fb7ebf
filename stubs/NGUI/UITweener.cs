// Stand-in for the NGUI UI kit's tweens: each moves its value from `from` to `to` over `duration`, frame by frame.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;
    float factor;
    int direction = 1;

    public void PlayForward() { Play(1); }
    public void PlayReverse() { Play(-1); }

    void Play(int towards)
    {
        direction = towards;
        enabled = true;
    }

    public void ResetToBeginning()
    {
        factor = direction > 0 ? 0 : 1;
        Sample(factor);
    }

    /// <summary>Advances one frame, and switches the tween off at the end.</summary>
    void Update()
    {
        factor = System.Math.Clamp(factor + direction * Time.deltaTime / duration, 0, 1);
        Sample(factor);
        if (factor == (direction > 0 ? 1 : 0)) enabled = false;
    }

    protected abstract void Sample(float factor);
}

public class TweenPosition : UITweener
{
    public Vector3 from, to;
    protected override void Sample(float factor) { transform.localPosition = Vector3.Lerp(from, to, factor); }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one, to = Vector3.one;
    protected override void Sample(float factor) { transform.localScale = Vector3.Lerp(from, to, factor); }
}

public class TweenAlpha : UITweener
{
    public float from = 1, to = 1, value = 1;
    protected override void Sample(float factor) { value = Mathf.Lerp(from, to, factor); }
}
