using UnityEngine;

public class BehaviorTree : MonoBehaviour
{
    // The quality setting turns this off at the lowest level.
    public static bool _allow;
}
