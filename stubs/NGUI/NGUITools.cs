// Stand-in for the NGUI UI kit's NGUITools: only the member the game calls.
using UnityEngine;

public static class NGUITools
{
    public static void SetActiveSelf(GameObject go, bool state)
    {
        if (go.activeSelf != state) go.SetActive(state);
    }
}
