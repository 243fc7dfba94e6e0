// A plain stand-in for the Unity engine, not the engine: circle colliders and their overlap messages.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider2D : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        public Vector2 center;
    }

    public class Collision2D
    {
        /// <summary>
        /// The other collider of the collision.
        /// </summary>
        public Collider2D collider;
    }

    public static class Physics2D
    {
        static HashSet<(CircleCollider2D, CircleCollider2D)> touching = new HashSet<(CircleCollider2D, CircleCollider2D)>();

        internal static void Reset()
        {
            touching.Clear();
        }

        /// <summary>
        /// Runs after each fixed step: every pair of enabled circles on active objects is tested. A pair
        /// with a trigger gets OnTriggerEnter2D, OnTriggerStay2D and OnTriggerExit2D; any other pair
        /// OnCollisionEnter2D as it starts to overlap. Both sides hear of the other collider.
        /// </summary>
        internal static void Simulate()
        {
            List<CircleCollider2D> colliders = new List<CircleCollider2D>(Object.FindObjectsOfType<CircleCollider2D>());
            colliders.RemoveAll(c => !c.enabled);
            Vector2[] centres = colliders.ConvertAll(c => (Vector2)c.transform.position + c.center).ToArray();

            HashSet<(CircleCollider2D, CircleCollider2D)> now = new HashSet<(CircleCollider2D, CircleCollider2D)>();

            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    CircleCollider2D a = colliders[i];
                    CircleCollider2D b = colliders[j];
                    Vector2 between = centres[i] - centres[j];

                    if (between.magnitude < a.radius + b.radius)
                    {
                        now.Add((a, b));
                        bool entering = !touching.Contains((a, b));

                        if (a.isTrigger || b.isTrigger)
                        {
                            Tell(a, b, entering ? "OnTriggerEnter2D" : "OnTriggerStay2D");
                        }
                        else if (entering)
                        {
                            PlayerLoop.SendToObject(a.gameObject, "OnCollisionEnter2D", new Collision2D { collider = b });
                            PlayerLoop.SendToObject(b.gameObject, "OnCollisionEnter2D", new Collision2D { collider = a });
                        }
                    }
                }
            }

            foreach ((CircleCollider2D a, CircleCollider2D b) in touching)
            {
                if (!now.Contains((a, b)) && (a.isTrigger || b.isTrigger))
                {
                    Tell(a, b, "OnTriggerExit2D");
                }
            }

            touching = now;
        }

        static void Tell(CircleCollider2D a, CircleCollider2D b, string message)
        {
            PlayerLoop.SendToObject(a.gameObject, message, b);
            PlayerLoop.SendToObject(b.gameObject, message, a);
        }
    }
}
