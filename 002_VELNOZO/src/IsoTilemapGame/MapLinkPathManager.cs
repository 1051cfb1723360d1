/*
 * Empty MonoBehaviour component with no fields or behaviour of its own.
 */
using UnityEngine;

namespace IsoTilemapGame
{
    public class MapLinkPathManager : MonoBehaviour
    {
    }
}
