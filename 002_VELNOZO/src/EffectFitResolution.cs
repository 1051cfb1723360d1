/*
 * Scales this object's Y axis by the ratio of the sines of half the current and reference FOVs,
 * once each time it is enabled; for example, 60° against 40° gives 0.5 / 0.342 ≈ 1.46.
 */
using UnityEngine;

[ExecuteAlways]
public class EffectFitResolution : MonoBehaviour
{

    //影响特效比例
    private void OnEnable()
    {
        FitImp();
    }
    //fix for any aspect ratio
    private void FitImp()
    {
        float standardFov = FightUnit.FightCamera.MinTargetFOV;
        float fitFov = FightUnit.FightCamera.GetAdjustAspect();  //当前屏幕的FOV
        float fovRatio = Mathf.Sin(Mathf.Deg2Rad * fitFov / 2) / Mathf.Sin(Mathf.Deg2Rad * standardFov / 2);      //计算比例
        Vector3 scale = new Vector3(1f, fovRatio, 1f);
        transform.localScale = scale;

    }

}
