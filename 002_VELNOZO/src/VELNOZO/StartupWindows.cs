/*
 * Plain data holder: a font list, a cached game UI list, and per-name entries listing windows to
 * show and cached UI to close first.
 */
using System.Collections.Generic;

namespace VELNOZO
{
	public class StartupWindows
	{
		public List<string> fonts;
		public List<StartupWindows.Entry> gamemodeUI;
		public List<string> cachedGameUI;
		[System.Serializable]
		public class Entry
		{
			public string name;
			public List<string> show_windows;
			public List<string> close_cachedGameUI_before_show_windows;
		}
	}
}
