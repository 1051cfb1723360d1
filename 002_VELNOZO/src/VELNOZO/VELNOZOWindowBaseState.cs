/*
 * Holds a window's load state and whether it is active.
 */
namespace VELNOZO
{
	public class VELNOZOWindowBaseState
	{
		public VELNOZOWindowLoadState LoadState;
		public bool IsActive;
		
		public VELNOZOWindowBaseState()
		{
		}
	
	}
}
