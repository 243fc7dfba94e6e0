// A plain stand-in for the Unity engine, not the engine: the frame loop, time, input and level loading.
// Only the example host drives it: it registers the levels, runs frames and passes on focus changes.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        internal class PendingInvoke
        {
            public MonoBehaviour target;
            public string methodName;
            public double time;

            public PendingInvoke(MonoBehaviour target, string methodName, double time)
            {
                this.target = target;
                this.methodName = methodName;
                this.time = time;
            }
        }

        /// <summary>
        /// What builds each level, by its index, for Application.LoadLevel.
        /// </summary>
        public static List<Action> levels = new List<Action>();

        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Object> pendingDestroy = new List<Object>();
        internal static List<PendingInvoke> invokes = new List<PendingInvoke>();
        internal static int levelToLoad = -1;

        static Dictionary<(Type, string), (MethodInfo, bool)> methods = new Dictionary<(Type, string), (MethodInfo, bool)>();
        static double fixedTimeAhead;

        /// <summary>
        /// Clears the scene and the time, as at a fresh start of the program.
        /// </summary>
        public static void Reset()
        {
            objects.Clear();
            pendingDestroy.Clear();
            invokes.Clear();
            levels.Clear();
            levelToLoad = -1;
            fixedTimeAhead = 0;
            Time.Reset();
            Input.EndFrame();
            Input.mousePosition = new Vector3(0, 0, 0);
            Physics2D.Reset();
        }

        /// <summary>
        /// One frame of the given real seconds: the fixed steps and physics that its scaled time holds,
        /// then Update, the due invokes, OnGUI, the destroys and the level load asked for.
        /// </summary>
        public static void RunFrame(float seconds)
        {
            double scaled = seconds * Time.timeScale;
            fixedTimeAhead += scaled;

            while (fixedTimeAhead >= Time.fixedDeltaTime - 1e-6)
            {
                fixedTimeAhead -= Time.fixedDeltaTime;
                StartPending();
                Time.deltaTime = Time.fixedDeltaTime;
                SendToAll("FixedUpdate");
                Physics2D.Simulate();
            }

            StartPending();
            Time.time += scaled;
            Time.deltaTime = (float)scaled;
            SendToAll("Update");

            foreach (PendingInvoke pending in new List<PendingInvoke>(invokes))
            {
                if (pending.time <= Time.time + 1e-6)
                {
                    invokes.Remove(pending);

                    if (pending.target)
                    {
                        Send(pending.target, pending.methodName);
                    }
                }
            }

            GUI.drawnBoxes.Clear();
            SendToAll("OnGUI");

            foreach (Object target in pendingDestroy)
            {
                Object.DestroyImmediate(target);
            }
            pendingDestroy.Clear();
            Input.EndFrame();

            if (levelToLoad >= 0)
            {
                LoadLevel(levelToLoad);
            }
        }

        /// <summary>
        /// The window gains or loses focus.
        /// </summary>
        public static void Focus(bool focused)
        {
            SendToAll("OnApplicationFocus", focused);
        }

        static void LoadLevel(int index)
        {
            levelToLoad = -1;

            foreach (GameObject gameObject in objects.ToArray())
            {
                if (gameObject.keptOnLoad)
                {
                    gameObject.transform.parent = null;
                }
            }

            foreach (GameObject gameObject in objects.ToArray())
            {
                if (!gameObject.keptOnLoad && gameObject.transform.parent == null)
                {
                    Object.DestroyImmediate(gameObject);
                }
            }

            invokes.RemoveAll(pending => !pending.target);
            levels[index]();
        }

        static void StartPending()
        {
            foreach (MonoBehaviour behaviour in ActiveBehaviours())
            {
                if (!behaviour.started && behaviour.gameObject.activeInHierarchy)
                {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
            }
        }

        static List<MonoBehaviour> ActiveBehaviours()
        {
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();

            foreach (GameObject gameObject in objects)
            {
                if (gameObject.activeInHierarchy)
                {
                    foreach (Component c in gameObject.components)
                    {
                        if (c is MonoBehaviour)
                        {
                            behaviours.Add((MonoBehaviour)c);
                        }
                    }
                }
            }

            return behaviours;
        }

        static void SendToAll(string message, params object[] arguments)
        {
            foreach (MonoBehaviour behaviour in ActiveBehaviours())
            {
                if (behaviour.gameObject.activeInHierarchy)
                {
                    Send(behaviour, message, arguments);
                }
            }
        }

        /// <summary>
        /// Sends a message to every behaviour on an active object.
        /// </summary>
        internal static void SendToObject(GameObject gameObject, string message, object argument)
        {
            if (!gameObject.activeInHierarchy)
            {
                return;
            }

            foreach (Component c in new List<Component>(gameObject.components))
            {
                if (c is MonoBehaviour && c)
                {
                    Send((MonoBehaviour)c, message, argument);
                }
            }
        }

        /// <summary>
        /// Calls the method of that name, public or private, when the behaviour has one. An exception
        /// is written to the error output and the frame goes on, as the engine logs it.
        /// </summary>
        internal static void Send(MonoBehaviour behaviour, string message, params object[] arguments)
        {
            Type type = behaviour.GetType();
            (MethodInfo method, bool takesArguments) found;

            if (!methods.TryGetValue((type, message), out found))
            {
                found.method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                found.takesArguments = found.method != null && found.method.GetParameters().Length > 0;
                methods[(type, message)] = found;
            }

            if (found.method == null)
            {
                return;
            }

            try
            {
                found.method.Invoke(behaviour, found.takesArguments ? arguments : null);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(type.Name + "." + message + ": " + e.InnerException);
            }
        }
    }

    public static class Time
    {
        public const float fixedDeltaTime = 0.02f;

        public static float deltaTime = fixedDeltaTime;
        public static float timeScale = 1;

        static double scaledTime;

        /// <summary>
        /// Seconds of scaled time since the start.
        /// </summary>
        public static double time
        {
            get { return scaledTime; }
            internal set { scaledTime = value; }
        }

        internal static void Reset()
        {
            deltaTime = fixedDeltaTime;
            timeScale = 1;
            scaledTime = 0;
        }
    }

    public static class Application
    {
        /// <summary>
        /// At the end of this frame, destroys every object not kept by DontDestroyOnLoad and builds
        /// the level again.
        /// </summary>
        public static void LoadLevel(int index)
        {
            PlayerLoop.levelToLoad = index;
        }
    }

    public enum KeyCode
    {
        Space,
        P,
        Escape,
        R
    }

    public static class Input
    {
        static List<KeyCode> keysDown = new List<KeyCode>();
        static bool mouseDown;

        public static Vector3 mousePosition;

        /// <summary>
        /// The host presses a key for the next frame.
        /// </summary>
        public static void PressKey(KeyCode key)
        {
            keysDown.Add(key);
        }

        /// <summary>
        /// The host presses the left mouse button for the next frame.
        /// </summary>
        public static void PressMouseButton()
        {
            mouseDown = true;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && mouseDown;
        }

        internal static void EndFrame()
        {
            keysDown.Clear();
            mouseDown = false;
        }
    }
}
