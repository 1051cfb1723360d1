/*
 * Gives an implementer a single callback that receives a LightningBoltScript.
 */
namespace DigitalRuby.LightningBolt
{
    public interface ILightningBoltScriptTrigger
    {
        void OnLightningBoltScriptTriggerReady(LightningBoltScript callback);
    }
}
