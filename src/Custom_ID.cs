using UnityEngine;

/// <summary>
/// Where GameData.LoadSetting downloads the settings file from: the copy shipped in StreamingAssets
/// on this machine.
/// </summary>
public class Custom_ID
{
    public static string SettingPath_Android = "file://" + Application.streamingAssetsPath + "/Settings.txt";
}
