using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

/// <summary>
/// Keeps ints in PlayerPrefs beside a checksum made from the value, the key and keys. A value that
/// is missing, or whose checksum no longer matches, reads as the default.
/// </summary>
public class EncryptedPlayerPrefs
{
    public static string[] keys;

    static string Checksum(string key, int value)
    {
        byte[] data = Encoding.UTF8.GetBytes(value + "|" + key + "|" + string.Join("|", keys));
        return Convert.ToHexString(SHA256.HashData(data));
    }

    public static void SetInt(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
        PlayerPrefs.SetString(key + "_checksum", Checksum(key, value));
    }

    public static int GetInt(string key, int defaultValue)
    {
        int value = PlayerPrefs.GetInt(key, defaultValue);
        if (PlayerPrefs.GetString(key + "_checksum", "") != Checksum(key, value))
        {
            return defaultValue;
        }
        return value;
    }
}
