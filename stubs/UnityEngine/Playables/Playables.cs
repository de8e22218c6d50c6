// Stand-in for Unity's UnityEngine.Playables and UnityEngine.Timeline (not the engine): a PlayableDirector whose time runs with the frame clock up to its asset's duration; nothing is animated.
using System;

namespace UnityEngine.Playables
{
    public enum DirectorWrapMode { Hold = 0, Loop = 1, None = 2 }
    public enum DirectorUpdateMode { DSPClock = 0, GameTime = 1, UnscaledGameTime = 2, Manual = 3 }

    public interface IPlayableAsset { }
    public abstract class PlayableAsset : ScriptableObject, IPlayableAsset
    {
        public virtual double duration { get; set; }
    }

    public struct PlayableGraph
    {
        internal PlayableDirector m_Director;
        public bool IsDone() => m_Director == null || m_Director.IsDone();
    }

    public class PlayableDirector : Behaviour, IExposedPropertyTable
    {
        double m_Time; float m_Stamp; bool m_Playing, m_Paused;
        public PlayableAsset playableAsset { get; set; }
        public DirectorWrapMode extrapolationMode { get; set; } = DirectorWrapMode.None;
        public DirectorUpdateMode timeUpdateMode { get; set; } = DirectorUpdateMode.GameTime;
        public double duration => playableAsset != null ? playableAsset.duration : 0.0;
        public PlayableGraph playableGraph => new PlayableGraph { m_Director = this };
        public event Action<PlayableDirector> played, paused, stopped;

        /// <summary>
        /// DSPClock is read as Time.time here, unlike Unity, where a director in that mode follows
        /// the audio system's DSP clock.
        /// </summary>
        float Clock => timeUpdateMode == DirectorUpdateMode.UnscaledGameTime ? Time.unscaledTime : Time.time;
        void Advance()
        {
            if (!m_Playing || m_Paused || timeUpdateMode == DirectorUpdateMode.Manual) return;
            var now = Clock; m_Time += now - m_Stamp; m_Stamp = now;
            var d = duration;
            if (m_Time >= d)
            {
                if (extrapolationMode == DirectorWrapMode.Loop && d > 0) m_Time %= d;
                else if (extrapolationMode == DirectorWrapMode.Hold) m_Time = d;
                else { m_Time = d; m_Playing = false; stopped?.Invoke(this); }
            }
        }
        public double time { get { Advance(); return m_Time; } set { Advance(); m_Time = value; } }
        internal bool IsDone() { Advance(); return !m_Playing || (extrapolationMode != DirectorWrapMode.Loop && m_Time >= duration); }

        public void Play() { m_Playing = true; m_Paused = false; m_Stamp = Clock; played?.Invoke(this); }
        public void Pause() { Advance(); m_Paused = true; paused?.Invoke(this); }
        public void Resume() { if (m_Paused) { m_Paused = false; m_Stamp = Clock; } }
        /// <summary>
        /// Does nothing here, while Unity's Evaluate evaluates the timeline at the current time at
        /// once.
        /// </summary>
        public void Evaluate() { }
    }
}

namespace UnityEngine
{
    public interface IExposedPropertyTable
    {
    }
    public struct PropertyName
    {
        readonly string m_Name;
        public override string ToString() => m_Name;
    }
}

namespace UnityEngine.Timeline
{
    public class TimelineAsset : Playables.PlayableAsset
    {
        public double fixedDuration { get; set; }
        public override double duration { get => fixedDuration; set => fixedDuration = value; }
    }
}
