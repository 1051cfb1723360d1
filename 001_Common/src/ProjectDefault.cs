/// <summary>
/// 设置一个框架层面通用的default解决找不到标记为MissMaterial问题
/// </summary>
public static class ProjectDefault
{
    /// <summary>
    /// Project-relative asset path of the fallback material.
    /// </summary>
    public const string defaultMaterialPath = "Assets/Prefabs/Shader/CustomDefaultMat.mat";
}
