/*
 * An EnhancedScroller subclass adding only a parameterless constructor that calls base.
 */
namespace VELNOZO
{
	using UnityEngine;
	using EnhancedUI;
	using EnhancedUI.EnhancedScroller;
    
	public class VELNOZOEnhancedScroller : EnhancedScroller
	{

		public VELNOZOEnhancedScroller() : base()
		{

		}
       

	}
}
