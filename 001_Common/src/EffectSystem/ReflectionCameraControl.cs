/*
 * Turns culling inversion on just before this camera renders and off after it and on destroy, and
 * after each render points the camera's target texture at MirrorReflection.m_ReflectionTexture.
 */
using UnityEngine;

namespace EffectSystem
{
    public class ReflectionCameraControl : MonoBehaviour
    {
        void OnPreRender() 
        {
            GL.invertCulling = true; //设置反剔除；否则摄像机翻转之后画面会反转
        }

        void OnPostRender()
        {
            GetComponent<Camera>().targetTexture = MirrorReflection.m_ReflectionTexture;
            GL.invertCulling = false; //反剔除取消；
        }

        void OnDestroy()
        {
            GL.invertCulling = false; //反剔除取消；否则影响游戏中其他地方画面
        }
    }
}
