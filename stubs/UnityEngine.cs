// Stand-in for the Unity engine: only the members the scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine {
    public class Object {

        // Marks left by Destroy and DontDestroyOnLoad, so a run can see that they happened.
        public bool destroyed { get; private set; }
        public bool keptOnLoad { get; private set; }

        public static void Destroy(Object obj) {
            obj.destroyed = true;
        }

        public static void DontDestroyOnLoad(Object obj) {
            obj.keptOnLoad = true;
        }
    }

    public class GameObject : Object {

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value) {
            activeSelf = value;
        }
    }

    public class MonoBehaviour : Object {

        public GameObject gameObject { get; } = new GameObject();
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute {
    }

    /// <summary>
    /// Keeps ints in memory.
    /// </summary>
    public static class PlayerPrefs {

        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static bool HasKey(string key) {
            return ints.ContainsKey(key);
        }

        public static int GetInt(string key) {
            return ints.TryGetValue(key, out var value) ? value : 0;
        }

        public static void SetInt(string key, int value) {
            ints[key] = value;
        }

        public static void DeleteAll() {
            ints.Clear();
        }
    }
}
