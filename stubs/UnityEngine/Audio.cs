// A plain stand-in for the Unity engine, not the engine: audio and animator state, kept as plain values.
// No sound is made and no animation runs; the host reads what would play.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool loop;
        public float pitch = 1;

        bool playing;

        /// <summary>
        /// True from Play until Stop or Pause: a clip has no length here.
        /// </summary>
        public bool isPlaying
        {
            get { return playing; }
        }

        public void Play()
        {
            playing = true;
        }

        public void Stop()
        {
            playing = false;
        }

        public void Pause()
        {
            playing = false;
        }
    }

    /// <summary>
    /// Keeps the bools and triggers it is given; with no state machine, a trigger stays set.
    /// </summary>
    public class Animator : Component
    {
        Dictionary<string, bool> parameters = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            parameters[name] = value;
        }

        public void SetTrigger(string name)
        {
            parameters[name] = true;
        }

        public bool GetBool(string name)
        {
            bool value;
            parameters.TryGetValue(name, out value);

            return value;
        }

        /// <summary>
        /// The names of the bools and triggers that are on, for the host.
        /// </summary>
        public List<string> GetParametersOn()
        {
            List<string> on = new List<string>();

            foreach (KeyValuePair<string, bool> parameter in parameters)
            {
                if (parameter.Value)
                {
                    on.Add(parameter.Key);
                }
            }

            return on;
        }
    }
}
