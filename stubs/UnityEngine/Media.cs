// Plain stand-in for the game engine's animation and audio: states that play for their length,
// and sources that print what they play instead of sounding it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AnimationClip : Object
    {
        public float length;
    }

    public class AnimationState
    {
        public int layer;
        public float speed = 1;
        public float length;
        internal double? start;

        internal bool running { get { return start != null && Time.now < start + length / speed; } }
    }

    public class Animation : Behaviour
    {
        private Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public AnimationState this[string name] { get { AnimationState s; states.TryGetValue(name, out s); return s; } }

        public bool isPlaying
        {
            get
            {
                foreach (AnimationState s in states.Values)
                    if (s.running)
                        return true;
                return false;
            }
        }

        public void AddClip(AnimationClip clip, string newName) { states[newName] = new AnimationState { length = clip.length }; }

        // Stops the others of its layer; one already running goes on from where it is.
        public bool Play(string animation)
        {
            AnimationState s = this[animation];
            if (s == null)
            {
                Console.WriteLine("The animation state " + animation + " could not be played because it couldn't be found!");
                return false;
            }
            foreach (AnimationState other in states.Values)
                if (other != s && other.layer == s.layer)
                    other.start = null;
            if (!s.running)
                s.start = Time.now;
            return true;
        }

        public void Stop(string name)
        {
            if (this[name] != null)
                this[name].start = null;
        }

        internal override Component Copy()
        {
            Animation copy = (Animation)base.Copy();
            copy.states = new Dictionary<string, AnimationState>();
            foreach (KeyValuePair<string, AnimationState> s in states)
                copy.states[s.Key] = new AnimationState { layer = s.Value.layer, speed = s.Value.speed, length = s.Value.length };
            return copy;
        }
    }

    public class AudioClip : Object
    {
        public float length;

        public AudioClip(string name, float length)
        {
            this.name = name;
            this.length = length;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public float minDistance = 1;

        public void Play() { Sound(clip); }

        /// <summary>
        /// volumeScale is ignored in this stub; Unity scales the clip's volume by it.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale) { Sound(clip); }

        /// <summary>
        /// Only prints; Unity creates a temporary object that plays the clip and is destroyed
        /// afterwards.
        /// </summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Console.WriteLine("play " + clip.name + " at " + position); }

        private void Sound(AudioClip played) { Console.WriteLine(enabled && gameObject.activeInHierarchy ? "play " + played.name : "Can not play a disabled audio source"); }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }
}
