/*
 * Declares a memberless behaviour class on the singleton base keyed to AirEntityManager.
 */
using Common;

namespace obdeRex
{
    public class AirSkillControl : SharedSingletonBehaviour<AirEntityManager>
    {
    }
}
