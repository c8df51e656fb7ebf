using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One character per preview character. The first is unlocked from the start; the others are
/// unlocked at random for price coins and kept in PlayerPrefs.
/// </summary>
public class Characters_cls : MonoBehaviour
{
    static Characters_cls m_instance;
    public static Characters_cls instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new GameObject("Characters_cls").AddComponent<Characters_cls>();
            }
            return m_instance;
        }
    }

    public int price = 100;
    bool isUnlock;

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

    List<int> LockedCharacters()
    {
        List<int> locked = new List<int>();
        for (int i = 1; i < NGUI_Manager._instance.previewCharacters.characters.Length; i++)
        {
            if (PlayerPrefs.GetInt("Character" + i, 0) == 0)
            {
                locked.Add(i);
            }
        }
        return locked;
    }

    public void CheckForUnlock()
    {
        isUnlock = GameData.coinCount >= price && LockedCharacters().Count > 0;
    }

    public bool isUnlockAvailable()
    {
        return isUnlock;
    }

    /// <summary>
    /// Unlocks a random locked character for price coins and returns its index. With none locked,
    /// nothing is paid and the first character is returned.
    /// </summary>
    public int FindRandomCharacter()
    {
        List<int> locked = LockedCharacters();
        if (locked.Count == 0)
        {
            return 0;
        }
        int index = locked[Random.Range(0, locked.Count)];
        PlayerPrefs.SetInt("Character" + index, 1);
        GameData.coinCount = GameData.coinCount - price;
        GameData.WriteFastData();
        NGUI_Manager._instance.gameplay.coin.text = GameData.coinCount.ToString();
        CheckForUnlock();
        return index;
    }

    public void ForceExit()
    {
        NGUI_Manager._instance.previewCharacters.window.SetActive(false);
        GameData.currentScreen = GameData.CurrentScreen.MainMenu;
    }
}
