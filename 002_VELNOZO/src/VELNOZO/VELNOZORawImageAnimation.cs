/*
 * Scrolls a RawImage's texture horizontally by shifting its uvRect x by xSpeed units per second.
 */
using UnityEngine;
using UnityEngine.UI;

namespace VELNOZO
{
    public class VELNOZORawImageAnimation : MonoBehaviour
    {

        public float xSpeed;
        private RawImage mRawImage;
        private void Awake()
        {
            mRawImage = GetComponent<RawImage>();
        }
        private void Update()
        {
            var rect = mRawImage.uvRect;
            // A negative xSpeed scrolls the other way.
            rect.x += xSpeed * Time.deltaTime;
            mRawImage.uvRect = rect;
        }
    }
}
