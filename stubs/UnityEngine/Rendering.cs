// A plain stand-in for the Unity engine, not the engine: sprites, materials, the camera and loaded assets.
// Nothing is drawn; the host reads what would be.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// A blank picture of a size, centred on its object's position.
    /// </summary>
    public class Sprite : Object
    {
        public Rect rect;

        public Sprite(float width, float height)
        {
            rect = new Rect(0, 0, width, height);
        }
    }

    public class Shader : Object
    {
        static Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();

        /// <summary>
        /// The shader of that name, the same object each time it is asked for.
        /// </summary>
        public static Shader Find(string name)
        {
            Shader shader;

            if (!shaders.TryGetValue(name, out shader))
            {
                shader = new Shader();
                shader.name = name;
                shaders[name] = shader;
            }

            return shader;
        }
    }

    public class Material : Object
    {
        public Shader shader;

        public Material(Shader shader)
        {
            this.shader = shader;
        }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
        public string sortingLayerName = "Default";
        public int sortingOrder;
        public bool enabled = true;

        Material ownMaterial;

        /// <summary>
        /// This renderer's own material, made on first use with the default sprite shader.
        /// </summary>
        public Material material
        {
            get
            {
                if (ownMaterial == null)
                {
                    ownMaterial = new Material(Shader.Find("Sprites/Default"));
                }

                return ownMaterial;
            }
            set { ownMaterial = value; }
        }
    }

    public static class Screen
    {
        public static int width = 800;
        public static int height = 1000;
    }

    /// <summary>
    /// An orthographic camera: its position is the centre of the screen and orthographicSize half the
    /// height of the view in world units.
    /// </summary>
    public class Camera : Component
    {
        public float orthographicSize = 5;

        /// <summary>
        /// The first camera on an active object.
        /// </summary>
        public static Camera main
        {
            get
            {
                Camera[] cameras = FindObjectsOfType<Camera>();
                return cameras.Length > 0 ? cameras[0] : null;
            }
        }

        /// <summary>
        /// Screen pixels from the bottom left; z is the distance in front of the camera.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 point)
        {
            float pixelsPerUnit = Screen.height / (2 * orthographicSize);
            Vector3 fromCentre = point - transform.position;

            return new Vector3(Screen.width / 2f + fromCentre.x * pixelsPerUnit, Screen.height / 2f + fromCentre.y * pixelsPerUnit, fromCentre.z);
        }
    }

    public class Font : Object
    {
    }

    public static class Resources
    {
        static Dictionary<string, Object> assets = new Dictionary<string, Object>();

        /// <summary>
        /// The host places an asset where the game loads it from.
        /// </summary>
        public static void Add(string path, Object asset)
        {
            assets[path] = asset;
        }

        /// <summary>
        /// The asset at that path, or null when there is none.
        /// </summary>
        public static Object Load(string path)
        {
            Object asset;
            assets.TryGetValue(path, out asset);

            return asset;
        }
    }
}
