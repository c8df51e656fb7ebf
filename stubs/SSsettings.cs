// Stand-in for the camera's super-sampling renderer component: it holds the two switches the game sets; nothing is rendered.
using UnityEngine;

public class SSsettings : MonoBehaviour
{
    public bool m_UltraSampling;
    public bool m_SuperSampling;
}
