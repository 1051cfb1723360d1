#if !UNITY_EDITOR
#endif

using UnityEngine;

namespace VELNOZO
{
public class VELNOZOListColumn : VELNOZOListItem
{
	public VELNOZOListItem[] Cells;

	public VELNOZOListItem GetItem(int index)
	{
		return Cells[index];
	}
}
}
