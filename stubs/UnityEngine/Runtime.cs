// Stand-in for the Unity engine (UnityEngine): time, screen, device, application, quality, log, prefs and downloads, with only the members the game calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class Screen
    {
        public static int width { get; private set; }
        public static int height { get; private set; }
        /// <summary>
        /// Width and height change at once and fullscreen is ignored; Unity applies a resolution
        /// switch when the current frame ends.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
    }

    /// <summary>This machine's values; the host may set others, as another device would have.</summary>
    public static class SystemInfo
    {
        public static int processorCount { get; set; } = Environment.ProcessorCount;
        public static int systemMemorySize { get; set; } = (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024));
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static int targetFrameRate;

        /// <summary>A folder PersistentData in the working directory.</summary>
        public static string persistentDataPath
        {
            get { return Directory.CreateDirectory("PersistentData").FullName; }
        }

        /// <summary>StreamingAssets beside the built game.</summary>
        public static string streamingAssetsPath
        {
            get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); }
        }

        public static NetworkReachability internetReachability
        {
            get { return NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }
        }
    }

    public static class QualitySettings
    {
        public static string[] names = { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" };
        static int level;
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = Math.Clamp(index, 0, names.Length - 1); }
        public static int GetQualityLevel() { return level; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Resources
    {
        /// <summary>Nothing to free: no asset is loaded.</summary>
        public static void UnloadUnusedAssets() { }
    }

    /// <summary>Kept in a file in persistentDataPath, so the values last from one start to the next.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;

        static readonly string FilePath = Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                    values = File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)) : new Dictionary<string, string>();
                return values;
            }
        }

        public static string GetString(string key, string defaultValue)
        {
            return Values.TryGetValue(key, out string value) ? value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value;
            // Each set rewrites the whole file straight away; Unity keeps changes in memory until
            // PlayerPrefs.Save or quit.
            File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
        }

        public static int GetInt(string key, int defaultValue)
        {
            return int.TryParse(GetString(key, null), out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value) { SetString(key, value.ToString()); }

        public static void DeleteAll()
        {
            Values.Clear();
            File.Delete(FilePath);
        }
    }

    /// <summary>Downloads a file:// URL from disk at once and an http(s):// one in the background.</summary>
    public class WWW
    {
        static HttpClient client = new HttpClient();
        public byte[] bytes = new byte[0];
        public string error;
        Task download;

        public WWW(string url) { download = Load(url); }

        async Task Load(string url)
        {
            try { bytes = url.StartsWith("file://") ? File.ReadAllBytes(url.Substring("file://".Length)) : await client.GetByteArrayAsync(url); }
            catch (Exception e) { error = e.Message; }
        }

        internal bool isDone { get { return download.IsCompleted; } }
    }
}
