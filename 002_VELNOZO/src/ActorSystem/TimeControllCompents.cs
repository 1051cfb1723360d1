/*
 * Two TimeComponent implementations: one scales an Animator's speed and the other a
 * ParticleSystem's main-module simulation speed. Each records the speed found at OnCreate as its
 * default. Apply sets the default times the scale, so a scale of 0.5 on a default of 2 gives 1,
 * and Reset restores the default.
 */
using UnityEngine;

namespace ActorSystem
{
    public class AnimatorTimeComponent : TimeComponent<Animator>
    {
        public override void OnCreate(Animator input)
        {
            component = input;
            defaultSpeed = component.speed;
        }

        protected override void OnApply(float timeScale)
        {
            component.speed = defaultSpeed * timeScale;
        }

        protected override void OnReset()
        {
            component.speed = defaultSpeed;
        }
    }

    public class ParticleSystemTimeComponent : TimeComponent<ParticleSystem>
    {
        public override void OnCreate(ParticleSystem input)
        {
            component = input;
            defaultSpeed = component.main.simulationSpeed;
        }

        protected override void OnApply(float timeScale)
        {
            var main = component.main;
            main.simulationSpeed = defaultSpeed * timeScale;
        }

        protected override void OnReset()
        {
            var main = component.main;
            main.simulationSpeed = defaultSpeed;
        }
    }
}
