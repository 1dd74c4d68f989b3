// Stand-in for the Unity engine, not the engine: plain objects and components with the members that
// src/ and the example call. What a player would see or hear is printed through Host.Print.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        public readonly Transform transform;
        readonly List<Component> components = new List<Component>();

        /// <summary>Creates the object in the loaded scene, with a Transform and the given components.</summary>
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            foreach (var type in components)
                AddComponent(type);
            Host.Objects.Add(this);
        }

        internal IEnumerable<MonoBehaviour> Scripts => components.OfType<MonoBehaviour>();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => GetComponent(typeof(T)) as T;

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

        /// <summary>Calls the named method, private ones too, on every script of this object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (var script in Scripts.ToList())
                received |= Host.Call(script, methodName, value);
            if (!received)
                Host.Print(this, "SendMessage " + methodName + " has no receiver!");
        }

        public static GameObject Find(string name) => Host.Objects.Find(o => o.name == name);
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
    }

    /// <summary>A script: the host calls its Start, Update and the messages sent to its object.</summary>
    public class MonoBehaviour : Component { }

    public class Collider : Component { }

    public class Renderer : Component
    {
        bool shown = true;

        public bool enabled
        {
            get => shown;
            set { shown = value; Host.Print(gameObject, value ? "shown" : "hidden"); }
        }
    }

    public class AudioSource : Component
    {
        public void Play() => Host.Print(gameObject, "audio played");
        public void Stop() => Host.Print(gameObject, "audio stopped");
    }

    public class Animation : Component
    {
        public void Play(string animation) => Host.Print(gameObject, "animation " + animation + " played");
    }

    public class Camera : Component
    {
        public static Camera main => Host.Objects.Find(o => o.tag == "MainCamera")?.GetComponent<Camera>();
    }

    public class Material { }

    /// <summary>What is drawn: the ProBuilder replacement fills it.</summary>
    public class Mesh
    {
        public Vector3[] vertices;
        public int[] triangles;
        public Color[] colors;
    }

    /// <summary>Position and rotation; there is no parenting here, so local equals world.</summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 localPosition { get => position; set => position = value; }
        public Quaternion localRotation { get => rotation; set => rotation = value; }
        public Vector3 localEulerAngles => rotation.eulerAngles;

        /// <summary>Moves along the object's own axes.</summary>
        public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);

        public Vector3 InverseTransformPoint(Vector3 point) => rotation.Inverse() * (point - position);
    }
}
