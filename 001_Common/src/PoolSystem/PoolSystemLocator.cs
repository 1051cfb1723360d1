/*
 * Holds one globally reachable SpawnPoolCreator that stays null until Provide replaces it.
 */
namespace PoolSystem
{
    public static class PoolSystemLocator
    {
        public static SpawnPoolCreator spawnPoolCreator { get; private set; } = null;

        public static void Provide(SpawnPoolCreator creator)
        {
            spawnPoolCreator = creator;
        }
    }
}
