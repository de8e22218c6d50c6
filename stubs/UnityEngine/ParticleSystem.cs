// Stand-in for Unity's UnityEngine.ParticleSystem and its modules (not the engine): play state and settings are kept; no particles are simulated.
using System;

namespace UnityEngine
{
    public enum ParticleSystemStopBehavior { StopEmittingAndClear = 0, StopEmitting = 1 }
    public enum ParticleSystemSimulationSpace { Local = 0, World = 1, Custom = 2 }
    public enum ParticleSystemScalingMode { Hierarchy = 0, Local = 1, Shape = 2 }
    public enum ParticleSystemStopAction { None = 0, Disable = 1, Destroy = 2, Callback = 3 }
    public enum ParticleSystemCurveMode { Constant = 0, Curve = 1, TwoCurves = 2, TwoConstants = 3 }
    public enum ParticleSystemGradientMode { Color = 0, Gradient = 1, TwoColors = 2, TwoGradients = 3, RandomColor = 4 }
    public enum ParticleSystemRenderMode { Billboard = 0, Stretch = 1, HorizontalBillboard = 2, VerticalBillboard = 3, Mesh = 4, None = 5 }

    public sealed class ParticleSystem : Component
    {
        internal sealed class Settings
        {
            public float duration = 5f, simulationSpeed = 1f, gravityModifier, rateOverTime = 10f, rateOverDistance;
            public bool loop = true, playOnAwake = true, emissionEnabled = true, prewarm;
            public int maxParticles = 1000;
            public MinMaxGradient startColor = new MinMaxGradient(Color.white);
            public MinMaxCurve startLifetime = new MinMaxCurve(5f), startSpeed = new MinMaxCurve(5f), startSize = new MinMaxCurve(1f), startRotation = new MinMaxCurve(0f), startDelay = new MinMaxCurve(0f);
            public ParticleSystemSimulationSpace simulationSpace;
            public ParticleSystemScalingMode scalingMode = ParticleSystemScalingMode.Local;
            public ParticleSystemStopAction stopAction;
            public bool shapeEnabled = true; public float radius = 1f, angle = 25f; public Vector3 shapeScale = Vector3.one, shapePosition, shapeRotation;
            public bool colorOverLifetimeEnabled; public MinMaxGradient colorOverLifetime = new MinMaxGradient(Color.white);
            public bool sizeOverLifetimeEnabled; public MinMaxCurve sizeOverLifetime = new MinMaxCurve(1f);
        }
        internal Settings m_Settings = new Settings();
        bool m_Playing, m_Paused, m_Emitting;
        float m_Time;

        public struct MinMaxCurve
        {
            public ParticleSystemCurveMode mode { get; set; }
            public float constant { get; set; } public float constantMin { get; set; } public float constantMax { get; set; }
            public float curveMultiplier { get; set; } public AnimationCurve curve { get; set; } public AnimationCurve curveMin { get; set; } public AnimationCurve curveMax { get; set; }
            public MinMaxCurve(float constant) : this() { this.constant = constant; constantMin = constantMax = constant; curveMultiplier = 1f; }
            public MinMaxCurve(float min, float max) : this() { mode = ParticleSystemCurveMode.TwoConstants; constantMin = min; constantMax = max; constant = max; }
            public MinMaxCurve(float multiplier, AnimationCurve curve) : this() { mode = ParticleSystemCurveMode.Curve; curveMultiplier = multiplier; this.curve = curve; }
            public float Evaluate(float time) => mode switch { ParticleSystemCurveMode.Curve => (curve?.Evaluate(time) ?? 0f) * curveMultiplier, ParticleSystemCurveMode.TwoConstants => Mathf.Lerp(constantMin, constantMax, 0.5f), _ => constant };
            public float Evaluate(float time, float lerpFactor) => mode == ParticleSystemCurveMode.TwoConstants ? Mathf.Lerp(constantMin, constantMax, lerpFactor) : Evaluate(time);
            public static implicit operator MinMaxCurve(float constant) => new MinMaxCurve(constant);
        }
        public struct MinMaxGradient
        {
            public ParticleSystemGradientMode mode { get; set; }
            public Color color { get; set; } public Color colorMin { get; set; } public Color colorMax { get; set; }
            public Gradient gradient { get; set; } public Gradient gradientMin { get; set; } public Gradient gradientMax { get; set; }
            public MinMaxGradient(Color color) : this() { this.color = color; colorMin = colorMax = color; }
            public MinMaxGradient(Color min, Color max) : this() { mode = ParticleSystemGradientMode.TwoColors; colorMin = min; colorMax = max; color = max; }
            public MinMaxGradient(Gradient gradient) : this() { mode = ParticleSystemGradientMode.Gradient; this.gradient = gradient; }
            public Color Evaluate(float time) => mode == ParticleSystemGradientMode.Gradient && gradient != null ? gradient.Evaluate(time) : color;
            public static implicit operator MinMaxGradient(Color color) => new MinMaxGradient(color);
            public static implicit operator MinMaxGradient(Gradient gradient) => new MinMaxGradient(gradient);
        }
        public struct Particle
        {
            public Vector3 position { get; set; } public Vector3 velocity { get; set; } public Vector3 rotation3D { get; set; } public Vector3 angularVelocity3D { get; set; }
            public float rotation { get; set; } public float angularVelocity { get; set; }
            public float startSize { get; set; } public Vector3 startSize3D { get; set; }
            public Color32 startColor { get; set; } public uint randomSeed { get; set; }
            public float remainingLifetime { get; set; } public float startLifetime { get; set; }
            public Color32 GetCurrentColor(ParticleSystem system) => startColor;
            public float GetCurrentSize(ParticleSystem system) => startSize;
            public Vector3 GetCurrentSize3D(ParticleSystem system) => startSize3D;
        }
        public struct EmitParams
        {
            public Vector3 position { get; set; } public Vector3 velocity { get; set; } public float startSize { get; set; } public float startLifetime { get; set; } public Color32 startColor { get; set; }
        }
        public struct Burst
        {
            public float time { get; set; } public MinMaxCurve count { get; set; } public int cycleCount { get; set; } public float repeatInterval { get; set; }
            public Burst(float time, short count) : this() { this.time = time; this.count = count; }
            public Burst(float time, float count) : this() { this.time = time; this.count = count; }
        }

