/*
 * A window subclass whose SetActive is declared with new and does nothing when called through this
 * type.
 */
using UnityEngine;
using UnityEngine.UI;
using VELNOZO;
using DG.Tweening;


namespace Lua
{
    public class VELNOZOWindowLua3DView : VELNOZOWindowLua
    {
        public new void SetActive(bool active)
        {

        }
    }
}
