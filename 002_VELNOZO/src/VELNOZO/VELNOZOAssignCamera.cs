using UnityEngine;

namespace VELNOZO
{
    /// <summary>
    /// Switches this object's canvas to camera space on the UI camera found by tag, on the UIBottom
    /// sorting layer.
    /// </summary>
    public class VELNOZOAssignCamera : MonoBehaviour
    {
        void Awake()
        {
            var canvas = GetComponent<Canvas>();
            
            if (canvas) // If the GUI has a canvas, render it through the UI camera.
            {
                canvas.renderMode = RenderMode.ScreenSpaceCamera;
                GameObject obj = GameObject.FindGameObjectWithTag("UI_Camera");
                if (obj != null)
                {
                    canvas.worldCamera = obj.GetComponent<Camera>();
                }
                canvas.sortingLayerName = "UIBottom";
            }

        }
    } 
}