        public struct MainModule
        {
            internal Settings s;
            public float duration { get => s.duration; set => s.duration = value; }
            public bool loop { get => s.loop; set => s.loop = value; }
            public bool prewarm { get => s.prewarm; set => s.prewarm = value; }
            public bool playOnAwake { get => s.playOnAwake; set => s.playOnAwake = value; }
            public int maxParticles { get => s.maxParticles; set => s.maxParticles = value; }
            public float simulationSpeed { get => s.simulationSpeed; set => s.simulationSpeed = value; }
            public MinMaxGradient startColor { get => s.startColor; set => s.startColor = value; }
            public MinMaxCurve startLifetime { get => s.startLifetime; set => s.startLifetime = value; }
            public float startLifetimeMultiplier { get => s.startLifetime.constant; set { var c = s.startLifetime; c.constant = value; s.startLifetime = c; } }
            public MinMaxCurve startSpeed { get => s.startSpeed; set => s.startSpeed = value; }
            public float startSpeedMultiplier { get => s.startSpeed.constant; set { var c = s.startSpeed; c.constant = value; s.startSpeed = c; } }
            public MinMaxCurve startSize { get => s.startSize; set => s.startSize = value; }
            public float startSizeMultiplier { get => s.startSize.constant; set { var c = s.startSize; c.constant = value; s.startSize = c; } }
            public MinMaxCurve startRotation { get => s.startRotation; set => s.startRotation = value; }
            public MinMaxCurve startDelay { get => s.startDelay; set => s.startDelay = value; }
            public MinMaxCurve gravityModifier { get => s.gravityModifier; set => s.gravityModifier = value.constant; }
            public ParticleSystemSimulationSpace simulationSpace { get => s.simulationSpace; set => s.simulationSpace = value; }
            public ParticleSystemScalingMode scalingMode { get => s.scalingMode; set => s.scalingMode = value; }
            public ParticleSystemStopAction stopAction { get => s.stopAction; set => s.stopAction = value; }
        }
        public struct EmissionModule
        {
            internal Settings s;
            public bool enabled { get => s.emissionEnabled; set => s.emissionEnabled = value; }
            public MinMaxCurve rateOverTime { get => s.rateOverTime; set => s.rateOverTime = value.constant; }
            public float rateOverTimeMultiplier { get => s.rateOverTime; set => s.rateOverTime = value; }
            public MinMaxCurve rateOverDistance { get => s.rateOverDistance; set => s.rateOverDistance = value.constant; }
            public int burstCount => 0;
            public void SetBursts(Burst[] bursts) { }
            public void SetBursts(Burst[] bursts, int size) { }
        }
        public struct ShapeModule
        {
            internal Settings s;
            public bool enabled { get => s.shapeEnabled; set => s.shapeEnabled = value; }
            public float radius { get => s.radius; set => s.radius = value; }
            public float angle { get => s.angle; set => s.angle = value; }
            public Vector3 scale { get => s.shapeScale; set => s.shapeScale = value; }
            public Vector3 position { get => s.shapePosition; set => s.shapePosition = value; }
            public Vector3 rotation { get => s.shapeRotation; set => s.shapeRotation = value; }
        }
        public struct ColorOverLifetimeModule
        {
            internal Settings s;
            public bool enabled { get => s.colorOverLifetimeEnabled; set => s.colorOverLifetimeEnabled = value; }
            public MinMaxGradient color { get => s.colorOverLifetime; set => s.colorOverLifetime = value; }
        }
        public struct SizeOverLifetimeModule
        {
            internal Settings s;
            public bool enabled { get => s.sizeOverLifetimeEnabled; set => s.sizeOverLifetimeEnabled = value; }
            public MinMaxCurve size { get => s.sizeOverLifetime; set => s.sizeOverLifetime = value; }
        }

