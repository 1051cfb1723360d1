/*
 * Hands out entity ids from a static counter, starting at one.
 */
namespace EntitySystem
{
    public static class EntityGuid
    {
        private static int s_globalGUID = 0;

        public static int Gen()
        {
            return ++s_globalGUID;
        }
    }
}
