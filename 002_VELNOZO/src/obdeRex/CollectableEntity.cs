/*
 * A MoveableEntity subclass with no members of its own.
 */
using UnityEngine;

namespace obdeRex
{
    public class CollectableEntity : MoveableEntity
    {
    }

}
