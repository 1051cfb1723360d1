/*
 * A display stand variant that adds nothing to its base class.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Common;

namespace VELNOZO
{
    public class VELNOZO3DLayeredDisplayStand : VELNOZO3DDisplayStand
    {
       
    }
}
//end namespace VELNOZO
