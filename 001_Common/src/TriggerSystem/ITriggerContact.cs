/*
 * A contact is a transform and radius with a HashSet of touched uint IDs, so each ID is held once.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TriggerSystem
{
    public interface ITriggerContact
    {
        Transform ContactTransform { get; }
        float ContactRadius { get; }
        HashSet<uint> TouchingIDs { get; }
    }
}
