/*
 * Stand-in for Unity's player loop (stand-in only; Unity itself has no such class). The host (the
 * example, the tests) builds objects, steps frames and drives the pointer and keys; Engine calls
 * the scripts' messages as Unity would and prints what a player would see or hear, one line each.
 * A frame is 1/60 s of game time, scaled by Time.timeScale.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Every frame advances exactly this much game time before Time.timeScale is applied,
        /// whereas Unity's frame time varies from frame to frame.
        /// </summary>
        public const float FrameTime = 1f / 60f;
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Component> scriptsAndColliders = new List<Component>();
        static List<(Object obj, float due)> pendingDestroys = new List<(Object, float)>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static GameObject pressedObject;
        static List<Action> nextFrame = new List<Action>();

        /// <summary>Every line printed since the last Reset.</summary>
        public static List<string> Lines = new List<string>();
        /// <summary>Exceptions thrown by script callbacks since the last Reset, as Unity would log them.</summary>
        public static List<Exception> Errors = new List<Exception>();
        public static bool Echo = true;

        public static void Print(string line)
        {
            Lines.Add(line);
            if (Echo) Console.WriteLine(line);
        }

        /// <summary>Empties the world: objects, scene, time, input, ads and PlayerPrefs (kept in prefsPath).</summary>
        public static void Reset(string prefsPath)
        {
            foreach (GameObject go in objects.ToList()) DestroyNow(go);
            objects = new List<GameObject>();
            scriptsAndColliders = new List<Component>();
            pendingDestroys.Clear();
            touching.Clear();
            pressedObject = null;
            nextFrame.Clear();
            Billing.answersPaid = false;
            Lines.Clear();
            Errors.Clear();
            Time.Reset();
            Input.Reset();
            // Random gets the same seed, 0, on each Reset, so runs repeat exactly; Unity's Random
            // starts from a different seed at each launch.
            Random.InitState(0);
            SceneManager.Reset();
            PlayerPrefs.Open(prefsPath);
            UnityEngine.Advertisements.Advertisement.Reset();
            Heyzap.HeyzapAds.Reset();
        }

        /// <summary>Runs one frame: Start, mouse messages, Update, Invoke and coroutines, 2D triggers, then end-of-frame work.</summary>
        public static void Step()
        {
            Time.Advance();
            foreach (MonoBehaviour mb in LiveBehaviours())
                if (!mb.started && mb.awoken)
                {
                    mb.started = true;
                    Send(mb, "Start");
                }
            SendMouse();
            foreach (MonoBehaviour mb in LiveBehaviours()) Send(mb, "Update");
            foreach (MonoBehaviour mb in LiveBehaviours(true)) RunInvokes(mb);
            foreach (MonoBehaviour mb in LiveBehaviours(true).ToList())
                foreach (Coroutine co in mb.coroutines.ToList())
                    if (!co.done && (co.waitUntil != null ? co.waitUntil() : Time.time >= co.resumeAt - 1e-5f)) Advance(co);
            foreach (Action answer in nextFrame.ToList())
            {
                nextFrame.Remove(answer);
                answer();
            }
            // Trigger messages come after Update, Invoke and coroutines here; Unity sends them
            // from its physics step, which runs before Update.
            Triggers();
            foreach (var d in pendingDestroys.Where(d => d.due <= Time.time + 1e-5f).ToList())
            {
                pendingDestroys.Remove(d);
                DestroyNow(d.obj);
            }
            SceneManager.EndOfFrame();
            Input.EndOfFrame();
        }

        internal static void NextFrame(Action action) { nextFrame.Add(action); }

        public static void Run(float seconds)
        {
            for (int i = 0, n = (int)Math.Round(seconds / FrameTime); i < n; i++) Step();
        }

        public static void Press(Vector2 at) { Input.Press(at); }
        public static void MovePointer(Vector2 to) { Input.mousePosition = to; }
        public static void Release() { Input.Release(); }
        public static void PressKey(KeyCode key) { Input.PressKey(key); }

        /// <summary>Scripts on active objects; disabled ones too where asked, as their coroutines and Invokes go on.</summary>
        static IEnumerable<MonoBehaviour> LiveBehaviours(bool disabledToo = false)
        {
            foreach (Component c in scriptsAndColliders.ToList())
                if (c is MonoBehaviour mb && (mb.enabled || disabledToo) && !mb.destroyed && mb.gameObject.activeInHierarchy) yield return mb;
        }

        internal static object Send(Component target, string message, params object[] args)
        {
            for (Type t = target.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
                    null, args.Select(a => a.GetType()).ToArray(), null);
                if (m == null && args.Length == 0)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == message && x.GetParameters().Length == 0);
                if (m == null) continue;
                try
                {
                    object result = m.Invoke(target, args);
                    if (result is IEnumerator routine) ((MonoBehaviour)target).StartCoroutine(routine);
                    return result;
                }
                catch (TargetInvocationException e)
                {
                    Log(e.InnerException);
                }
                return null;
            }
            return null;
        }

        static void Log(Exception e)
        {
            Errors.Add(e);
            Print(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }

        internal static void Advance(Coroutine co)
        {
            co.waitUntil = null;
            while (!co.done && co.stack.Count > 0)
            {
                IEnumerator top = co.stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { Log(e); co.done = true; break; }
                if (!moved) { co.stack.Pop(); continue; }
                object y = top.Current;
                if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
                if (y is WaitForSeconds w) co.resumeAt = Time.time + w.seconds;
                else if (y is Coroutine other) co.waitUntil = () => other.done;
                else if (y is AsyncOperation op) co.waitUntil = () => op.isDone;
                else co.resumeAt = Time.time;
                return;
            }
            co.done = true;
            co.owner.coroutines.Remove(co);
        }

        static void RunInvokes(MonoBehaviour mb)
        {
            foreach (var inv in mb.invokes.ToList())
            {
                if (inv.due > Time.time + 1e-5f || !mb.invokes.Contains(inv)) continue;
                mb.invokes.Remove(inv);
                if (inv.repeat >= 0) mb.invokes.Add((inv.method, inv.due + inv.repeat, inv.repeat));
                Send(mb, inv.method);
            }
        }

        internal static void Activate(Component c)
        {
            if (c is MonoBehaviour mb && !mb.awoken)
            {
                mb.awoken = true;
                Send(mb, "Awake");
                if (mb.destroyed || !mb.gameObject.activeInHierarchy) return;
            }
            if (c is Behaviour b && b.enabled)
            {
                if (b is MonoBehaviour m) Send(m, "OnEnable");
                b.OnEnabledChanged();
            }
        }

        static void Deactivate(Component c)
        {
            if (c is Behaviour b && b.enabled)
            {
                if (b is MonoBehaviour m && m.awoken) Send(m, "OnDisable");
                b.OnEnabledChanged();
            }
            if (c is MonoBehaviour mb) mb.StopAllCoroutines();
        }

        internal static void ActivationChanged(GameObject go, bool nowActive)
        {
            foreach (Component c in go.components.ToList())
            {
                if (nowActive) Activate(c); else Deactivate(c);
            }
            foreach (Transform child in go.transform.children.ToList())
                if (child.gameObject.activeSelf) ActivationChanged(child.gameObject, nowActive);
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (!b.gameObject.activeInHierarchy) return;
            if (b is MonoBehaviour mb)
            {
                if (!mb.awoken) { Activate(mb); return; }
                Send(mb, b.enabled ? "OnEnable" : "OnDisable");
            }
            b.OnEnabledChanged();
        }

        internal static void ScheduleDestroy(Object obj, float t) { pendingDestroys.Add((obj, Time.time + t)); }

        internal static void DestroyNow(Object obj)
        {
            if (!obj) return;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToList()) DestroyNow(child.gameObject);
                go.SetActive(false);
                foreach (Component c in go.components.ToList())
                {
                    if (c is MonoBehaviour mb && mb.awoken) Send(mb, "OnDestroy");
                    c.destroyed = true;
                    scriptsAndColliders.Remove(c);
                }
                go.destroyed = true;
                go.transform.SetParent(null);
                objects.Remove(go);
            }
            else if (obj is Component c)
            {
                if (c.gameObject.activeInHierarchy) Deactivate(c);
                if (c is MonoBehaviour mb && mb.awoken) Send(mb, "OnDestroy");
                c.destroyed = true;
                scriptsAndColliders.Remove(c);
                c.gameObject.components.Remove(c);
            }
            else obj.destroyed = true;
        }

        internal static void UnloadScene()
        {
            foreach (GameObject go in objects.ToList())
                if (go.transform.parent == null && !go.keptOnLoad) DestroyNow(go);
        }

        static List<Collider2D> LiveColliders()
        {
            return scriptsAndColliders.OfType<Collider2D>().Where(c => c.enabled && !c.destroyed && c.gameObject.activeInHierarchy).ToList();
        }

        static void Triggers()
        {
            List<Collider2D> live = LiveColliders();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < live.Count; i++)
                for (int j = i + 1; j < live.Count; j++)
                    if (live[i].gameObject != live[j].gameObject && live[i].Overlaps(live[j])) now.Add((live[i], live[j]));
            foreach (var pair in touching.Where(p => !now.Contains(p)).ToList())
            {
                touching.Remove(pair);
                SendBoth(pair, "OnTriggerExit2D");
            }
            foreach (var pair in now.Where(p => !touching.Contains(p)).ToList())
            {
                if (!pair.Item1 || !pair.Item2 || !pair.Item1.enabled || !pair.Item2.enabled) continue;
                touching.Add(pair);
                SendBoth(pair, "OnTriggerEnter2D");
            }
        }

        static void SendBoth((Collider2D a, Collider2D b) pair, string message)
        {
            SendAll(pair.a.gameObject, message, pair.b);
            SendAll(pair.b.gameObject, message, pair.a);
        }

        static void SendAll(GameObject go, string message, params object[] args)
        {
            if (!go || !go.activeInHierarchy) return;
            foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().Where(m => m.enabled).ToList())
                if (!mb.destroyed) Send(mb, message, args);
        }

        static void SendMouse()
        {
            if (Input.GetMouseButtonDown(0))
            {
                // The pointer position is compared directly with world positions; Unity's
                // Input.mousePosition is in screen pixels, and the target of OnMouseDown is found
                // by a ray from the camera.
                Vector2 at = Input.mousePosition;
                Collider2D hit = LiveColliders().Where(c => c.Contains(at))
                    .OrderBy(c => c.transform.position.z).ThenByDescending(c => scriptsAndColliders.IndexOf(c)).FirstOrDefault();
                pressedObject = hit ? hit.gameObject : null;
                if (pressedObject) SendAll(pressedObject, "OnMouseDown");
            }
            else if (Input.GetMouseButton(0) && pressedObject) SendAll(pressedObject, "OnMouseDrag");
            if (Input.GetMouseButtonUp(0) && pressedObject)
            {
                SendAll(pressedObject, "OnMouseUp");
                pressedObject = null;
            }
        }
    }
}
