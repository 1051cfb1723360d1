/*
 * Shows the reverse object while the Y rotation lies in 0–90 or 270–360 degrees and the positive
 * one otherwise, also in edit mode.
 */
using UnityEngine;

namespace VELNOZO
{
    [ExecuteInEditMode]
    public class VELNOZOFlipCard : MonoBehaviour
    {
        public GameObject positive;
        public GameObject reverse;

        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {
            // For example, a Y angle of 120 shows positive and 300 shows reverse.
            float s = this.transform.eulerAngles.y % 360;
            if (s >= 0 && s < 90 || s >= 270 && s < 360)
            {
                positive.SetActive(false);
                reverse.SetActive(true);
            }
            else
            {
                positive.SetActive(true);
                reverse.SetActive(false);
            }
        }
    }
}
