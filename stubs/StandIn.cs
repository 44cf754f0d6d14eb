// Stand-in for Unity 4: the host's hooks, not Unity's API. The start (play/) and the tests use
// them to play frames, hold keys, set axes, click buttons and read what the GUI drew and what
// happened (levels loaded, quit, objects destroyed, sounds played).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class StandIn
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> pendingAwake = new List<MonoBehaviour>();
        internal static bool inFrame;
        internal static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static readonly List<KeyValuePair<string, int>> clicks = new List<KeyValuePair<string, int>>();
        internal static readonly List<string> events = new List<string>();
        static readonly Dictionary<string, MethodInfo[]> methods = new Dictionary<string, MethodInfo[]>();

        // What the last GUI pass drew, a line each: "box: TEXT", "label: TEXT", "button: TEXT", "texture: NAME".
        public static List<string> drawn { get; } = new List<string>();

        // What happened since the last TakeEvents: "loaded level N", "quit", "destroyed NAME",
        // "sound CLIP at X,Y,Z volume V".
        public static List<string> TakeEvents()
        {
            List<string> taken = events.ToList();
            events.Clear();
            return taken;
        }

        // An empty scene at time 0, nothing held, a 1920 x 1080 screen.
        public static void Reset()
        {
            objects.Clear();
            pendingAwake.Clear();
            held.Clear();
            down.Clear();
            axes.Clear();
            clicks.Clear();
            events.Clear();
            drawn.Clear();
            Time.time = 0;
            Time.timeScale = 1;
            Screen.SetResolution(1920, 1080, true);
            Screen.lockCursor = false;
            Screen.showCursor = true;
            Application.loadedLevel = 0;
            GUI.matrix = Matrix4x4.identity;
            GUI.contentColor = new Color(1, 1, 1);
            GL.SetRevertBackfacing(false);
            Random.source = new System.Random(0);
        }

        public static void Hold(string key)
        {
            if (held.Add(key)) down.Add(key);
        }

        public static void Release(string key) => held.Remove(key);

        public static void SetAxis(string axis, float value) => axes[axis] = value;

        // The next GUI pass's Nth button with this text returns true.
        public static void Click(string text, int n = 1) => clicks.Add(new KeyValuePair<string, int>(text, n));

        public static void Frame()
        {
            inFrame = true;
            try
            {
                List<MonoBehaviour> awaking = pendingAwake.ToList();
                pendingAwake.Clear();
                foreach (MonoBehaviour m in awaking)
                    if (m) Call(m, "Awake", null);
                foreach (string phase in new[] { "FixedUpdate", "Update", "LateUpdate" })
                {
                    StartSweep();
                    foreach (MonoBehaviour m in Scripts())
                        if (m && m.enabled) Call(m, phase, null);
                }
                StartSweep();
                foreach (Camera cam in objects.SelectMany(g => g.components).OfType<Camera>().Where(c => c.enabled).OrderBy(c => c.depth).ToList())
                    foreach (string phase in new[] { "OnPreCull", "OnPreRender", "OnPostRender" })
                        foreach (MonoBehaviour m in cam.gameObject.components.OfType<MonoBehaviour>().ToList())
                            if (m && m.enabled) Call(m, phase, null);
                StartSweep();
                GUI.Begin();
                foreach (MonoBehaviour m in Scripts())
                    if (m && m.enabled) Call(m, "OnGUI", null);
                clicks.Clear();
            }
            finally
            {
                inFrame = false;
                down.Clear();
                Time.time += Time.deltaTime;
            }
        }

        static List<MonoBehaviour> Scripts() => objects.ToList().SelectMany(g => g.components.OfType<MonoBehaviour>().ToList()).ToList();

        static void StartSweep()
        {
            for (List<MonoBehaviour> todo; (todo = Scripts().Where(m => !m.started && m.enabled).ToList()).Count > 0;)
                foreach (MonoBehaviour m in todo)
                {
                    m.started = true;
                    if (m) Call(m, "Start", null);
                }
        }

        // Calls the script's method of that name, public or not, with arg when it takes one
        // parameter; false when it has none.
        internal static bool Call(MonoBehaviour m, string name, object arg)
        {
            string key = m.GetType().FullName + "." + name;
            if (!methods.TryGetValue(key, out MethodInfo[] found))
            {
                List<MethodInfo> list = new List<MethodInfo>();
                for (Type t = m.GetType(); t != null && list.Count == 0; t = t.BaseType)
                    list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(mi => mi.Name == name && mi.GetParameters().Length <= 1));
                methods[key] = found = list.ToArray();
            }
            MethodInfo method = found.FirstOrDefault(mi => mi.GetParameters().Length == 1 && arg != null && mi.GetParameters()[0].ParameterType.IsInstanceOfType(arg))
                ?? found.FirstOrDefault(mi => mi.GetParameters().Length == 0) ?? found.FirstOrDefault();
            if (method == null) return false;
            try { method.Invoke(m, method.GetParameters().Length == 1 ? new[] { arg } : null); }
            catch (TargetInvocationException e) { throw Unwrap(e); }
            return true;
        }

        internal static Exception Unwrap(TargetInvocationException e)
        {
            ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            return e;
        }

        // Unity's serialized defaults for a new object: a null public string becomes "", a null
        // array an empty one, a null List a new one, a null [Serializable] plain class a new instance.
        public static void SerializedDefaults(object o, int depth)
        {
            if (depth > 7) return;
            foreach (FieldInfo f in o.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (f.IsDefined(typeof(NonSerializedAttribute)) || f.IsInitOnly || f.GetValue(o) != null) continue;
                Type t = f.FieldType;
                if (t == typeof(string)) f.SetValue(o, "");
                else if (t.IsArray) f.SetValue(o, Array.CreateInstance(t.GetElementType(), 0));
                else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(o, Activator.CreateInstance(t));
                else if (t.IsClass && !t.IsAbstract && t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Object).IsAssignableFrom(t)
                    && !typeof(Delegate).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null)
                {
                    object value = Activator.CreateInstance(t);
                    SerializedDefaults(value, depth + 1);
                    f.SetValue(o, value);
                }
            }
        }

        // A value as the host prints it: a Unity object by its name, a vector as X,Y,Z.
        public static string Format(object v)
        {
            switch (v)
            {
                case null: return "null";
                case float f: return f.ToString("0.#####", CultureInfo.InvariantCulture);
                case double d: return d.ToString("0.#####", CultureInfo.InvariantCulture);
                case bool b: return b ? "true" : "false";
                case Object o: return o ? o.name : "null";
                case Vector2 a: return Format(a.x) + "," + Format(a.y);
                case Vector3 a: return Format(a.x) + "," + Format(a.y) + "," + Format(a.z);
                case Vector4 a: return Format(a.x) + "," + Format(a.y) + "," + Format(a.z) + "," + Format(a.w);
                case Quaternion a: return Format(a.x) + "," + Format(a.y) + "," + Format(a.z) + "," + Format(a.w);
                case Rect a: return Format(a.x) + "," + Format(a.y) + "," + Format(a.width) + "," + Format(a.height);
                case Color a: return Format(a.r) + "," + Format(a.g) + "," + Format(a.b) + "," + Format(a.a);
                case string s: return s;
                case IEnumerable e: return string.Join(" ", e.Cast<object>().Select(Format));
                default: return Convert.ToString(v, CultureInfo.InvariantCulture);
            }
        }
    }
}
