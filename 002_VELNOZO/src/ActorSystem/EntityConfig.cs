/*
 * Exposes one mutable static string field whose initial value is "EntityRoot".
 */
namespace ActorSystem
{
    internal class EntityConfig
    {
        public static string ENTITYROOT = "EntityRoot";
    }
}
