// Stand-in for Unity's UnityEngine.ParticleSystem and its modules (not the engine): play state and settings are kept; no particles are simulated.
using System;

namespace UnityEngine
{
    public enum ParticleSystemStopBehavior { StopEmittingAndClear = 0, StopEmitting = 1 }

    public sealed class ParticleSystem : Component
    {
        internal sealed class Settings
        {
            public int maxParticles = 1000;
            public MinMaxGradient startColor = new MinMaxGradient(Color.white);
        }
        internal Settings m_Settings = new Settings();
        bool m_Playing, m_Paused, m_Emitting;
        float m_Time;

        public struct MinMaxGradient
        {
            public Color color { get; set; }
            public MinMaxGradient(Color color) : this() { this.color = color; }
        }
        public struct Particle
        {
            public Vector3 startSize3D { get; set; }
        }

        public struct MainModule
        {
            internal Settings s;
            public int maxParticles { get => s.maxParticles; set => s.maxParticles = value; }
            public MinMaxGradient startColor { get => s.startColor; set => s.startColor = value; }
        }

        public MainModule main => new MainModule { s = m_Settings };

        public void Play() => Play(true);
        public void Play(bool withChildren) { Each(withChildren, p => { p.m_Playing = true; p.m_Paused = false; p.m_Emitting = true; }); }
        public void Stop() => Stop(true, ParticleSystemStopBehavior.StopEmitting);
        public void Stop(bool withChildren) => Stop(withChildren, ParticleSystemStopBehavior.StopEmitting);
        /// <summary>
        /// The stop behavior is ignored here, because no particles exist; in Unity,
        /// StopEmittingAndClear also removes the particles already alive.
        /// </summary>
        public void Stop(bool withChildren, ParticleSystemStopBehavior stopBehavior) { Each(withChildren, p => { p.m_Playing = false; p.m_Emitting = false; p.m_Paused = false; }); }
        public void Clear() => Clear(true);
        public void Clear(bool withChildren) { Each(withChildren, p => p.m_Time = 0f); }
        /// <summary>
        /// This stub always returns 0 and leaves the array untouched, unlike Unity, which copies
        /// the live particles and returns their count.
        /// </summary>
        public int GetParticles(Particle[] particles) => 0;
        void Each(bool withChildren, Action<ParticleSystem> a)
        {
            if (!withChildren || m_GameObject == null) { a(this); return; }
            foreach (var p in GetComponentsInChildren<ParticleSystem>(true)) a(p);
        }
    }
}
