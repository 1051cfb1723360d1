/*
 * Each frame, finds the HUD name canvas and the HUD tip canvas among this object's siblings,
 * trying two possible clone names for each. It binds each canvas it finds to uicamera in
 * screen-space-camera mode. The lookup repeats every frame until a canvas is found, so a canvas
 * created later is still picked up. Once found, each binding is rechecked every frame and restored
 * when the canvas camera is missing or is tagged UI_Camera.
 */
using Common;
using UnityEngine;

public class BottomUICameraCtrl : MonoBehaviour
{
    public Camera uicamera;
    public Canvas hudNameCanvas;
    public Canvas hudTipCanvas;
    /// <summary>
    /// Update is called every frame, if the MonoBehaviour is enabled.
    /// </summary>
    void Update()
    {
        //InitHUDCanvas
        if (hudNameCanvas == null)
        {
            // The direct clone name is tried first; only if it is absent are the siblings scanned
            // for the asset-bundle path clone name, and the scan stops at the first match.
            var trans = transform.parent.Find("HUDHPNameCanvas(Clone)");
            if (trans == null)
            {
                for (int i = 0; i < transform.parent.childCount; i++)
                {
                    var child = transform.parent.GetChild(i);
                    if (child.name == "preload/hud/hudhpnamecanvas.ab(Clone)")
                    {
                        trans = child;
                        break;
                    }
                }
            }
            if (trans!=null)
            {
                hudNameCanvas = trans.GetComponent<Canvas>();
                // ScreenSpaceCamera makes the canvas render through uicamera instead of as an
                // overlay.
                hudNameCanvas.renderMode = RenderMode.ScreenSpaceCamera;
                hudNameCanvas.worldCamera = uicamera;
            }
        }
        if (hudNameCanvas != null)
        {
            if (hudNameCanvas.worldCamera == null)
            {
                hudNameCanvas.worldCamera = uicamera;
            }
            // A canvas moved onto any camera tagged UI_Camera is pulled back to uicamera; if
            // uicamera itself carries that tag, this reassigns the same camera every frame.
            if(hudNameCanvas.worldCamera.tag=="UI_Camera")
            {
                hudNameCanvas.worldCamera = uicamera;
            }
        }

        //InitHUDTipCanvas
        if (hudTipCanvas == null)
        {
            // Same two-step lookup as the name canvas, using the flow canvas names.
            var trans = transform.parent.Find("HUDFlowCanvas(Clone)");
            if (trans == null)
            {
                for (int i = 0; i < transform.parent.childCount; i++)
                {
                    var child = transform.parent.GetChild(i);
                    if (child.name == "preload/hud/hudflowcanvas.ab(Clone)")
                    {
                        trans = child;
                        break;
                    }
                }
            }
            if (trans != null)
            {
                hudTipCanvas = trans.GetComponent<Canvas>();
                hudTipCanvas.renderMode = RenderMode.ScreenSpaceCamera;
                hudTipCanvas.worldCamera = uicamera;
            }
        }
        if (hudTipCanvas != null)
        {
            if (hudTipCanvas.worldCamera == null)
            {
                hudTipCanvas.worldCamera = uicamera;
            }
            if (hudTipCanvas.worldCamera.tag == "UI_Camera")
            {
                hudTipCanvas.worldCamera = uicamera;
            }
        }
    }   
}
