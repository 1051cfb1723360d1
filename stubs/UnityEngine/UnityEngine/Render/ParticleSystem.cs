// Stand-in for UnityEngine.ParticleSystem: no particles are simulated or drawn; the system keeps its
// settings and its play state, which ends by itself when a non-looping system's duration has passed.
namespace UnityEngine
{
    public enum ParticleSystemStopBehavior { StopEmittingAndClear = 0, StopEmitting = 1 }

    public enum ParticleSystemScalingMode { Local = 1 }

    public sealed partial class ParticleSystem : Component
    {
        bool m_Playing, m_Paused;
        float m_StartTime;
        internal bool m_Loop = true, m_PlayOnAwake = true, m_Emission = true;
        internal float m_Duration = 5f, m_SimulationSpeed = 1f;
        internal ParticleSystemScalingMode m_ScalingMode = ParticleSystemScalingMode.Local;

        public MainModule main => new MainModule(this);

        public EmissionModule emission => new EmissionModule(this);

        public bool isPlaying
        {
            get
            {
                // A non-looping system stops here once its duration, scaled by simulation speed,
                // has passed. Unity keeps it playing until the particles emitted by then have also
                // died.
                if (m_Playing && !m_Paused && !m_Loop && m_SimulationSpeed > 0f && (Time.time - m_StartTime) * m_SimulationSpeed >= m_Duration)
                    m_Playing = false;
                return m_Playing && !m_Paused;
            }
        }

        public void Play() => Play(true);

        public void Play(bool withChildren)
        {
            if (!m_Paused || !m_Playing)
                m_StartTime = Time.time;
            m_Playing = true;
            m_Paused = false;
            if (withChildren)
                foreach (var child in GetComponentsInChildren<ParticleSystem>())
                    if (child != this)
                        child.Play(false);
        }

        public void Stop() => Stop(true, ParticleSystemStopBehavior.StopEmitting);

        public void Stop(bool withChildren) => Stop(withChildren, ParticleSystemStopBehavior.StopEmitting);

        public void Stop(bool withChildren, ParticleSystemStopBehavior stopBehavior)
        {
            // Either stop behaviour ends the play state at once here, so IsAlive turns false
            // straight away. After StopEmitting, Unity keeps the system alive until its particles
            // die.
            m_Playing = false;
            m_Paused = false;
            if (withChildren)
                foreach (var child in GetComponentsInChildren<ParticleSystem>())
                    if (child != this)
                        child.Stop(false, stopBehavior);
        }

        public bool IsAlive() => IsAlive(true);

        public bool IsAlive(bool withChildren)
        {
            if (isPlaying)
                return true;
            if (withChildren)
                foreach (var child in GetComponentsInChildren<ParticleSystem>())
                    if (child != this && child.isPlaying)
                        return true;
            return false;
        }

        public partial struct MainModule
        {
            readonly ParticleSystem m_System;

            internal MainModule(ParticleSystem system) { m_System = system; }

            public bool loop { get => m_System.m_Loop; set => m_System.m_Loop = value; }
            public bool playOnAwake { get => m_System.m_PlayOnAwake; set => m_System.m_PlayOnAwake = value; }
            public float simulationSpeed { get => m_System.m_SimulationSpeed; set => m_System.m_SimulationSpeed = value; }
            public ParticleSystemScalingMode scalingMode { get => m_System.m_ScalingMode; set => m_System.m_ScalingMode = value; }
        }

        public partial struct EmissionModule
        {
            readonly ParticleSystem m_System;

            internal EmissionModule(ParticleSystem system) { m_System = system; }

            public bool enabled { get => m_System.m_Emission; set => m_System.m_Emission = value; }
        }
    }
}
