// Stand-in for the Unity engine's object model (UnityEngine): Object, GameObject, Component, Transform,
// MonoBehaviour and the built-in components that the game's scripts use. A plain stand-in: no renderer
// and no physics engine; EngineHost runs the scripts.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

        // A destroyed object compares equal to null and converts to false, as Unity's do.
        public static bool operator ==(Object a, Object b) => Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => Alive(o);
        public override bool Equals(object o) => o is Object other ? this == other : o == null && !Alive(this);
        public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);

        public static void Destroy(Object obj, float t = 0f) => EngineHost.Destroy(obj, t);
        public static void DestroyObject(Object obj, float t = 0f) => EngineHost.Destroy(obj, t);

        /// <summary>
        /// Only a GameObject can be copied here, and any other Object fails the cast. Unity's
        /// Instantiate also copies components and other objects.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
            EngineHost.Instantiate((GameObject)original, position, rotation);

        public static Object[] FindObjectsOfType(Type type) => EngineHost.FindObjectsOfType(type);

        public static Object FindObjectOfType(Type type)
        {
            Object[] all = FindObjectsOfType(type);
            return all.Length > 0 ? all[0] : null;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public int layer;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            EngineHost.objects.Add(this);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            active = value;
            if (!EngineHost.building && activeInHierarchy) EngineHost.Awaken(this);
        }

        /// <summary>
        /// Matches the whole name only, whereas Unity's Find also accepts a path with '/' through
        /// the hierarchy.
        /// </summary>
        public static GameObject Find(string name) =>
            EngineHost.objects.Find(o => o.name == name && o.activeInHierarchy);

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            // Unity's serializer gives a script's plain serializable fields (GUIStyle) an instance.
            foreach (var f in type.GetFields())
                if (f.FieldType == typeof(GUIStyle) && f.GetValue(c) == null) f.SetValue(c, new GUIStyle());
            components.Add(c);
            if (!EngineHost.building && activeInHierarchy) EngineHost.Awaken(this);
            return c;
        }

        public T GetComponent<T>() => (T)(object)components.Find(c => c is T);
        public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);

        public Animation animation => GetComponent<Animation>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Renderer renderer => GetComponent<Renderer>();
        public Collider collider => GetComponent<Collider>();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public Component GetComponent(string type) => gameObject.GetComponent(type);

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var found = new List<T>();
            void Walk(Transform t)
            {
                if (!includeInactive && !t.gameObject.activeInHierarchy) return;
                foreach (var c in t.gameObject.components) if (c is T match) found.Add(match);
                foreach (var child in t.children) Walk(child);
            }
            Walk(transform);
            return found.ToArray();
        }

        public Animation animation => gameObject.animation;
        public AudioSource audio => gameObject.audio;
        public Renderer renderer => gameObject.renderer;
        public Collider collider => gameObject.collider;
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field here, so changing it calls nothing, whereas Unity's enabled property calls
        /// OnEnable or OnDisable on a change.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void StartCoroutine(IEnumerator routine) => EngineHost.StartCoroutine(this, routine);

        public static void print(object message) => Debug.Log(message);
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal Quaternion localRotation = Quaternion.identity;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;

        // Setting the parent keeps the world position and rotation.
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 p = position;
                Quaternion r = rotation;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = p;
                rotation = r;
            }
        }

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
            set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
        }

        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
        }

        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 up => rotation * Vector3.up;

        public void Translate(Vector3 translation) => position += rotation * translation;
        public void Rotate(Vector3 eulers) => Rotate(eulers.x, eulers.y, eulers.z);
        public void Rotate(float x, float y, float z) => localRotation = localRotation * Quaternion.Euler(x, y, z);

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }

        public void LookAt(Vector3 worldPosition) => LookAt(worldPosition, Vector3.up);
        public void LookAt(Vector3 worldPosition, Vector3 worldUp) =>
            rotation = Quaternion.LookRotation(worldPosition - position, worldUp);

        public Transform FindChild(string name) => children.Find(c => c.name == name);
    }

    // A sphere of the radius that the host sets.
    public class Collider : Behaviour
    {
        public float radius = 0.5f;

        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) =>
            Physics.Hits(this, ray.origin, ray.direction.normalized, maxDistance, out hitInfo);
    }

    public class CharacterController : Collider
    {
        public bool isGrounded { get; internal set; }
    }

    // Flat ground at its object's height.
    public class Terrain : Collider { }

    // Falls under gravity until it rests on the terrain.
    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class Animation : Behaviour
    {
        public string playing { get; private set; }
        public void Play(string clip) => playing = clip;
        /// <summary>
        /// Switches at once and ignores fadeLength, where Unity blends into the clip over that
        /// time.
        /// </summary>
        public void CrossFade(string clip, float fadeLength) => playing = clip;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float pitch = 1f;
        public AudioClip playing { get; private set; }

        public void PlayOneShot(AudioClip oneShot) => playing = oneShot;
        public void Stop() => playing = null;
    }

    public class Material { public Color color = Color.white; }

    public class Renderer : Behaviour { public Material material = new Material(); }

    public class Light : Behaviour { public Color color = Color.white; }

    public class Camera : Behaviour
    {
        /// <summary>
        /// Finds the camera by the object name "Main Camera", where Unity takes the first enabled
        /// camera tagged MainCamera.
        /// </summary>
        public static Camera main => GameObject.Find("Main Camera")?.GetComponent<Camera>();
    }

    public class Texture : Object { }

    public class GUISkin : Object { }

    public class GUIStyle { public int fontSize; }

    public class Collision { public GameObject gameObject; }

    public class ControllerColliderHit { public GameObject gameObject; }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class UnityException : Exception { }

    public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }

    /// <summary>
    /// The argument is ignored, so adding a script here adds no required component, unlike Unity,
    /// which adds it.
    /// </summary>
    public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
}
