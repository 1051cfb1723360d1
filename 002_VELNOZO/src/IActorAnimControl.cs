/*
 * Declares the animation-control contract an actor exposes: pose and state setting, animator
 * parameters, controller swaps, speed, culling mode and forced updates. The end-of-animation
 * callback property is write-only, so holders of the interface can replace it but cannot read it
 * back or chain onto it.
 */
using UnityEngine;

/// <summary>
/// 动画控制器
/// </summary>
public interface IActorAnimControl
{
    void SetAnimationPose(int iPose);

    /** 设置一个角色播放哪个持续动作
	* iState				动作ID
	* bLeaveState			是否强行离开当前状态，如果是，则已经在播放同样的动作时也会强行播放起始帧
	* speed                动画播放速度
	* forceChange			强制切换到指定状态
	*/
    void SetAnimationState(int iState, bool bLeaveState, float speed, bool forceChange);

    // 停止播放动画
    void StopAnimator();

    /// <summary>
    /// 设置动画停止时，是否继续刷新
    /// </summary> 
    void SetAnimationCullMode(AnimatorCullingMode mode);

    /// <summary>
    /// 动画状态机参数
    /// </summary> 
    void SetAnimationFlag(int nFlag);

    /// <summary>
    /// 动画播放结束事件
    /// </summary>
    OnEndOfAnimationDelegate mOnEndOfAnimationDelegate { set; }

    void ReplaceAnimationID(int keyID, int valueID);

    /// <summary>
    /// SetTrigger has two overloads, one taking a parameter hash and one taking no argument at all.
    /// </summary>
    void SetTrigger(int hashID);

    void SetTrigger();

    void RemoveAnimationID(int keyID);

    int AnimationID { get; set; }

    void SetInteger(int iState);

    void SetSpeed(float speed, bool updateAnimator);

    void SetRuntimeAnimatorController(int index);

    void SetLeave(bool flag);

    void ResetAnimatorParameters();

    void RunAnimatorWithName(string stateName, int layer);

    void SetRuntimeAnimatorController(RuntimeAnimatorController input);

    void ForceUpdate(float updateTime);

    void PreloadExtendAnimations();

    void ResetAnimation();

    void RestoreAnimationCullMode();
}
