/*
 * Exposes a read-only monoOnEndOfAnimation handler typed by ActorStateMachineControllerBase.
 */
using UnityEngine;

public interface IAnimationStateEvents
{
    ActorStateMachineControllerBase.MonoOnEndOfAnimation monoOnEndOfAnimation { get; }
}
