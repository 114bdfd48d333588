// Stand-in for the Unity player's loop, which example/ drives: the build's scene list, fixed frames
// of 0.02 s, the scripts' messages, coroutines, plain physics with triggers, and scene loading.
// Not a Unity API; Reset gives a fresh engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Player
    {
        public const float step = 0.02f;

        // The build list: a name and the builder that makes what the saved scene holds.
        public static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();

        // The active scene's objects, in scene order.
        public static List<GameObject> objects = new List<GameObject>();

        internal static int scene = -1;
        internal static int? pending;
        static double now;
        static readonly List<(IEnumerator routine, double at)> routines = new List<(IEnumerator, double)>();

        public static void Reset()
        {
            objects.Clear();
            routines.Clear();
            scene = -1;
            pending = null;
            now = 0;
            Time.timeScale = 1;
            Input.touches = new Touch[0];
            Input.keysDown.Clear();
            PlayerPrefs.DeleteAll();
            Social.Active = null;
            GooglePlayGames.PlayGamesPlatform.Instance = null;
            GoogleMobileAds.Api.MobileAds.initialized = false;
            ChartboostSDK.Chartboost.ready.Clear();
        }

        // One frame; answers whether it ended by loading a scene.
        public static bool Frame()
        {
            now += Time.deltaTime;
            List<MonoBehaviour> all = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour b in all.Where(b => !b.awoken && b.gameObject.activeInHierarchy))
            {
                b.awoken = true;
                Send(b, "Awake");
            }
            foreach (MonoBehaviour b in all.Where(b => !b.started && b.enabled && b.gameObject.activeInHierarchy))
            {
                b.started = true;
                Send(b, "Start");
            }
            foreach (MonoBehaviour b in all.Where(Live)) Send(b, "Update");
            foreach (MonoBehaviour b in all.Where(Live)) Send(b, "LateUpdate");
            foreach (var r in routines.ToList())
                if (r.at <= now + 1e-6 && routines.Remove(r)) Resume(r.routine);
            Physics();
            Input.touches = new Touch[0];
            Input.keysDown.Clear();
            if (pending == null) return false;
            objects = new List<GameObject>();
            routines.Clear();
            scene = pending.Value;
            pending = null;
            scenes[scene].build();
            return true;
        }

        static bool Live(MonoBehaviour b) => b.started && b.enabled && b.gameObject.activeInHierarchy;

        // Runs a coroutine up to its next yield and schedules the rest.
        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext()) routines.Add((routine, now + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        static void Send(MonoBehaviour b, string message, params object[] args)
        {
            MethodInfo method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                args.Select(a => a.GetType()).ToArray());
            method?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        // A body that is not kinematic moves, loses speed to its drag and rolls on its collider's radius;
        // a trigger it comes inside calls OnTriggerEnter on its object's behaviours.
        static void Physics()
        {
            float dt = Time.deltaTime;
            List<GameObject> live = objects.Where(o => o.activeInHierarchy).ToList();
            foreach (Rigidbody body in live.SelectMany(o => o.components.OfType<Rigidbody>()))
            {
                if (body.isKinematic)
                {
                    body.velocity = body.angularVelocity = Vector3.zero;
                    continue;
                }
                Vector3 from = body.transform.position;
                body.transform.position += body.velocity * dt;
                body.velocity *= MathF.Max(0, 1 - body.drag * dt);
                Collider own = body.GetComponent<Collider>();
                body.angularVelocity = new Vector3(body.velocity.z, 0, -body.velocity.x) / own.radius;
                foreach (Collider trigger in live.SelectMany(o => o.components.OfType<Collider>()).Where(c => c.isTrigger))
                {
                    Vector3 at = trigger.transform.position;
                    if ((body.transform.position - at).magnitude <= trigger.radius && (from - at).magnitude > trigger.radius)
                        foreach (MonoBehaviour b in trigger.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(b, "OnTriggerEnter", own);
                }
            }
        }
    }
}
