// Stand-in for UnityEngine.ISerializationCallbackReceiver (the game's map and tile classes
// implement it): a script's hooks around the engine's serialization.
namespace UnityEngine
{
    public interface ISerializationCallbackReceiver
    {
        void OnBeforeSerialize();

        void OnAfterDeserialize();
    }
}
