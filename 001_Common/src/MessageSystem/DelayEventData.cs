/*
 * Pairs an integer event type with its parameter array, storing both exactly as given.
 */
namespace MessageSystem
{
	public class DelayEventData
	{
		public int type = 0;
		public object[] paramlist;

		public DelayEventData(int t, object[] l)
		{
			this.type = t;
			this.paramlist = l;
		}
	}
}
