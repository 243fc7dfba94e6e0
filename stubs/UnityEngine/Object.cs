// A plain stand-in for the Unity engine, not the engine: the base of every engine object.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        string objectName = "";
        internal bool destroyed;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        /// <summary>
        /// False for null and for destroyed objects, as an engine object tests in an if.
        /// </summary>
        public static implicit operator bool(Object target)
        {
            return target != null && !target.destroyed;
        }

        /// <summary>
        /// Destroys the object at the end of the frame; null or an object already gone is ignored.
        /// </summary>
        public static void Destroy(Object target)
        {
            if (target)
            {
                PlayerLoop.pendingDestroy.Add(target);
            }
        }

        public static void DestroyImmediate(Object target)
        {
            if (!target)
            {
                return;
            }

            GameObject gameObject = target as GameObject;
            Component component = target as Component;

            if (gameObject != null)
            {
                for (int i = gameObject.transform.childCount - 1; i >= 0; i--)
                {
                    DestroyImmediate(gameObject.transform.GetChild(i).gameObject);
                }

                foreach (Component c in new List<Component>(gameObject.components))
                {
                    if (c is MonoBehaviour)
                    {
                        PlayerLoop.Send((MonoBehaviour)c, "OnDestroy");
                    }
                    c.destroyed = true;
                }

                gameObject.transform.parent = null;
                PlayerLoop.objects.Remove(gameObject);
            }
            else if (component != null)
            {
                if (component is MonoBehaviour)
                {
                    PlayerLoop.Send((MonoBehaviour)component, "OnDestroy");
                }
                component.gameObject.components.Remove(component);
            }

            target.destroyed = true;
        }

        /// <summary>
        /// The object, or a component's object, is kept when Application.LoadLevel clears the scene.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject gameObject = target is Component ? ((Component)target).gameObject : target as GameObject;

            if (gameObject != null)
            {
                gameObject.keptOnLoad = true;
            }
        }

        /// <summary>
        /// The components of type T on active objects, in the order their objects were made.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Component
        {
            List<T> found = new List<T>();

            foreach (GameObject gameObject in PlayerLoop.objects)
            {
                if (gameObject.activeInHierarchy)
                {
                    foreach (Component c in gameObject.components)
                    {
                        if (c is T)
                        {
                            found.Add((T)c);
                        }
                    }
                }
            }

            return found.ToArray();
        }
    }
}
