// Stand-in for the Unity engine, not the engine itself: the objects and components that the
// scripts call, with only the members they use. Host runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Quaternion = System.Numerics.Quaternion;

namespace UnityEngine {
    public class Object {
        public virtual string name { get; set; }
        internal virtual bool Gone => false;

        /// <summary>Keeps the object, or a component's object, through level loads.</summary>
        public static void DontDestroyOnLoad (Object target) =>
            (target as GameObject ?? ((Component)target).gameObject).kept = true;

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator == (Object a, Object b) {
            bool aNull = a is null || a.Gone, bNull = b is null || b.Gone;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator != (Object a, Object b) => !(a == b);
        public override bool Equals (object other) => other is Object o && this == o;
        public override int GetHashCode () => base.GetHashCode();
    }

    public sealed class GameObject : Object {
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed, kept;
        public Transform transform { get; }
        internal override bool Gone => destroyed;

        public GameObject (string name) {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.objects.Add(this);
        }

        /// <summary>The object of exactly this name in the scene, or null.</summary>
        public static GameObject Find (string name) => Host.objects.FirstOrDefault(o => o.name == name);

        public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();
        public T AddComponent<T> () where T : Component => (T)AddComponent(typeof(T));

        /// <summary>Adds the component and sends it Awake.</summary>
        public Component AddComponent (Type type) {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            Host.Send(component, "Awake");
            return component;
        }
    }

    public class Component : Object {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        internal override bool Gone => gameObject.Gone;

        public T GetComponent<T> () => gameObject.GetComponent<T>();

        /// <summary>The object's components of this type, in the order they were added.</summary>
        public Component[] GetComponents (Type type) => gameObject.components.Where(type.IsInstanceOfType).ToArray();

        // The type's name, numbered from 1 where the object carries several of that type.
        protected string Label {
            get {
                List<Component> same = gameObject.components.Where(c => c.GetType() == GetType()).ToList();
                return same.Count > 1 ? $"{GetType().Name} {same.IndexOf(this) + 1}" : GetType().Name;
            }
        }

        /// <summary>Sets a state that a player could see or hear, logging it when it changes.</summary>
        protected void Switch<T> (ref T field, T value, string member) =>
            Host.Switch(ref field, value, $"{name}: {Label}.{member}");
    }

    public class Behaviour : Component {
        bool on = true;
        public bool enabled { get => on; set => Switch(ref on, value, "enabled"); }
    }

    public class MonoBehaviour : Behaviour {
        internal bool started;
        public void StartCoroutine (IEnumerator routine) => Host.StartCoroutine(this, routine);
    }

    public sealed class Transform : Component {
        Vector3 at;
        public Vector3 position { get => at; set => Switch(ref at, value, "position"); }
        public Quaternion rotation { get; private set; } = Quaternion.Identity;

        /// <summary>Turns by these degrees about the world's axes, z first, then x, then y.
        /// Rotation is not logged.</summary>
        public void Rotate (float x, float y, float z, Space relativeTo) {
            const float radians = MathF.PI / 180;
            rotation = Quaternion.CreateFromYawPitchRoll(y * radians, x * radians, z * radians) * rotation;
        }
    }
}
