// Unity stand-in: only the members that src/ uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using StbImageWriteSharp;

namespace UnityEngine;

public class SerializeField : Attribute { }
public class Space : Attribute { }
public enum KeyCode { None, Space }
public class GameObject { public bool activeSelf = true; public void SetActive(bool value) => activeSelf = value; }
public class WWWForm : Dictionary<string, string> { public void AddField(string name, string value) => this[name] = value; }
public static class Application { public static string version = "1.0", dataPath = "Assets"; }
public static class SystemInfo { public static string deviceUniqueIdentifier = Environment.MachineName; }
public static class Screen { public static int width = 1280, height = 720; }

public class MonoBehaviour
{
    public GameObject gameObject = new();
    /// <summary>
    /// Runs the whole routine at once and ignores what it yields, whereas Unity resumes it across
    /// frames.
    /// </summary>
    public void StartCoroutine(IEnumerator routine) { while (routine.MoveNext()) ; }
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
    public static void LogError(object message) => Log(message);
}

public static class Input
{
    public static KeyCode keyDown;
    public static bool GetKeyDown(KeyCode key) => key == keyDown;
}

public static class JsonUtility
{
    public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { IncludeFields = true });
}

public static class PlayerPrefs
{
    static Dictionary<string, string> keys = File.Exists("PlayerPrefs.json") ? JsonUtility.FromJson<Dictionary<string, string>>(File.ReadAllText("PlayerPrefs.json")) : new();
    public static bool HasKey(string key) => keys.ContainsKey(key);
    /// <summary>
    /// A missing key throws here, while Unity returns a default.
    /// </summary>
    public static string GetString(string key) => keys[key];
    public static void SetString(string key, string value) => keys[key] = value;
    public static void DeleteKey(string key) => keys.Remove(key);
    public static void Save() => File.WriteAllText("PlayerPrefs.json", JsonSerializer.Serialize(keys));
}

public static class ScreenCapture
{
    // no renderer here: a blank picture
    public static void CaptureScreenshot(string path)
    {
        using var file = File.Create(path);
        new ImageWriter().WritePng(new byte[Screen.width * Screen.height], Screen.width, Screen.height, ColorComponents.Grey, file);
    }
}
