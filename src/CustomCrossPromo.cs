using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the cross-promotion banners that the settings file lists. LoadSetting fills the five
/// strings from one Banner block, then calls initCrossPromo.
/// </summary>
public class CustomCrossPromo : MonoBehaviour
{
    static CustomCrossPromo m_instance;
    public static CustomCrossPromo instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new GameObject("CustomCrossPromo").AddComponent<CustomCrossPromo>();
            }
            return m_instance;
        }
    }

    public static string imagelinkString;
    public static string reDirectString;
    public static string frequencyString;
    public static string BundleidString;
    public static string IndexString;

    /// <summary>Each banner holds its image link, redirect, frequency, bundle id and index.</summary>
    public List<string[]> banners = new List<string[]>();

    void Awake()
    {
        if (m_instance == null)
        {
            m_instance = this;
        }
        else if (m_instance != this)
        {
            Destroy(gameObject);
        }
        DontDestroyOnLoad(gameObject);
    }

    public void initCrossPromo()
    {
        banners.Add(new string[] { imagelinkString, reDirectString, frequencyString, BundleidString, IndexString });
    }
}
