// Stand-in for the Unity engine (UnityEngine and its UI, SceneManagement, SocialPlatforms and
// Advertisements namespaces). Unity is not rebuilt: these are the members that src/ calls and the
// few that example/ needs, each doing the plain thing the scripts rely on. Player.cs runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Here only null is false. Unity also counts a destroyed object as false.
        /// </summary>
        public static implicit operator bool(Object o) => o != null;
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Player.objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// The object's Transform is not in components, so asking for a Transform gives null here,
        /// where Unity returns it.
        /// </summary>
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        // The components of this object and of its active children.
        public T[] GetComponentsInChildren<T>() =>
            Player.objects.Where(o => o.activeInHierarchy && o.transform.IsChildOf(transform)).SelectMany(o => o.GetComponents<T>()).ToArray();

        /// <summary>
        /// A tag that is not defined gives null here, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Player.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>
        /// Returns nothing here. Unity's returns a Coroutine handle that StopCoroutine can take.
        /// </summary>
        public void StartCoroutine(System.Collections.IEnumerator routine) => Player.Resume(routine);

        public static void print(object message) => Debug.Log(message);
    }

    // Rotations are kept as Euler angles in degrees; the scripts only turn about the vertical axis.
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;
        public Transform parent;

        public Quaternion rotation
        {
            get => new Quaternion { eulerAngles = eulerAngles };
            set => eulerAngles = value.eulerAngles;
        }

        public Vector3 forward
        {
            get
            {
                float pitch = eulerAngles.x * MathF.PI / 180, yaw = eulerAngles.y * MathF.PI / 180;
                return new Vector3(MathF.Sin(yaw) * MathF.Cos(pitch), -MathF.Sin(pitch), MathF.Cos(yaw) * MathF.Cos(pitch));
            }
        }

        public void Rotate(float x, float y, float z) => eulerAngles += new Vector3(x, y, z);

        public void LookAt(Vector3 target)
        {
            Vector3 d = target - position;
            eulerAngles = new Vector3(-MathF.Asin(d.y / d.magnitude) * 180 / MathF.PI, MathF.Atan2(d.x, d.z) * 180 / MathF.PI, 0);
        }

        public bool IsChildOf(Transform other) => this == other || parent != null && parent.IsChildOf(other);
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }

    public class Rigidbody : Component
    {
        public float mass = 1, drag, angularDrag = 0.05f;
        public bool isKinematic;
        public Vector3 velocity, angularVelocity;

        public void AddForce(Vector3 force)
        {
            if (!isKinematic) velocity += force / mass * Player.step;
        }
    }

    // A sphere of this radius around its object; a trigger reports the bodies that come inside it.
    public class Collider : Component
    {
        /// <summary>
        /// Unity's Collider has no radius; that belongs to SphereCollider.
        /// </summary>
        public float radius = 0.5f;
        public bool isTrigger;
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public bool mute;

        /// <summary>
        /// volumeScale and the source's volume are ignored here. A muted source stays silent, as in
        /// Unity.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale = 1)
        {
            if (!mute) Console.WriteLine("sound: " + clip.name);
        }
    }

    public class AudioClip : Object { }
    public class Camera : Behaviour { }
    public class PhysicMaterial : Object { }
    public class Texture : Object { }
    public class GUIStyle { }

    public struct Quaternion
    {
        public Vector3 eulerAngles;
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

        public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);

        public static float PingPong(float t, float length)
        {
            float m = t % (2 * length);
            return m <= length ? m : 2 * length - m;
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>
        /// Every frame lasts a fixed 0.02 s scaled by timeScale. In Unity, deltaTime is the real
        /// time of the last frame.
        /// </summary>
        public static float deltaTime => Player.step * timeScale;
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public enum TouchPhase { Began, Moved, Ended }
    public enum KeyCode { Escape, Space }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position, deltaPosition;
    }

    // The player sets the touches and key presses of one frame; Player.Frame clears them after it.
    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static readonly List<KeyCode> keysDown = new List<KeyCode>();

        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
    }

    // Kept in memory for the life of the process.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key) => prefs.TryGetValue(key, out object v) ? (int)v : 0;
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static float GetFloat(string key, float defaultValue) => prefs.TryGetValue(key, out object v) ? (float)v : defaultValue;
        public static void SetFloat(string key, float value) => prefs[key] = value;
        public static void DeleteAll() => prefs.Clear();
    }

    // The player's log is standard error.
    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public static class Application
    {
        public static int targetFrameRate;
        public static event Action quitting;

        /// <summary>
        /// Here Quit only raises quitting. Unity also shuts the player down, which Game does itself
        /// by stopping its command loop.
        /// </summary>
        public static void Quit() => quitting?.Invoke();
    }

    // Hands each call on to the active platform, which Play Games sets when it is activated.
    public static class Social
    {
        public static ISocialPlatform Active;

        public static ILocalUser localUser => Active.localUser;
        public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
        public static void ReportProgress(string achievement, double progress, Action<bool> callback) => Active.ReportProgress(achievement, progress, callback);
        public static void ShowLeaderboardUI() => Active.ShowLeaderboardUI();
        public static void ShowAchievementsUI() => Active.ShowAchievementsUI();
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        string userName { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportScore(long score, string board, Action<bool> callback);
        void ReportProgress(string achievement, double progress, Action<bool> callback);
        void ShowLeaderboardUI();
        void ShowAchievementsUI();
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Button : MonoBehaviour
    {
        public bool interactable = true;

        // True while the player's finger is on the button.
        public bool held;

        /// <summary>
        /// Unity works this out from pointer events. Here it is the held field, which Game's hold
        /// command sets.
        /// </summary>
        protected bool IsPressed() => held && interactable;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
        public string name;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { buildIndex = Player.scene, name = Player.scenes[Player.scene].name };
        public static void LoadScene(int sceneBuildIndex) => Player.pending = sceneBuildIndex;
        /// <summary>
        /// A name not in the list gives index -1 here, which throws when Player.Frame builds it.
        /// Unity logs an error and loads nothing.
        /// </summary>
        public static void LoadScene(string sceneName) => LoadScene(Player.scenes.FindIndex(s => s.name == sceneName));
    }
}

// Imported by the scripts, nothing in it is called.
namespace UnityEngine.Advertisements
{
    public static class Advertisement { }
}
