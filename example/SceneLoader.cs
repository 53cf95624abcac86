using System.Reflection;

using UnityEngine;

/// <summary>
/// The engine's part: serialized fields are set and messages called by reflection.
/// </summary>
static class SceneLoader {

    public static T Load<T>(params (string name, object value)[] fields) where T : MonoBehaviour, new() {
        var script = new T();
        foreach (var (name, value) in fields) {
            typeof(T).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(script, value);
        }
        return script;
    }

    public static void Call(MonoBehaviour script, string method) {
        script.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(script, null);
    }
}
