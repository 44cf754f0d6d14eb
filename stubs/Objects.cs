// Stand-in for Unity 4: objects, game objects, components and scripts. The scene is a plain list;
// StandIn.cs plays its frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName = "";
        internal bool destroyed;

        public virtual string name { get => objectName; set => objectName = value; }

        public static implicit operator bool(Object o) => o != null && !o.destroyed;

        public override string ToString() => name;

        public static void Destroy(Object obj)
        {
            if (!obj) return;
            // Destruction takes effect at once here, while Unity waits until after the current
            // Update loop. A Transform only gets marked destroyed, while its object stays in the
            // scene; Unity refuses to destroy a Transform and logs an error.
            if (obj is GameObject go) go.Remove(true);
            else if (obj is Component c && !(c is Transform))
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
            else obj.destroyed = true;
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            if (type == typeof(GameObject)) return StandIn.objects.ToArray();
            return StandIn.objects.SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray<Object>();
        }
    }

    public enum PrimitiveType { Sphere = 0, Cube = 3 }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            StandIn.objects.Add(this);
            AddComponent(typeof(Transform));
        }

        public GameObject() : this("New Game Object") { }

        public Transform transform => (Transform)components[0];

        /// <summary>
        /// Only whole names match, the first object in the list wins, and there is no active check;
        /// Unity also reads a name with slashes as a path through the hierarchy.
        /// </summary>
        public static GameObject Find(string name) => StandIn.objects.FirstOrDefault(g => g.name == name);

        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            GameObject g = new GameObject(type.ToString());
            Mesh mesh = new Mesh { name = type.ToString() };
            // The cube mesh holds only its 8 corners and the sphere mesh only 6 points, with no
            // triangles, unlike Unity's full primitive meshes.
            mesh.vertices = type == PrimitiveType.Cube
                ? (from x in new[] { -0.5f, 0.5f } from y in new[] { -0.5f, 0.5f } from z in new[] { -0.5f, 0.5f } select new Vector3(x, y, z)).ToArray()
                : new[] { Vector3.right, -Vector3.right, Vector3.up, -Vector3.up, Vector3.forward, -Vector3.forward }.Select(v => v * 0.5f).ToArray();
            ((MeshFilter)g.AddComponent(typeof(MeshFilter))).sharedMesh = mesh;
            g.AddComponent(typeof(MeshRenderer));
            g.AddComponent(type == PrimitiveType.Cube ? typeof(BoxCollider) : typeof(SphereCollider));
            return g;
        }

        public Component AddComponent(Type type)
        {
            Component c;
            try { c = (Component)Activator.CreateInstance(type, true); }
            catch (TargetInvocationException e) { throw StandIn.Unwrap(e); }
            c.owner = this;
            components.Add(c);
            StandIn.SerializedDefaults(c, 0);
            if (c is MonoBehaviour m)
            {
                // Outside a frame, Awake waits in pendingAwake, whereas Unity calls it before
                // AddComponent returns.
                if (StandIn.inFrame) StandIn.Call(m, "Awake", null);
                else StandIn.pendingAwake.Add(m);
            }
            return c;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        public Component[] GetComponentsInChildren(Type type)
        {
            List<Component> found = components.Where(type.IsInstanceOfType).ToList();
            foreach (Transform child in transform.children)
                found.AddRange(child.gameObject.GetComponentsInChildren(type));
            return found.ToArray();
        }

        public Component GetComponentInChildren(Type type) => GetComponentsInChildren(type).FirstOrDefault();

        // Calls the method of that name on every script of this object, with value when it takes one.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour m in components.OfType<MonoBehaviour>().ToList())
                StandIn.Call(m, methodName, value);
        }

        public Renderer renderer => GetComponent<Renderer>();
        public Collider collider => GetComponent<Collider>();
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public Camera camera => GetComponent<Camera>();
        public Animation animation => GetComponent<Animation>();
        public AudioSource audio => GetComponent<AudioSource>();

        internal void Remove(bool log)
        {
            foreach (Transform child in transform.children.ToList())
                child.gameObject.Remove(false);
            transform.parent?.children.Remove(transform);
            destroyed = true;
            foreach (Component c in components) c.destroyed = true;
            StandIn.objects.Remove(this);
            if (log) StandIn.events.Add("destroyed " + name);
        }
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject => owner;
        public Transform transform => owner.transform;
        public override string name { get => owner.name; set => owner.name = value; }
        public string tag { get => owner.tag; set => owner.tag = value; }

        public Component GetComponent(Type type) => owner.GetComponent(type);
        public Component GetComponent(string type) => owner.GetComponent(type);
        public T GetComponent<T>() where T : Component => owner.GetComponent<T>();
        public Component[] GetComponentsInChildren(Type type) => owner.GetComponentsInChildren(type);
        public Component GetComponentInChildren(Type type) => owner.GetComponentInChildren(type);
        public void SendMessage(string methodName, object value = null) => owner.SendMessage(methodName, value);

        public Renderer renderer => owner.renderer;
        public Collider collider => owner.collider;
        public Rigidbody rigidbody => owner.rigidbody;
        public Camera camera => owner.camera;
        public Animation animation => owner.animation;
        public AudioSource audio => owner.audio;
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        /// <summary>
        /// The type is dropped, so AddComponent adds no required component, unlike Unity.
        /// </summary>
        public RequireComponent(Type type) { }
    }
}
