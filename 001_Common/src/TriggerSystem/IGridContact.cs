/*
 * A trigger contact that also carries a settable int TouchingGrid.
 */
namespace TriggerSystem
{
    public interface IGridContact : ITriggerContact
    {
        int TouchingGrid { get; set; }
    }
}
