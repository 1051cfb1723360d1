/*
 * An ETCButton whose SetVisible override has an empty body, so calls to it change nothing.
 */
namespace VELNOZO
{
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>
/// Button.
/// </summary>
[System.Serializable]
public class CSGUIETCVirtualButton : ETCButton{

		protected override void SetVisible(bool forceUnvisible = false)
		{
		}

}
}
