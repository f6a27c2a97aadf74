// Stand-in for the Unity engine: the members that the scripts call; each change seen prints a line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
  public class Object {
    public string name;

    /// <summary>
    /// The parent argument is ignored in this stub, unlike Unity, which places the copy under that
    /// parent.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Transform parent) {
      var copy = new GameObject(original.name + "(Clone)");
      foreach (var c in original.components) {
        var clone = (Component)c.MemberwiseClone();
        clone.gameObject = copy;
        copy.components.Add(clone);
      }
      return copy;
    }
  }

  public class GameObject : Object {
    internal readonly List<Component> components = new();
    public bool activeSelf { get; private set; } = true;

    public GameObject(string name) {
      this.name = name;
      Engine.objects.Add(this);
    }

    public T AddComponent<T>() where T : Component, new() {
      var c = new T { gameObject = this };
      components.Add(c);
      return c;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SetActive(bool value) {
      if (value != activeSelf) Console.WriteLine(name + (value ? " shown" : " hidden"));
      activeSelf = value;
    }
  }

  public class Component : Object {
    public GameObject gameObject;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
  }

  public class Transform : Component {
    Vector3 place;
    public Vector3 position {
      get => place;
      set {
        if (!value.Equals(place)) Console.WriteLine($"{gameObject.name} moved to ({value.x}, {value.y})");
        place = value;
      }
    }
  }

  public class RectTransform : Transform { }

  public class AudioSource : Component {
    public void Play() => Console.WriteLine(gameObject.name + " plays a sound");
  }

  public class MonoBehaviour : Component {
    public void StartCoroutine(IEnumerator routine) => Engine.Resume(routine);
  }

  public class WaitForSeconds {
    internal readonly float seconds;
    public WaitForSeconds(float seconds) => this.seconds = seconds;
  }

  public class SerializeField : Attribute { }

  public struct Vector3 {
    public float x, y, z;
  }

  public struct Vector2 {
    public float x, y;
    public Vector2(float x, float y) { this.x = x; this.y = y; }
    public static implicit operator Vector3(Vector2 v) => new Vector3 { x = v.x, y = v.y };
  }

  public enum KeyCode { UpArrow, DownArrow, X }

  /// <summary>
  /// GetMouseButton always gives false in this stub, unlike Unity, which reports whether that mouse
  /// button is held; mousePosition is a settable field here but read-only in Unity.
  /// </summary>
  public static class Input {
    public static Vector3 mousePosition;
    public static readonly List<KeyCode> keysDown = new();
    public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
    // Unity calls a button's handler once the mouse button is released.
    public static bool GetMouseButton(int button) => false;
  }

  public static class Screen {
    public const int width = 800, height = 600;
  }

  public static class Debug {
    public static void Log(object message) => Console.WriteLine(message);
  }

  public static class Application {
    public static bool quitRequested;
    /// <summary>
    /// Only sets a flag in this stub; Unity's Quit closes the running player.
    /// </summary>
    public static void Quit() => quitRequested = true;
  }

  // The engine's loop: Start, Update, then the coroutines whose wait is over.
  public static class Engine {
    internal static readonly List<GameObject> objects = new();
    static readonly HashSet<MonoBehaviour> started = new();
    static readonly List<KeyValuePair<IEnumerator, float>> routines = new();
    static float time;

    internal static void Clear() {
      objects.Clear();
      routines.Clear();
    }

    internal static void Resume(IEnumerator routine) {
      if (routine.MoveNext()) routines.Add(new(routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
    }

    public static void Frame(float seconds) {
      time += seconds;
      Each(b => { if (started.Add(b)) Call(b, "Start"); });
      Each(b => Call(b, "Update"));
      foreach (var r in routines.ToArray())
        if (r.Value <= time && routines.Remove(r)) Resume(r.Key);
      Input.keysDown.Clear();
    }

    static void Each(Action<MonoBehaviour> act) {
      foreach (var o in objects.ToArray())
        foreach (var b in o.components.OfType<MonoBehaviour>().ToArray())
          if (o.activeSelf && objects.Contains(o)) act(b);
    }

    static void Call(MonoBehaviour b, string method) =>
      b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, null);
  }
}

namespace UnityEngine.UI {
  public class Text : Component {
    string shown;
    public string text {
      get => shown;
      set {
        if (value != shown) Console.WriteLine($"{gameObject.name}: {value}");
        shown = value;
      }
    }
  }
}

namespace UnityEngine.SceneManagement {
  public struct Scene {
    public string name;
    public int buildIndex;
  }

  public static class SceneManager {
    // Build order: each scene's name and what lays it out.
    public static List<(string name, Action build)> scenes = new();
    static Scene active;

    public static Scene GetActiveScene() => active;

    public static void LoadScene(string name) => LoadScene(scenes.FindIndex(s => s.name == name));

    /// <summary>
    /// The scene is laid out within this call in this stub, while Unity's LoadScene finishes in the
    /// next frame.
    /// </summary>
    public static void LoadScene(int buildIndex) {
      Engine.Clear();
      active = new Scene { name = scenes[buildIndex].name, buildIndex = buildIndex };
      Console.WriteLine("Scene: " + active.name);
      scenes[buildIndex].build();
    }
  }
}
