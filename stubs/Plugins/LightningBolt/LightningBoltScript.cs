// Stand-in for DigitalRuby's LightningBoltScript (with the game's ManualMode/TriggerUpdate): it
// keeps its end objects and the positions of the last update; no bolt is drawn.
using UnityEngine;

namespace DigitalRuby.LightningBolt
{
    public partial class LightningBoltScript : MonoBehaviour
    {
        public GameObject StartObject;
        public GameObject EndObject;
        public bool ManualMode;

        Vector3 startPosition;
        Vector3 endPosition;

        public void TriggerUpdate(Vector3 start, Vector3 end)
        {
            startPosition = start;
            endPosition = end;
        }
    }
}
