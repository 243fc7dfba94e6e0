// A plain stand-in for the Unity engine, not the engine: scene objects and their components.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool keptOnLoad;
        bool active = true;
        Transform ownTransform;

        public GameObject(string name)
        {
            this.name = name;
            ownTransform = AddComponent<Transform>();
            PlayerLoop.objects.Add(this);
        }

        public Transform transform
        {
            get { return ownTransform; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        /// <summary>
        /// Active itself and under active parents only.
        /// </summary>
        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public AudioSource audio
        {
            get { return GetComponent<AudioSource>(); }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components)
            {
                if (c is T)
                {
                    return (T)c;
                }
            }

            return null;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.owner = this;
            components.Add(component);

            return component;
        }

        /// <summary>
        /// The first active object with this name, or null.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject gameObject in PlayerLoop.objects)
            {
                if (gameObject.name == name && gameObject.activeInHierarchy)
                {
                    return gameObject;
                }
            }

            return null;
        }
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject
        {
            get { return owner; }
        }

        public Transform transform
        {
            get { return owner.transform; }
        }

        /// <summary>
        /// A component goes by its object's name.
        /// </summary>
        public override string name
        {
            get { return owner.name; }
            set { owner.name = value; }
        }

        public AudioSource audio
        {
            get { return owner.audio; }
        }

        public T GetComponent<T>() where T : Component
        {
            return owner.GetComponent<T>();
        }
    }

    /// <summary>
    /// Position only: rotation and scale are not kept. A child's world position follows its parent.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 localPosition;

        Transform parentTransform;
        List<Transform> children = new List<Transform>();

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        /// <summary>
        /// Setting the parent keeps the world position.
        /// </summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;

                if (parentTransform != null)
                {
                    parentTransform.children.Remove(this);
                }

                parentTransform = value;

                if (value != null)
                {
                    value.children.Add(this);
                }

                position = world;
            }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>
        /// A direct child by name, active or not; null when there is none.
        /// </summary>
        public Transform FindChild(string name)
        {
            foreach (Transform child in children)
            {
                if (child.name == name)
                {
                    return child;
                }
            }

            return null;
        }

        public Vector3 TransformPoint(Vector3 point)
        {
            return position + point;
        }

        public void Translate(float x, float y, float z)
        {
            position = position + new Vector3(x, y, z);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>
        /// Calls the named method of this behaviour once the given seconds of scaled time have passed.
        /// </summary>
        public void Invoke(string methodName, float time)
        {
            PlayerLoop.invokes.Add(new PlayerLoop.PendingInvoke(this, methodName, Time.time + time));
        }
    }
}
