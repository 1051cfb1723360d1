/*
 * Holds the scene camera. Awake registers the newest instance as the static singleton and as
 * GameFrame.MainLogicCamera, OnDestroy clears both, and Start makes sure MainCamera carries a
 * CameraAdaptation. The static helpers act through that singleton and do nothing when none exists.
 * SetPosition moves the object either instantly or with a DOTween ease.
 */
using BeautifyEffect;
using DG.Tweening;
using UnityEngine;


public class SceneCamera:MonoBehaviour
{
    public static SceneCamera instance;
    public Camera MainCamera;
    //启用相机Ease
    public bool useEase;
    //启用后处理特效
    public Beautify Beautify;

    public Ease ease = Ease.OutQuad;
    //Ease缓动到目标地方的时间
    public float easeTime = 0.2f;

    protected Tweener tweener;

    protected CameraAdaptation m_CameraAdaptation;

    //设置相机位置
    public virtual void SetPosition(Vector3 pos)
    {
        if (useEase)
        {
            // A running tween is killed first, so only the latest target is followed.
            if (tweener != null && tweener.IsActive())
            {
                tweener.Kill();
            }
            tweener = transform.DOMove(pos, easeTime);
            tweener.SetEase(ease);
        }
        else
        {
            transform.position = pos;
        }
    }

    public static void SetActiveCamera(bool active)
    {
        if (instance != null)
        {
            instance.MainCamera.enabled = active;
            // Disabling does not clear MainLogicCamera; only enabling reassigns it.
            if (active)
            {
                GameFrame.MainLogicCamera = instance.MainCamera;
            }
        }
    }

    public static void SetBeautifyTone(bool enableBeautify,float vibarance, Color tint, float contrast, float brightness)
    {
        if (instance != null && instance.Beautify != null)
        {
            Beautify beaultify = instance.Beautify;
            // Tone values are applied only when enabling; disabling just turns the effect off and
            // keeps the previous values.
            if (enableBeautify)
            {
                beaultify.enabled = enableBeautify;
                beaultify.saturate = vibarance;
                beaultify.tintColor = tint;
                beaultify.contrast = contrast;
                beaultify.brightness = brightness;
            }
            else
            {
                beaultify.enabled = false;
            }
        }
    }
    


    protected virtual void Awake()
    {
        // Each new instance overwrites the static, so with two in a scene the last Awake wins, and
        // destroying either one clears it.
        instance = this;
        //兼容旧逻辑
        GameFrame.MainLogicCamera = MainCamera;
    }
    void Start()
    {
        m_CameraAdaptation = MainCamera.GetComponent<CameraAdaptation>();
        if (m_CameraAdaptation == null)
        {
            m_CameraAdaptation = MainCamera.gameObject.AddComponent<CameraAdaptation>();
        }
    }

    protected virtual void OnDestroy()
    {
        instance = null;
        GameFrame.MainLogicCamera = null;
        if (tweener != null)
        {
            tweener.Kill();
        }
    }
}
