/*
 * A request data string plus two settable bool flags, one for post success and one for file
 * presence.
 */
namespace ResSystem
{
    public interface IRequestDataInterface
    {
        string requestData { get; }
        bool isSuccAfterPost { get; set; }
        bool isFileExitBeforeUnload { get; set; }
    }
}
