// Stand-in for the Unity engine: only what the menu scripts and the example call.
using System.Reflection;
namespace UnityEngine.UI { }
namespace UnityEngine.SceneManagement { }
namespace UnityEngine
{
    public class MonoBehaviour
    {
        public void SendMessage(string methodName)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) Console.WriteLine(methodName + " has no receiver");
            else method.Invoke(this, null);
        }
    }
    public class GameObject(string name)
    {
        public string name = name;
        public bool activeSelf = true;
        public void SetActive(bool value)
        {
            // Unity's SetActive prints nothing; this stub logs each change of state to the
            // console.
            if (value != activeSelf) Console.WriteLine(name + (value ? " shown" : " hidden"));
            activeSelf = value;
        }
    }
    public enum KeyCode { Escape }
    public static class Input
    {
        public static KeyCode? keyDown;
        public static bool GetKeyDown(KeyCode key) => keyDown == key;
    }
    public static class Time { public static float timeScale = 1; }
    public static class Application
    {
        public static bool quitting;
        public static string identifier = "com.example.menu";
        public static void Quit() => quitting = true;
        public static void OpenURL(string url) => Console.WriteLine(url);
    }
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        static Dictionary<string, int> values = File.Exists(file)
            ? File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
            : [];
        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var value) ? value : defaultValue;
        public static void SetInt(string key, int value)
        {
            values[key] = value;
            // Writes the file on every SetInt, whereas Unity's PlayerPrefs writes to disk on
            // PlayerPrefs.Save or at application quit.
            Save();
        }
        public static void DeleteAll()
        {
            values.Clear();
            Save();
        }
        static void Save() => File.WriteAllLines(file, values.Select(pair => pair.Key + "=" + pair.Value));
    }
}
