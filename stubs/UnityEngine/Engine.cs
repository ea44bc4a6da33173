// Engine stand-in: the frame loop, messages, coroutines, scene loads and the registries that the host fills.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// What the engine does between the scripts: the host registers scenes and prefabs, loads a
    /// scene and runs frames; everything the engine prints goes to Output.
    /// </summary>
    public static class Engine
    {
        internal enum Building { None, Live, Prefab }
        internal static Building building;

        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static readonly Dictionary<string, Object> Prefabs = new Dictionary<string, Object>();
        public static Action<string> Output = Console.WriteLine;

        static readonly List<GameObject> live = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(MonoBehaviour owner, string method, double at)> invokes = new List<(MonoBehaviour, string, double)>();
        static readonly List<(Object target, double at)> destroys = new List<(Object, double)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static string pendingScene;
        internal static AsyncOperation pendingAsync;
        internal static double now;
        static int frame;

        public static IEnumerable<GameObject> Live => live.Where(g => !g.destroyed);

        /// <summary>Ends every object, kept ones too, and every timer: a clean start for the host's tests.</summary>
        public static void Reset()
        {
            foreach (GameObject g in live) Kill(g);
            live.Clear(); coroutines.Clear(); invokes.Clear(); destroys.Clear();
            pendingScene = null; pendingAsync = null;
            now = 0; Time.timeScale = 1; Time.deltaTime = 0;
            Input.keys.Clear(); Input.touches = new Touch[0];
        }

        /// <summary>
        /// Builds a prefab: objects made inside build are kept out of the scene. With register, it is
        /// what Resources.Load returns under its name.
        /// </summary>
        public static GameObject Prefab(bool register, Func<GameObject> build)
        {
            Building was = building;
            building = Building.Prefab;
            try { GameObject g = build(); if (register) Prefabs[g.name] = g; return g; }
            finally { building = was; }
        }

        /// <summary>A new object with a RectTransform, as a UI element has.</summary>
        public static GameObject NewUIObject(string name) => new GameObject(name, true);

        /// <summary>Destroys what DontDestroyOnLoad does not keep and builds the named scene.</summary>
        public static void LoadScene(string name)
        {
            foreach (GameObject g in Live.ToArray())
                if (!RootOf(g).keep) Kill(g);
            live.RemoveAll(g => g.destroyed);
            SceneManagement.SceneManager.active = name;
            Output("scene " + name);
            building = Building.Live;
            try { Scenes[name](); }
            finally { building = Building.None; }
            foreach (GameObject g in Live.Where(g => g.transform.parent == null).ToArray()) Wake(g);
        }

        /// <summary>One frame of dt unscaled seconds; input runs where the engine hands input to the scripts.</summary>
        public static void Frame(float dt, Action input = null)
        {
            frame++;
            Time.deltaTime = dt * Time.timeScale;
            now += Time.deltaTime;
            foreach (MonoBehaviour b in Behaviours().Where(b => b.enabled && !b.started))
            {
                b.started = true;
                Send(b, "Start");
            }
            // FixedUpdate runs exactly once per frame with that frame's deltaTime, whereas Unity
            // runs it on a fixed timestep, zero or more times a frame.
            Each("FixedUpdate");
            input?.Invoke();
            Each("Update");
            foreach (var inv in invokes.Where(i => i.at <= now + 1e-6).ToArray())
            {
                invokes.Remove(inv);
                if (inv.owner) Send(inv.owner, inv.method);
            }
            foreach (Coroutine c in coroutines.ToArray())
                if (!c.stopped && c.resumeFrame <= frame && c.resumeAt <= now + 1e-6) Step(c);
            Each("LateUpdate");
            EndOfFrame();
        }

        static IEnumerable<MonoBehaviour> Behaviours() =>
            Live.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => !b.destroyed).ToArray();

        static void Each(string message)
        {
            foreach (MonoBehaviour b in Behaviours())
                if (b.enabled && b.started && !b.destroyed && b.gameObject.activeInHierarchy) Send(b, message);
        }

        /// <summary>The end of the frame: due destroys, gizmos, then a scene load that was asked for.</summary>
        public static void EndOfFrame()
        {
            foreach (var d in destroys.Where(d => d.at <= now + 1e-6).ToArray())
            {
                destroys.Remove(d);
                if (!d.target) continue;
                if (d.target is GameObject g) Kill(g);
                else { d.target.destroyed = true; ((Component)d.target).gameObject.components.Remove((Component)d.target); }
            }
            live.RemoveAll(g => g.destroyed);
            coroutines.RemoveAll(c => c.stopped || !c.owner);
            Gizmos.Clear();
            // OnDrawGizmos goes to every active behaviour each frame, where Unity calls it only
            // for the editor's scene view.
            foreach (MonoBehaviour b in Behaviours()) Send(b, "OnDrawGizmos");
            string scene = pendingScene ?? (pendingAsync != null && pendingAsync.allowSceneActivation ? pendingAsync.scene : null);
            pendingScene = null;
            if (scene != null) { pendingAsync = null; LoadScene(scene); }
        }

        internal static void RequestScene(string name) => pendingScene = name;

        /// <summary>Calls a message by name, private or public; an exception is logged and the frame goes on.</summary>
        public static void Send(Component c, string message, params object[] args)
        {
            MethodInfo m = Method(c.GetType(), message);
            if (m == null) return;
            try { m.Invoke(c, m.GetParameters().Length == args.Length ? args : null); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        }

        internal static MethodInfo Method(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
            MethodInfo m = null;
            for (Type t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name);
            return methods[(type, name)] = m;
        }

        internal static void Register(GameObject g) => live.Add(g);

        internal static GameObject RootOf(Object o)
        {
            Transform t = o is GameObject g ? g.transform : ((Component)o).transform;
            while (t.parent != null) t = t.parent;
            return t.gameObject;
        }

        /// <summary>
        /// Destroyed objects and their components are only flagged; no OnDisable or OnDestroy
        /// message is sent, unlike Unity.
        /// </summary>
        static void Kill(GameObject g)
        {
            g.transform.parent = null;
            foreach (Transform t in g.transform.Walk().ToArray())
            {
                t.gameObject.destroyed = true;
                foreach (Component c in t.gameObject.components) c.destroyed = true;
            }
        }

        /// <summary>Awake, once, for every object below g that has become active.</summary>
        internal static void Wake(GameObject g)
        {
            foreach (Transform t in g.transform.Walk().ToArray())
            {
                GameObject o = t.gameObject;
                if (!o.live || o.awake || !o.activeInHierarchy) continue;
                o.awake = true;
                foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToArray()) Send(b, "Awake");
            }
        }

        internal static void Awaken(Component c) { if (c is MonoBehaviour) Send(c, "Awake"); }

        internal static void StopInactiveCoroutines()
        {
            foreach (Coroutine c in coroutines)
                if (!c.owner || !c.owner.gameObject.activeInHierarchy) c.stopped = true;
        }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string name)
        {
            var c = new Coroutine { owner = owner, routine = routine, methodName = name };
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogException(new Exception("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!"));
                return c;
            }
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            if (!c.owner || !c.owner.gameObject.activeInHierarchy) { c.stopped = true; return; }
            bool more;
            try { more = c.routine.MoveNext(); }
            catch (Exception e) { Debug.LogException(e); more = false; }
            if (!more || c.stopped) { c.stopped = true; return; }
            c.resumeFrame = frame + 1;
            // Only WaitForSeconds is read: any other yielded value, WaitForEndOfFrame or a nested
            // coroutine included, resumes on the next frame, where Unity waits for the end of the
            // frame or for that coroutine to finish.
            c.resumeAt = c.routine.Current is WaitForSeconds w ? now + w.seconds : 0;
        }

        internal static void StopCoroutine(MonoBehaviour owner, string name)
        {
            foreach (Coroutine c in coroutines)
                if (c.owner == owner && c.methodName == name) c.stopped = true;
        }

        internal static void Invoke(MonoBehaviour owner, string method, float time) => invokes.Add((owner, method, now + time));

        internal static void ScheduleDestroy(Object o, float t) => destroys.Add((o, now + t));

        /// <summary>
        /// Finds by name, or by a path "a/b/c" down the hierarchy; active objects only unless
        /// inactive is asked for. The first match in creation order.
        /// </summary>
        public static GameObject Find(string path, bool inactive)
        {
            string[] parts = path.Split('/');
            foreach (GameObject g in Live.Where(g => g.name == parts[0] && (inactive || g.activeInHierarchy)))
            {
                GameObject cur = g;
                for (int i = 1; i < parts.Length && cur != null; i++)
                    cur = cur.transform.children.Select(t => t.gameObject)
                        .FirstOrDefault(c => c.name == parts[i] && (inactive || c.activeInHierarchy));
                if (cur != null) return cur;
            }
            return null;
        }

        /// <summary>A clone with its children, components and field values; references inside point into the clone.</summary>
        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            GameObject src = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            Building was = building;
            building = Building.Live;
            GameObject copy;
            try { copy = CopyTree(src, map); }
            finally { building = was; }
            foreach (var pair in map.Where(p => p.Key is Component).ToArray())
                CopyFields(pair.Key, pair.Value, map);
            copy.name = src.name + "(Clone)";
            if (position.HasValue) { copy.transform.position = position.Value; copy.transform.rotation = rotation.Value; }
            Wake(copy);
            return map[original];
        }

        static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(src.name, src.transform is RectTransform) { tag = src.tag };
            copy.self = src.self;
            map[src] = copy;
            map[src.transform] = copy.transform;
            foreach (Component c in src.components.Skip(1))
                map[c] = copy.AddRaw((Component)Activator.CreateInstance(c.GetType()));
            foreach (Transform child in src.transform.children)
                CopyTree(child.gameObject, map).transform.parent = copy.transform;
            return copy;
        }

        static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(Object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Every instance field is copied, including private ones without
                    // SerializeField, except NonSerialized and readonly ones, where Unity's
                    // Instantiate copies only serialized fields.
                    if (f.IsNotSerialized || f.IsInitOnly) continue;
                    object v = f.GetValue(from);
                    // Objects are remapped into the clone and arrays are copied, but lists and
                    // other reference values stay shared with the original, where Unity gives the
                    // clone its own copies of serialized lists and classes.
                    if (v is Object o && map.TryGetValue(o, out Object mapped)) v = mapped;
                    else if (v is Array a)
                    {
                        var arr = (Array)a.Clone();
                        for (int i = 0; i < arr.Length; i++)
                            if (arr.GetValue(i) is Object e && map.TryGetValue(e, out Object m)) arr.SetValue(m, i);
                        v = arr;
                    }
                    f.SetValue(to, v);
                }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }

    public static class SceneManager
    {
        internal static string active;
        public static Scene GetActiveScene() => new Scene { name = active };
    }
}
