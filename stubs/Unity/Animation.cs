// Stand-in for Unity's legacy Animation (no engine here): states keep time in game time; nothing is sampled or blended.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode { Default = 0, Once = 1, Loop = 2, ClampForever = 8 }

    public class AnimationClip : Object
    {
        /// <summary>
        /// Settable here, with 1 as the default; in Unity, AnimationClip.length is read-only and
        /// comes from the clip's keys.
        /// </summary>
        public float length { get; set; } = 1;
        public WrapMode wrapMode { get; set; }
    }

    // A state plays from Play/CrossFade until Stop; Once stops and rewinds at the end of the clip;
    // Loop and ClampForever go on. A state faded out by CrossFade keeps playing for the fade length.
    public class AnimationState
    {
        float timeBase, since, fadeEnd = float.PositiveInfinity, speedValue = 1;
        bool playing;

        readonly AnimationClip clip;

        internal AnimationState(AnimationClip clip, string name) { this.clip = clip; this.name = name; }
        public string name { get; private set; }
        public WrapMode wrapMode { get; set; }
        public int layer { get; set; }
        public float length { get { return clip.length; } }
        public float speed { get { return speedValue; } set { Advance(); speedValue = value; } }
        public float time { get { Advance(); return timeBase; } set { Advance(); timeBase = value; } }
        public float normalizedTime { get { return length == 0 ? 0 : time / length; } }
        /// <summary>
        /// Here, weight is 1 while the state plays and 0 otherwise, and it has no setter; in Unity
        /// it is the state's blend weight, which scripts can set.
        /// </summary>
        public float weight { get { Advance(); return playing ? 1 : 0; } }
        /// <summary>
        /// Internal and read-only here; in Unity, AnimationState.enabled is public and can be set
        /// to start or stop the state.
        /// </summary>
        internal bool enabled { get { Advance(); return playing; } }

        internal void Start()
        {
            if (!enabled) { timeBase = 0; since = Time.time; playing = true; }
            fadeEnd = float.PositiveInfinity;
        }
        internal void Stop() { Advance(); playing = false; timeBase = 0; }
        /// <summary>
        /// A state that is faded out keeps full weight, then stops all at once when the fade ends;
        /// Unity lowers its weight gradually over the fade.
        /// </summary>
        internal void FadeOut(float fadeLength) { if (enabled && fadeEnd == float.PositiveInfinity) fadeEnd = Time.time + fadeLength; }

        void Advance()
        {
            if (!playing) return;
            float now = Time.time, end = now;
            if (fadeEnd < end) end = fadeEnd;
            timeBase += (end - since) * speedValue;
            since = now;
            if (end == fadeEnd || ((wrapMode == WrapMode.Once || wrapMode == WrapMode.Default) && speedValue > 0 && timeBase >= length))
            {
                playing = false;
                timeBase = 0;
                fadeEnd = float.PositiveInfinity;
            }
        }

        internal AnimationState Copy() { return (AnimationState)MemberwiseClone(); }

        public static implicit operator bool(AnimationState state) { return state != null; }
    }

    public class Animation : Behaviour, IEnumerable
    {
        List<AnimationState> states = new List<AnimationState>();
        WrapMode mode;
        AnimationClip defaultClip;

        // The default clip is one of the clips too.
        public AnimationClip clip
        {
            get { return defaultClip; }
            set { defaultClip = value; if (value != null && this[value.name] == null) AddClip(value, value.name); }
        }

        public WrapMode wrapMode
        {
            get { return mode; }
            set { mode = value; foreach (AnimationState s in states) s.wrapMode = value; }
        }

        public AnimationState this[string name] { get { return states.Find(s => s.name == name); } }

        public void AddClip(AnimationClip clip, string newName)
        {
            states.RemoveAll(s => s.name == newName);
            states.Add(new AnimationState(clip, newName) { wrapMode = clip.wrapMode != WrapMode.Default ? clip.wrapMode : mode });
        }

        public bool isPlaying { get { return states.Exists(s => s.enabled); } }
        public bool IsPlaying(string name) { AnimationState s = this[name]; return s != null && s.enabled; }

        public bool Play(string name) { return Start(name, 0); }
        public void CrossFade(string name) { Start(name, 0.3f); }
        public void CrossFade(string name, float fadeLength) { Start(name, fadeLength); }

        bool Start(string name, float fadeLength)
        {
            AnimationState state = this[name];
            if (state == null)
            {
                Debug.LogError("The animation state " + name + " could not be played because it couldn't be found!");
                return false;
            }
            foreach (AnimationState s in states)
                if (s != state && s.layer == state.layer)
                {
                    if (fadeLength > 0) s.FadeOut(fadeLength); else s.Stop();
                }
            state.Start();
            return true;
        }

        public void Stop() { foreach (AnimationState s in states) s.Stop(); }
        public void Stop(string name) { AnimationState s = this[name]; if (s != null) s.Stop(); }

        // A copy made by Instantiate gets its own states.
        protected internal override void CopyFrom(Object source)
        {
            base.CopyFrom(source);
            states = states.ConvertAll(s => s.Copy());
        }

        public IEnumerator GetEnumerator() { return states.ToArray().GetEnumerator(); }
    }
}