        public MainModule main => new MainModule { s = m_Settings };
        public EmissionModule emission => new EmissionModule { s = m_Settings };
        public ShapeModule shape => new ShapeModule { s = m_Settings };
        public ColorOverLifetimeModule colorOverLifetime => new ColorOverLifetimeModule { s = m_Settings };
        public SizeOverLifetimeModule sizeOverLifetime => new SizeOverLifetimeModule { s = m_Settings };

        public bool isPlaying => m_Playing && !m_Paused;
        public bool isPaused => m_Paused;
        public bool isStopped => !m_Playing;
        public bool isEmitting => m_Emitting;
        public int particleCount => 0;
        public float time { get => m_Time; set => m_Time = value; }
        public uint randomSeed { get; set; }
        public bool useAutoRandomSeed { get; set; } = true;
        public float totalTime => m_Time;

        public void Play() => Play(true);
        public void Play(bool withChildren) { Each(withChildren, p => { p.m_Playing = true; p.m_Paused = false; p.m_Emitting = true; }); }
        public void Stop() => Stop(true, ParticleSystemStopBehavior.StopEmitting);
        public void Stop(bool withChildren) => Stop(withChildren, ParticleSystemStopBehavior.StopEmitting);
        public void Stop(bool withChildren, ParticleSystemStopBehavior stopBehavior) { Each(withChildren, p => { p.m_Playing = false; p.m_Emitting = false; p.m_Paused = false; }); }
        public void Pause() => Pause(true);
        public void Pause(bool withChildren) { Each(withChildren, p => p.m_Paused = true); }
        public void Clear() => Clear(true);
        public void Clear(bool withChildren) { Each(withChildren, p => p.m_Time = 0f); }
        public bool IsAlive() => IsAlive(true);
        public bool IsAlive(bool withChildren) { bool alive = false; Each(withChildren, p => alive |= p.m_Playing); return alive; }
        public void Simulate(float t) => Simulate(t, true, true);
        public void Simulate(float t, bool withChildren) => Simulate(t, withChildren, true);
        public void Simulate(float t, bool withChildren, bool restart) { Each(withChildren, p => p.m_Time = restart ? t : p.m_Time + t); }
        public void Simulate(float t, bool withChildren, bool restart, bool fixedTimeStep) => Simulate(t, withChildren, restart);
        public void Emit(int count) { }
        public void Emit(EmitParams emitParams, int count) { }
        public int GetParticles(Particle[] particles) => 0;
        public int GetParticles(Particle[] particles, int size) => 0;
        public int GetParticles(Particle[] particles, int size, int offset) => 0;
        public void SetParticles(Particle[] particles) { }
        public void SetParticles(Particle[] particles, int size) { }
        public void SetParticles(Particle[] particles, int size, int offset) { }
        void Each(bool withChildren, Action<ParticleSystem> a)
        {
            if (!withChildren || m_GameObject == null) { a(this); return; }
            foreach (var p in GetComponentsInChildren<ParticleSystem>(true)) a(p);
        }
    }

    public sealed class ParticleSystemRenderer : Renderer
    {
        public ParticleSystemRenderMode renderMode { get; set; }
        public Mesh mesh { get; set; }
        public Material trailMaterial { get; set; }
        public float lengthScale { get; set; } = 2f;
        public float velocityScale { get; set; }
        public float minParticleSize { get; set; }
        public float maxParticleSize { get; set; } = 0.5f;
        public Vector3 pivot { get; set; }
        public float sortingFudge { get; set; }
    }
}
