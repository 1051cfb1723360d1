/*
 * Keeps one shared instance, created on the first read of Instance and returned by every later
 * read.
 */
using NetWorkUnit;


namespace NetWorkUnit
{
    public class NetCallBackManager
    {
        private static NetCallBackManager _instance = null;

        public static NetCallBackManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new NetCallBackManager();
                }
                return _instance;
            }
        }
    }
}
