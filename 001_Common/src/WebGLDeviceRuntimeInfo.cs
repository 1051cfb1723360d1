/*
 * Plain holder for WebGL frame-rate, screen-density and memory figures; no code here fills them.
 */
using LitJson;
using UnityEngine;

// 用于开平台查看设备性能

public class WebGLDeviceRuntimeInfo
{
    public float fps;
    public float avgFPS;
    public float maxFPS;
    public float minFPS;
    public float dpi;
    public float dpr;
    public float totalMemory;
    public float dynamicMemory;
    public float unAllocatedMemory;
}
