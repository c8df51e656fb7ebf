using UnityEngine;

/// <summary>
/// The player's start of round: back to its start position, and moves allowed again once the
/// initial tween has run for tweenDuration.
/// </summary>
public class Player : MonoBehaviour
{
    public static float tweenDuration = 0.108f;
    public static bool isPlayerTweenAvaialbe;
    Vector3 startPosition;

    void Awake()
    {
        startPosition = transform.localPosition;
    }

    public void PlayinitialTween()
    {
        transform.localPosition = startPosition;
        Invoke("AllowTween", tweenDuration);
    }

    void AllowTween()
    {
        isPlayerTweenAvaialbe = true;
    }
}
