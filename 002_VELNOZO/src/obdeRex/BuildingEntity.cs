/*
 * A BaseEntity subclass with no members of its own.
 */
using Common;
using UnityEngine;

namespace obdeRex
{
    public class BuildingEntity : BaseEntity
    {
    }

}
