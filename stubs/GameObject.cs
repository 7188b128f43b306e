// A stand-in for the Unity engine, which can't run here: the scene's objects and their components,
// with only the members that the game's scripts call, plus what a host needs to build a scene.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public override string ToString() { return name; }

        public static Object Instantiate(Object original)
        {
            // Only a GameObject can be copied in this stub, and only with its own components, not
            // its children. Unity clones any Object, and a GameObject with its whole hierarchy.
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.tag = source.tag;
            copy.SetActive(source.activeSelf);
            copy.transform.position = source.transform.position;
            copy.transform.rotation = source.transform.rotation;
            foreach (Component component in source.components)
                if (!(component is Transform)) copy.components.Add(component.CopyTo(copy));
            return copy;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = (GameObject)Instantiate(original);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public static void Destroy(Object obj)
        {
            // The object leaves the scene at once and its children stay. Unity destroys a
            // GameObject together with its children, and only after the current Update loop.
            GameObject.scene.Remove((GameObject)obj);
        }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class GameObject : Object
    {
        /// <summary>The objects of the loaded scene; the host clears it when it loads another.</summary>
        public static readonly List<GameObject> scene = new List<GameObject>();

        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            tag = "Untagged";
            activeSelf = true;
            AddComponent<Transform>();
            scene.Add(this);
        }

        public string tag { get; set; }
        public bool activeSelf { get; private set; }
        public bool active { get { return activeSelf; } set { activeSelf = value; } }
        public Transform transform { get { return (Transform)components[0]; } }

        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            // No Awake is sent here. Unity calls Awake during AddComponent when the script is
            // added to an active object.
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)components.Find(c => c is T);
        }

        public Component GetComponent(string type)
        {
            return components.Find(c => c.GetType().Name == type);
        }

        /// <summary>Calls the method, public or not, on each component that has it.</summary>
        public void SendMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = component.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                if (method == null) continue;
                received = true;
                try { method.Invoke(component, null); }
                catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>Finds an active object by name, or by a "parent/child" path.</summary>
        public static GameObject Find(string name)
        {
            string[] path = name.Split('/');
            return scene.Find(g =>
            {
                if (!g.activeInHierarchy) return false;
                Transform t = g.transform;
                for (int i = path.Length - 1; i >= 0; i--, t = t.parent)
                    if (t == null || t.gameObject.name != path[i]) return false;
                return true;
            });
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // An undefined tag just gives an empty array in this stub, unlike Unity, which throws.
            return scene.FindAll(g => g.activeInHierarchy && g.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

        internal Component CopyTo(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) { Debug.Log(message); }
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Transform parent { get; set; }

        public void Rotate(Vector3 eulerAngles)
        {
            const float toRadians = (float)(System.Math.PI / 180);
            System.Numerics.Quaternion turn = System.Numerics.Quaternion.CreateFromYawPitchRoll(
                eulerAngles.y * toRadians, eulerAngles.x * toRadians, eulerAngles.z * toRadians);
            System.Numerics.Quaternion turned = new System.Numerics.Quaternion(rotation.x, rotation.y, rotation.z, rotation.w) * turn;
            rotation = new Quaternion(turned.X, turned.Y, turned.Z, turned.W);
        }
    }
}
