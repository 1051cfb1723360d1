/*
 * Publishes a canvas and camera through a static instance that each Awake overwrites, so the last
 * component to wake wins.
 */
using UnityEngine;

namespace DragonBonesHelper
{
    public class EditorCanvasMrg : MonoBehaviour {

        public static EditorCanvasMrg instance;

        public Canvas canvas;

        public Camera camera;

        private void Awake()
        {
            instance = this;
        }
    }
}
