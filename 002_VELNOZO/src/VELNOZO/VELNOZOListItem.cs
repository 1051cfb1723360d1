#if !UNITY_EDITOR
using System;
#endif

using UnityEngine;

namespace VELNOZO
{
public class VELNOZOListItem : VELNOZOWidgetBase
{
	public int Index;
	public bool IsDirty = true;
}
}
