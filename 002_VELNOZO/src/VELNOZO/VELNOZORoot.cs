/*
 * Shows network throughput while ShowNetWorkStats is set. About once per second, Update turns the
 * change in the NetTCP byte counters into rates and writes them, with the running totals in KB, to
 * NetworkText.
 */
using UnityEngine;
using UnityEngine.UI;
namespace VELNOZO
{
    public class VELNOZORoot : MonoBehaviour
    {
        public Text NetworkText;
        public bool ShowNetWorkStats;


        public float StartTime;
        void Start()
        {
            StartTime = Time.time;
        }


        /// <summary>
        /// Accumulates frame time. A sample is taken once it passes one second, and the delta is
        /// then treated as per second.
        /// </summary>
        private float count = 0;
        private int lastUp = 0;
        private int lastDown = 0;
        void Update()
        {
            if (!ShowNetWorkStats)
                return;
            count += Time.deltaTime;
            if (count > 1)
            {
                // Example: if the uploaded count went from 10240 to 15360, up is 5120, shown as
                // 5.0K/s. Totals use integer division, so they are whole KB.
                int up = NetWorkUnit.NetTCP.S_UPLOADED - lastUp;
                int down = NetWorkUnit.NetTCP.S_DOWNLOADED - lastDown;
                float upRate = up / 1024.0f;
                float downRate = down / 1024.0f;
                NetworkText.text = string.Format("↑{0:F1}K/s ↓{1:F1}K/s ↑{2}K ↓{3}K", upRate, downRate, NetWorkUnit.NetTCP.S_UPLOADED / 1024, NetWorkUnit.NetTCP.S_DOWNLOADED / 1024);
                count = 0;
                // The counters are saved for the next sample's delta.
                lastUp = NetWorkUnit.NetTCP.S_UPLOADED;
                lastDown = NetWorkUnit.NetTCP.S_DOWNLOADED;

            }
        }
    }

}
