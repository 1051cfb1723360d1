/// <summary>
/// 渲染骨骼信息
/// </summary>
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Data-only asset: a renderer name, a root bone name and an ordered list of bone names.
/// </summary>
public class RenderBoneInfo : ScriptableObject
{
    public string renderName;
    public string rootBone;
    public List<string> bones;
}
