/*
 * Abstract component base for renderer effects, declaring play, enable, per-update, spawn and
 * despawn hooks that subclasses implement.
 */
using UnityEngine;

namespace ActorSystem
{
    public abstract class RendererModifier : MonoBehaviour
    {
        public abstract void Play(bool loop = true);
        public abstract void SetEnable(bool val);
        public abstract void OnUpdate(float lerpValue);
        public abstract void OnSpawn();
        public abstract void OnDespawn();
    }
}
