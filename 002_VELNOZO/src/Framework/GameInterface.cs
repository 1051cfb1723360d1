/*
 * Gathers thin entry points that pass calls on to engine singletons and Unity APIs. They cover
 * sound, effects, screen, logging, device info and on-screen messages, along with a Lua event
 * bridge, a message dispatcher wrapper, a colour alias table, low-memory cleanup and performance
 * setting holders. Most GameInterface members keep no state and look up their target singleton on
 * each call, so that singleton must exist when they run. GameInvokeInterface drops every event
 * until SetTable has built its Lua table. ColorSettings fills its alias dictionary in
 * StartupApplication, and its lookups need that to have run first.
 */
using System.Collections.Generic;
using UnityEngine;
using AudioSource = UnityEngine.AudioSource;
using Input = UnityEngine.Input;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;
using GameCore;
using EffectSystem;
using Framework;
using ConfigData;
using Common;
using AssetBundleSystem;
using System;
using Helpers;
using Rendering;
using PoolSystem;
using EntitySystem;
using DragonBones;
using ThirdPartyCodeSupport;
using Unity.Jobs.LowLevel.Unsafe;

namespace Framework
{
    /// <summary>
    /// Nearly all members are static wrappers; the instance only acts as a game-state listener, and
    /// its four listener callbacks do nothing.
    /// </summary>
    public class GameInterface : Singleton<GameInterface>, Common.IGameStateListener
    {
        /// <summary>
        /// Multiply a centimetre value by this to get metres, e.g. 250 * 0.01 = 2.5;
        /// METER_TO_CMETER is its reciprocal, so 2.5 * 100 gives back 250.
        /// </summary>
        public const float CMETER_TO_METER = 0.01f;
        public const float METER_TO_CMETER = 100.0f;

        /// <summary>
        /// Every SoundManager_ wrapper looks up the audio mixer singleton again on each call, so
        /// none of them may run before that behaviour exists.
        /// </summary>
        public static void SoundManager_SetListenerPosition(Vector3 position)
        {
            SharedSingletonBehaviour<AudioMixerManager>.Instance.SetListenerPosition(position);
        }

        public static void SoundManager_SetListenerActive(bool flag)
        {
            SharedSingletonBehaviour<AudioMixerManager>.Instance.SetListenerActive(flag);
        }

        public static void SoundManager_StopEffect(int handleId)
        {
            SharedSingletonBehaviour<AudioMixerManager>.Instance.StopByUGUID(handleId);
        }

        [APILevel(34, "2024-1-5 根据guid获取Audio", null)]
        public static AudioSource SoundManager_GetAudioByUGUID(int handleId)
        {
            return SharedSingletonBehaviour<AudioMixerManager>.Instance.GetAudioByUGUID(handleId);
        }

        public static void SoundManager_FadeOutStopEffect(int handleId, float fadeTime, System.Action callBack)
        {
            SharedSingletonBehaviour<AudioMixerManager>.Instance.DoFadeOutToStopByUGUID(handleId, fadeTime, callBack);
        }

        public static void SoundManager_SetMute(int groupId, bool mute)
        {
            SharedSingletonBehaviour<AudioMixerManager>.Instance.SetMute(groupId, mute);
        }

        /// <summary>
        /// Background music is treated as mixer group 0 here, so this is the same call as
        /// SoundManager_SetMute(0, mute).
        /// </summary>
        public static void SoundManager_SetBgMusicMute(bool mute)
        {
            SoundManager_SetMute(0, mute);
        }

        public static bool SoundManager_IsMute(int groupId)
        {
            return SharedSingletonBehaviour<AudioMixerManager>.Instance.IsMute(groupId);
        }

        public static void SoundManager_SetVolumeWeight(int handleId, float volume)
        {
            SharedSingletonBehaviour<AudioMixerManager>.Instance.SetVolumeWeightByUGUID(handleId, volume);
        }

        public static void SoundManager_SetVolume(int handleId, float volume)
        {
            SharedSingletonBehaviour<AudioMixerManager>.Instance.SetVolumeByUGUID(handleId, volume);
        }

        public static void SoundManager_StopGroup(int group)
        {
            SharedSingletonBehaviour<AudioMixerManager>.Instance.StopGroup(group);
        }

        public static void SoundManager_SetFloatParams(int groupId, string key, float val)
        {
            SharedSingletonBehaviour<AudioMixerManager>.Instance.SetFloat(groupId, key, val);
        }

        public static float SoundManager_GetFloatParams(int groupId, string key)
        {
            return SharedSingletonBehaviour<AudioMixerManager>.Instance.GetFloat(groupId, key);
        }

        public static void SoundManager_SetGroupVolume(int groupId, float val)
        {
            SharedSingletonBehaviour<AudioMixerManager>.Instance.SetGroupVolume(groupId, val);
        }

        public static float SoundManager_GetGroupVolume(int groupId)
        {
            return SharedSingletonBehaviour<AudioMixerManager>.Instance.GetGroupVolume(groupId);
        }

        /// <summary>
        /// Returns the int that the mixer's Play yields. The optional arguments go through
        /// unchanged and in the same order, so the defaults here (no loop, zero interval, zero
        /// priority, zero fade) apply whenever callers leave them out.
        /// </summary>
        public static int SoundManager_PlaySound(int soundId, float volumeWeight, bool loop = false, float loopInterval = 0, int priority = 0,
            float fadeTime = 0,
            bool isPitchSynchroTimeScale = false, System.Action<AudioSource, float> changePitchFun = null)
        {
            return SharedSingletonBehaviour<AudioMixerManager>.Instance.Play(soundId, volumeWeight, loop, loopInterval, priority, fadeTime, isPitchSynchroTimeScale, changePitchFun);
        }

        /// <summary>
        /// Like SoundManager_PlaySound but forwarded to PlayScene with three extra arguments. When
        /// callers leave them out, the distance range is 1 to 500 and the rolloff value is 0,
        /// passed on as a plain int.
        /// </summary>
        public static int SoundManager_PlaySceneSound(int soundId, float volumeWeight, bool loop = false, float loopInterval = 0, int priority = 0, float minDistance = 1, float maxDistance = 500, int rolloffMode = 0,
            float fadeTime = 0,
            bool isPitchSynchroTimeScale = false, System.Action<AudioSource, float> changePitchFun = null)
        {
            return SharedSingletonBehaviour<AudioMixerManager>.Instance.PlayScene(soundId, volumeWeight, loop, loopInterval, priority, minDistance, maxDistance,
                rolloffMode, fadeTime, isPitchSynchroTimeScale, changePitchFun);
        }
        
        // 2024.9.28 添加下面 ClearGroupAudio TransitionToSnapshot 两个接口 
        public static void SoundManager_ClearGroupAudio(int groupId)
        {
            SharedSingletonBehaviour<AudioMixerManager>.Instance.ClearGroupAudio(groupId);
        }

        public static void SoundManager_TransitionToSnapshot(int snap, float transTime, bool igonreTimeScale)
        {
            SharedSingletonBehaviour<AudioMixerManager>.Instance.TransitionToSnapshot(snap, transTime, igonreTimeScale);
        }

        [APILevel(260, "音效添加语言版本", null)]
        public static void SetSoundLanguageInfo(int curVersion, string[] versionSuffixs)
        {
            ConfigData.soundconfig.SetLanguageVersion(curVersion, versionSuffixs);
        }

        /// <summary>
        /// C#代码自行设置脚本接口，不要去动ScriptEventInterface
        /// </summary>
        public static void SetClickAction()
        {
        }

        /// <summary>
        /// 获取当前时间戳
        /// </summary>
        public static uint UnixShortTimestamp()
        {
            return UnixHelper.UnixShortTimestamp();
        }

        public static double UnixTimestamp()
        {
            return UnixHelper.UnixTimestamp();
        }

        #region Effect
        public static void StopEffect(int handle)
        {
            SharedSingletonBehaviour<GameEffectMgr>.Instance.StopEffect(handle);
        }

        public static void StopEffect(int handle, float delay)
        {
            SharedSingletonBehaviour<GameEffectMgr>.Instance.StopEffect(handle, delay);
        }

        /// <summary>
        /// Returns eff.Handle when the effect manager reports success, otherwise -1, so callers
        /// should treat -1 as meaning no effect was started.
        /// </summary>
        public static int PlayEffect(int effectID, Vector3 pos, float delay = 0)
        {
            EffectObject eff;
            if (EffectSystemLocator.effectManager.PlayEffect(out eff, effectID))
            {
                // Delay and position are applied only after PlayEffect succeeds, on the object it
                // returned; the default delay of 0 is passed through as well.
                eff.SetStartDelay(delay);
                eff.transform.position = pos;
                return eff.Handle;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Same as the position-only overload but sets localScale first. Because this is a local
        /// scale, the visible size also depends on any parent the effect object has.
        /// </summary>
        public static int PlayEffect(int effectID, Vector3 pos, Vector3 scale, float delay = 0)
        {
            EffectObject eff;
            if (EffectSystemLocator.effectManager.PlayEffect(out eff, effectID))
            {
                eff.transform.localScale = scale;
                eff.SetStartDelay(delay);
                eff.transform.position = pos;
                return eff.Handle;
            }
            else
            {
                return -1;
            }
        }

        public static void SleepEffect(int handle, bool DetachOnRemove)
        {
            SharedSingletonBehaviour<GameEffectMgr>.Instance.SleepEffect(handle, DetachOnRemove);
        }

        [APILevel(230, "特效播放动", null)]
        public static void SetEffectAnimation(int handle,int effectID,bool tBreak)
        {
            SharedSingletonBehaviour<GameEffectMgr>.Instance.SetAnimationState(handle,effectID,tBreak);
        }

        #endregion

        [APILevel(430, "停止所有特效", null)]
        public static void StopAllEffect()
        {
            SharedSingletonBehaviour<GameEffectMgr>.Instance.StopAllEffect();
        }

        public static void LockDragonEntityUpdate(bool isLock)
        {
            UnityFactory.factory.LockEntityUpdate(isLock);
        }

        public static void PlayEffect(Transform trans, int effectId)
        {
            var comp = trans.GetComponent<VELNOZO.VELNOZOEffect>();
            // Does nothing when the transform has no VELNOZOEffect component.
            if (comp)
            {
                comp.PlayEffect(effectId);
            }
        }




        [APILevel(50, "2024.2.2 张三 设置剪贴板", null)]
        public static void SetSystemCopyBuffer(string info)
        {
            // Writes straight to the system clipboard through GUIUtility; GetSystemCopyBuffer
            // below reads the same property back.
            GUIUtility.systemCopyBuffer = info;
        }

        [APILevel(50, "2024.2.2 张三 获取剪贴板", null)]
        public static string GetSystemCopyBuffer()
        {
            return GUIUtility.systemCopyBuffer;
        }
        
        [APILevel(46, "20240222启用自定安全区域", null)]
        public static void SetCustomArea(bool enable, float x, float y, float w, float h)
        {
            VELNOZO.VELNOZOWindowBase.SetCustomSafeArea(enable, x, y, w, h);
        }

        /// <summary>
        /// 获取当前设备方向
        /// </summary>
        /// <returns></returns>
        [APILevel(53, "2024.3.21 张三 获取当前设备方向", null)]
        public static int GetDeviceOrientation()
        {
            // Casts Unity's DeviceOrientation enum to its underlying int. SetScreenOrientation
            // below casts into ScreenOrientation, a different enum, so a value read here is not
            // guaranteed to mean the same thing there.
            return (int)Input.deviceOrientation;
        }

        /// <summary>
        /// 设置屏幕方向
        /// </summary>
        /// <param name="orientation"></param>
        [APILevel(55, "2024.3.29 张三 设置屏幕方向", null)]
        public static void SetScreenOrientation(int orientation)
        {
            // Any int is cast into ScreenOrientation without a range check.
            Screen.orientation = (ScreenOrientation)orientation;
        }

        /// <summary>
        /// update屏幕宽高和横屏状态
        /// </summary>
        /// <param name="ScreenWidth"></param>
        /// <param name="ScreenHeight"></param>
        /// <param name="rotation"></param>
        [APILevel(62, "2024.4.24 王五 鸿蒙的横竖屏切换状态",null)]
        public static void ChangeScreen(int ScreenWidth, int ScreenHeight,int rotation,bool isfull)
        {
            // Does nothing when no CheckScreenOrientation instance exists, so calls made before it
            // is created are lost rather than queued.
            if (CheckScreenOrientation.instance != null)
                CheckScreenOrientation.instance.ChangeScreen(ScreenWidth, ScreenHeight, rotation,isfull);
        }


		[APILevel(63, "2024.4.25 李四 清除缓存", null)]
        public static void ClearAssetPoolCache()
        {
            // Uses ForceClearDespawned's own defaults; the overload below passes -1 as the first
            // argument together with cullSelf.
            PoolManager.ForceClearDespawned();
        }

        [APILevel(63, "2024.4.25 李四 清除缓存", null)]
        public static void ClearAssetPoolCache(bool cullSelf)
        {
            PoolManager.ForceClearDespawned(-1, cullSelf);
        }


        [APILevel(65, "2024.5.14 张三 获取工作线程数", null)]
        public static int GetJobWorkerCount()
        {
            // JobWorkerCount is Unity's process-wide job worker setting, so reading or writing it
            // affects all job scheduling, not just this module.
            return JobsUtility.JobWorkerCount;
        }

        [APILevel(65, "2024.5.14 张三 设置工作线程数", null)]
        public static void SetJobWorkerCount(int count)
        {
            JobsUtility.JobWorkerCount = count;
        }


        [APILevel(67, "2024.5.22 赵六 主动调起关闭闪屏页", null)]
        public static void CloseScreenSlash()
        {
            ApplicationSystem.MainEntryState.CloseScreenSlash();
        }

        [APILevel(68, "2024.5.25 张三 打开链接接口", null)]
        public static void OpenURL(string url)
        {
            Application.OpenURL(url);
        }

        [APILevel(72, "2024.6.15 赵六 释放UI调用的云遮罩", null)]
        public static void ReleaseCloudMaskRT()
        {
            // The null-conditional call makes this a no-op when the cloud mask manager instance is
            // absent.
            SharedSingletonBehaviour<CustomCloud.CloudMaskManager>.Instance?.ReleaseRenderTexture();
        }

        [APILevel(74, "2024.6.25 王五 读写支持中文路径转码",null)]
        public static int[] replaceencode(string path)
        {
            // Encodes the path as GB2312 and widens each byte to an int, e.g. "ab" gives [97, 98]
            // and each Chinese character gives two ints. Encoding.GetEncoding throws if the
            // runtime cannot supply GB2312.
            byte[] arr = System.Text.Encoding.GetEncoding("GB2312").GetBytes(path);
            return System.Array.ConvertAll(arr, n => (int)n);
        }

        [APILevel(90, "2024.70.30 王五 日志输出开关", null)]
        public static void setEnableFileLog(bool flag)
        {
            // Sets the general and the error file log flags to the same value, so one call
            // switches both kinds of file logging.
            GameLogger.enableFileLog = flag;
            GameLogger.enableErrFileLog = flag;
        }

        [APILevel(90, "2024.70.30 王五 pc日志拷贝到桌面", null)]
        public static void pcCopyLogToDesktop()
        {
            GameLogger.PC_CopyLogToDesktop();
        }

        [APILevel(190, "2024.10.8 李四 模拟按钮响应",null)]
        public static bool SimulationClickOneButton(int buttonType)
        {
            return SingletonBehaviour<SimulationButtonRaycastManager>.Instance.SimulationRaycastOneButton(buttonType);
        }
        
        /// <summary>
        /// 获取from to之间的四元数
        /// 注意与GetChildOrientation不一样
        /// </summary>
        [APILevel(260, "2024.11.15 李四 获取旋转四元素",null)]
        public static Quaternion GetChildRotation(Vector3 from,Vector3 to,Vector3 axis)
        {
            // SignedAngle takes the plain angle between from and to and gets its sign from the
            // axis. For example, from (1,0,0) to (0,0,1) about (0,1,0) gives -90, so the result is
            // a -90 degree turn about the up axis.
            return Quaternion.AngleAxis(Vector3.SignedAngle(from, to, axis), axis);
        }
        
        /// <summary>
        /// 获取from to之间的欧拉角
        /// 注意与GetChildOrientation不一样
        /// </summary>
        [APILevel(260, "2024.11.15 李四 获取旋转方向的欧拉角",null)]
        public static Vector3 GetChildEulerAngle(Vector3 from,Vector3 to,Vector3 axis)
        {
            // Same rotation as GetChildRotation, returned as eulerAngles. Unity reports those in 0
            // to 360, so the -90 turn from that example comes out as (0, 270, 0).
            return Quaternion.AngleAxis(Vector3.SignedAngle(from, to, axis), axis).eulerAngles;
        }
        
        [APILevel(300, "一次性写日志", null)]
        public static void WriteLogContentToFile()
        {
            GameLogger.WriteLogContentToFile();
        }
        
        [APILevel(300, "监听错误日志", null)]
        public static void SetErrLogCallback(Action action)
        {
            GameLogger.SetErrLogCallback(action);
        }
        
        [APILevel(200, "2024.10.15 赵六 替换Spine资源", null)]
        public static void ReplaceSpine(int[] replaceBodys, int[] replaceCmps)
        {
            // Applies body and component replacements as two separate calls on the same config
            // singleton, bodies first.
            Singleton<DragonBonesConfig>.Instance().ReplaceBody(replaceBodys);
            Singleton<DragonBonesConfig>.Instance().RepalceCmps(replaceCmps);
        }
        
        [APILevel(200, "2024.10.15 赵六 替换图标", null)]
        public static void ReplaceIcon(string[] iconList)
        {
            // An empty list returns early without touching the sprite config; a null array throws
            // on Length.
            if (0 == iconList.Length) return;
            Singleton<SpriteConfig>.Instance().KeyReplace(iconList);
        }
        
        [APILevel(200, "2024.10.15 赵六 替换音频", null)]
        public static void ReplaceSound(int[] soundIDs)
        {
            Singleton<SoundConfig>.Instance().RemapSoundID(soundIDs);
        }

        /// <summary>
        /// 替换特效ID
        /// </summary>
        /// <param name="effectList">ID一一对应 前后</param>
        [APILevel(200, "2024.10.15 赵六 替换特效ID", null)]
        public static void ReplaceEffect(int[] effectList)
        {
            SharedSingletonBehaviour<GameEffectMgr>.Instance.ReplaceEffectConfig(effectList);
        }

        [APILevel(280, "2024.11.25 赵六 场景相机添加beautify调色控制接口", null)]
        public static void SetBeautifyTone(bool enableBeautify, float vibarance, Color tint, float contrast, float brightness)
        {
            SceneCamera.SetBeautifyTone(enableBeautify, vibarance, tint, contrast, brightness);
        }

        [APILevel(320, "是否开启物理模拟和变换组件同步", null)]
        public static void InitPhysics(bool autoSyncT, bool autoSimu, bool autoSync2DT, bool autoSimu2D)
        {
            // The 3D flags map directly onto Physics properties. For 2D, true selects FixedUpdate
            // stepping and false selects Script mode, in which 2D physics does not advance unless
            // code calls Physics2D.Simulate.
            Physics.autoSyncTransforms = autoSyncT;
            Physics.autoSimulation = autoSimu;

            Physics2D.autoSyncTransforms = autoSync2DT;
            Physics2D.simulationMode = autoSimu2D ? SimulationMode2D.FixedUpdate : SimulationMode2D.Script;
        }

        [APILevel(370, "添加接口SetSingeFrameSpineDisableRefresh", null)]
        public static void SetSingeFrameSpineDisableRefresh(bool disableSingleSpine)
        {
            Spine.Unity.SkeletonRenderer.IsDisableSingleFrame = disableSingleSpine;
        }
        /// <summary>
        /// 获取所有实体（供特殊场景隐藏使用），IsHidePlayerVisual可以用来区分玩家自己
        /// </summary>
        [APILevel(430, "获取所有实体", null)]
        public static Entity[] GetAllEntity()
        {
            // ToArray builds a new array, so the caller gets a snapshot that later additions or
            // removals of entities do not change.
            return Entity.GetEntities().ToArray();
        }
        
        [APILevel(432, "进入小游戏的接口", null)]
        public static void InitShowFinalFantasy(System.Action<string, int> action,bool isWX, int play_method = 0, string uid = null, string roleid = null,
            string token = null, string sid = null)
        {
            PlayerDataScript.Instance.InitShowFinalFantasy(action,isWX,play_method,uid,roleid,token,sid);
        }

        public void StartupApplication()
        {

        }

        public void EnterGameState()
        {

        }

        public void LeaveGameState()
        {

        }

        public void QuitApplication()
        {

        }

        #region 自适应画质相关
       
        public static void SetGlobalLOD(int lodLevel)
        {
            Singleton<RendererLODManager>.Instance().SetGlobalLOD(lodLevel);
        }

        public static void SetGlobalLODDefaultValue(int lodLevel)
        {
            Singleton<RendererLODManager>.Instance().SetGlobalLODDefaultValue(lodLevel);
        }

        // 获取设备名
        public static string GetDeviceName()
        {
            // Returns the model string lower-cased with the current culture, unlike GetDeviceModel
            // below, which returns it as is.
            return SystemInfo.deviceModel.ToLower();
        }

        // 获取系统的内存大小
        public static int GetSystemMemorySize()
        {
            // Unity reports this value in megabytes.
            return SystemInfo.systemMemorySize;
        }

        // 获取处理器大致频率，单位Mhz
        public static int GetProcessorFrequency()
        {
            return SystemInfo.processorFrequency;
        }

        public static string StringToLower(string text)
        {
            // ToLower here is culture-sensitive, and a null text throws NullReferenceException.
            return text.ToLower();
        }

        #endregion

        #region 客户端数据分析相关
        /// <summary>
        /// 获取设备型号的字符串
        /// </summary>
        public static string GetDeviceModel()
        {
            return SystemInfo.deviceModel;
        }

        /// <summary>
        /// 获取设备的唯一标识字符串
        /// </summary>
        public static string GetDeviceUniqueIdentifier()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }

        /// <summary>
        /// 获取电池电量（0：电量为0 -- 1：电量为100%）
        /// </summary>
        public static float GetBatteryInfo()
        {
            // Unity gives -1 when the battery level is unavailable, so the 0 to 1 range in the
            // summary does not hold on such devices.
            return SystemInfo.batteryLevel;
        }

        /// <summary>
        /// 获取操作系统字符串
        /// </summary>
        public static string GetOperatingSystem()
        {
            return SystemInfo.operatingSystem;
        }

        /// <summary>
        /// 获取游戏运行的平台，是WIN、IOS还是ANDROID
        /// </summary>
        public static string GetRuntimePlatformStr()
        {
            // Returns the RuntimePlatform member name, e.g. "Android" or "WindowsPlayer", not a
            // short platform code.
            return Application.platform.ToString();
        }

        /// <summary>
        /// 设置腾讯云的用户ID（用于排查问题）
        /// </summary>
        /// <param name="userID"></param>
        public static void SetBuglyUserID(string userID)
        {
            TencentBugly.Instance.SetUserID(userID);
        }

        /// <summary>
        /// 设置腾讯云的场景ID（用于排错）
        /// </summary>
        /// <param name="sceneID"></param>
        public static void SetBuglySceceID(int sceneID)
        {
            TencentBugly.Instance.SetScene(sceneID);
        }
        #endregion
        #region  Android平台通过Native获取硬件和软件信息
        /// <summary>
        /// C#代码调用android原生方法获取IMEI
        /// </summary>
        /// <returns></returns>
        public static string GetIMEI()
        {
            return string.Empty;
        }

        /// <summary>
        /// C#代码调用android方法获取系统版本号
        /// </summary>
        /// <returns></returns>
        public static string GetVersion()
        {
            return string.Empty;
        }

        [APILevel(28, "20231223 李四 总内存")]
        public static long GetRAMTotalSpace()
        {
            return 0;
        }

        [APILevel(30, "20231223 李四 剩余内存")]
        public static long GetRAMFreeSpace()
        {
            return 0;
        }

        [APILevel(30, "20231223李四总rom")]
        public static long GetROMTotalSpace()
        {
            return 0;
        }

        [APILevel(28, "20231223 李四 剩余rom")]
        public static long GetROMFreeSpace()
        {
            return 0;
        }

        public static string GetSystemVersion()
        {
            return string.Empty;
        }

        public static string GetDeviceBrand()
        {
            return string.Empty;
        }

        public static string GetSystemModel()
        {
            return string.Empty;
        }

        public static int GetAPILevel()
        {
            return 0;
        }
        #endregion

        public static void Profiler_Enable(bool value)
        {
            // Writes Profiler.enabled only when the value differs, so repeated calls with the same
            // flag change nothing.
            if (UnityEngine.Profiling.Profiler.enabled != value)
                UnityEngine.Profiling.Profiler.enabled = value;
        }

        public static void ProfilerSample_Init(bool enableSample, bool enableFormat)
        {
            /*
             * 必须和ProfilerSample静态构造的声明保持一致，而不能只是重设静态属性，
             * 这是因为该类使用了泛型加速必须，它的静态构造会再次执行从而重置属性
             */
            ProfilerSample.EnableProfilerSample = enableSample;
            ProfilerSample.EnableFormatStringOutput = enableFormat;
        }

        #region Hub消息相关

        /// <summary>
        /// 往教学字幕条进行推广文本
        /// </summary>
        /// <param name="message"></param>
        public static void SendHorseLampMessage(string message)
        {
            // Every wrapper in this region looks up SystemMsgTip.Instacne on each call. Where an
            // Add call takes a bool, the plain variants pass false and the MergeMsg variants pass
            // true.
            VELNOZO.SystemMsgTip.Instacne.PushMsgToLamp(message);
        }

        /// <summary>
        /// 往屏幕中间字幕条进行推广文本
        /// </summary>
        /// <param name="message"></param>
        public static void SendMidHorseLampMessage(string message)
        {
            VELNOZO.SystemMsgTip.Instacne.PushMidMsgToLamp(message);
        }

        /// <summary>
        /// 发送系统黑底消息	(不合并)	VELNOZO.EM_SysMsgMainType.ShowMerge_OneRow
        /// </summary>
        /// <param name="message"></param>
        public static void SendSystemNotify(string message)
        {
            VELNOZO.SystemMsgTip.Instacne.AddSystemNotify(message, false);
        }

        /// <summary>
        /// 发送系统黑底消息	(合并)		VELNOZO.EM_SysMsgMainType.ShowMerge_Merge
        /// </summary>
        /// <param name="message"></param>
        public static void SendSystemNotifyMergeMsg(string message)
        {
            VELNOZO.SystemMsgTip.Instacne.AddSystemNotify(message, true);
        }

        /// <summary>
        /// 发送玩家白底信息		(不合并)	VELNOZO.EM_SysMsgMainType.ShowMergeEx_Msg
        /// </summary>
        /// <param name="message"></param>
        public static void SendPlayerNotify(string message)
        {
            VELNOZO.SystemMsgTip.Instacne.AddPlayerNotify(message, false);
        }

        /// <summary>
        /// 发送彩字信息				(不合并)	VELNOZO.EM_SysMsgMainType.ShowMergeEx_Color
        /// </summary>
        /// <param name="message"></param>
        public static void SendPlayerColorNotify(string message, int addCondition)
        {
            // Passes addCondition through untouched with a fixed false flag; this class has no
            // merging variant of the colour notice.
            VELNOZO.SystemMsgTip.Instacne.AddPlayerColorNotify(message, addCondition, false);
        }

        /// <summary>
        /// 发送玩家白底信息
        /// </summary>
        /// <param name="msg"></param>
        public static void SendPlayerNotifyMergeMsg(string msg)
        {
            VELNOZO.SystemMsgTip.Instacne.AddPlayerNotify(msg, true);
        }

        /// <summary>
        /// 发送玩家黄底信息		(支持合并)	VELNOZO.EM_SysMsgMainType.ShowMergeEx_Warn
        /// </summary>
        /// <param name="message"></param>
        public static void SendPlayerWarning(string message)
        {
            VELNOZO.SystemMsgTip.Instacne.AddPlayerWarnNotify(message);
        }

        /// <summary>
        /// 设置增加货币方式以及货币量
        /// </summary>
        /// <param name="iconName"></param>
        /// <param name="num"></param>
        public static void SendAddMoneyNotify(string iconName, string num)
        {
            VELNOZO.SystemMsgTip.Instacne.AddMoneyNotify(iconName, num);
        }

        /// <summary>
        /// 经验暴击黄字提示(支持合并)	VELNOZO.EM_SysMsgMainType.ShowMergeEx_Warn
        /// </summary>
        /// <param name="message"></param>
        public static void SendPlayerEXPCrit(string message, int addCondition)
        {
            VELNOZO.SystemMsgTip.Instacne.AddPlayerEXPCrit(message, addCondition);
        }

        public static void SendPlayerComnon(string message, int addCondition)
        {
            VELNOZO.SystemMsgTip.Instacne.AddComnonMsg(message, addCondition);
        }

        public static void SendServerErrorOnEditor(string mesg)
        {
            // Shows the message in an error box through the VELNOZO manager; nothing here checks
            // whether it is running in the editor.
            VELNOZO.VELNOZOManager.Instance.ShowErrorBox(mesg);
        }


        /// <summary>
        /// 设置经验、金币、联盟币、活力等显示与隐藏 
        /// </summary>
        /// <param name="show">True表示显示 False表示隐藏</param>
        /// <param name="clearExitMsg">True清理已经存在的金钱类提示信息 False不清理</param>
        public static void SetMoneyMsgShowState(bool show, bool clearExitMsg)
        {
            VELNOZO.SystemMsgTip.Instacne.SetMoneyMsgShowState(show, clearExitMsg);
        }

        /// <summary>
        /// 获得消息管理器控件供自定义控制
        /// </summary>
        /// <returns></returns>
        public static VELNOZO.VELNOZOWidgetBase GetSystemMsgWidget()
        {
            // Hands out the live widget, so any changes the caller makes act on the shared message
            // display.
            return VELNOZO.SystemMsgTip.Instacne.Widget;
        }

        /// <summary>
        /// 关闭跑马小灯
        /// </summary>
        public static void CloseHorseRaceLampMsg()
        {
            VELNOZO.SystemMsgTip.Instacne.CloseHorseRaceLampMsg();
        }
        #endregion
    }


/*
 * 脚本事件
 */
public class GameInvokeInterface : SharedSingletonBehaviour<GameInvokeInterface>
{
    /// <summary>
    /// Each member's integer value is its slot in the Lua function table, and its name is the Lua
    /// function bound to that slot. New events must go before Max, and renaming a member changes
    /// which Lua function is bound.
    /// </summary>
    private enum InvokeEvent
    {
        OnHRefClick                 //超链接点击
      , OnScreenResolutionChange    //分辨率变化
        , OnLowMemory
      , OnMiniGmaeType                // 2025.5.28 添加字段
    ,    OnDouYinHandleFeedStatus    // 2025.7.31 抖音反馈界面操作加载新发现地图
      , Max
    };
    /// <summary>
    /// Null until SetTable runs; every event method checks it and drops the event while it is null.
    /// </summary>
    Lua.LuaFunctionTable _LuaFunctionTable;

    /// <summary>
    /// Last screen size seen, compared in each LateUpdate to detect a resolution change; Start
    /// seeds it so the first frame does not report one.
    /// </summary>
    protected int m_ScreenWidth;						//屏幕宽度
    protected int m_ScreenHeight;						//屏幕高度

    void Start()
    {
        m_ScreenWidth = UnityEngine.Screen.width;
        m_ScreenHeight = UnityEngine.Screen.height;
    }

    /// <summary>
    /// Builds a table of Max slots from the named Lua table and binds slot i to the function named
    /// after InvokeEvent i, e.g. slot 0 to "OnHRefClick". Calling it again replaces the previous
    /// table.
    /// </summary>
    public void SetTable(string name)
    {
        int max = (int)InvokeEvent.Max;

        _LuaFunctionTable = new Lua.LuaFunctionTable(LuaClient.GetMainState().GetTable(name, true), max);

        for (int i = 0; i < max; ++i)
        {
            _LuaFunctionTable.SetMethod(i, ((InvokeEvent)i).ToString());
        }
    }

    public void OnTouchLink(string name, string args)
    {
        int id = (int)InvokeEvent.OnHRefClick;

        // Checks Callable so that a Lua table without this function is skipped rather than called.
        if (_LuaFunctionTable != null && _LuaFunctionTable.Callable(id))
        {
            _LuaFunctionTable.Call<string, string>(id, name, args);
        }
    }
    public void OnMiniGanmeType(string typeName)
    {
        int id = (int)InvokeEvent.OnMiniGmaeType;
        if (_LuaFunctionTable != null && _LuaFunctionTable.Callable(id))
        {
            _LuaFunctionTable.Call<string>(id, typeName);
        }
    }

    public void OnDouYinHandleFeedStatus(int typeName)
    {
        int id = (int)InvokeEvent.OnDouYinHandleFeedStatus;
        if (_LuaFunctionTable != null && _LuaFunctionTable.Callable(id))
        {
            _LuaFunctionTable.Call<int>(id, typeName);
        }
    }

    void OnResolutionChanged()
    {
        // Reacts only when either dimension differs from the cached size. Lua receives old width,
        // old height, new width and new height, e.g. 1920, 1080, 1080, 1920 after a rotation.
        if (m_ScreenWidth != UnityEngine.Screen.width || m_ScreenHeight != UnityEngine.Screen.height) {
            int id = (int)InvokeEvent.OnScreenResolutionChange;

            if (_LuaFunctionTable != null && _LuaFunctionTable.Callable(id)) {
                _LuaFunctionTable.Call<int, int, int, int>(id, m_ScreenWidth, m_ScreenHeight, UnityEngine.Screen.width, UnityEngine.Screen.height);

            }
            // The cache is updated even when no Lua handler exists, so a handler bound later only
            // hears about changes made after that point.
            m_ScreenWidth = UnityEngine.Screen.width;
            m_ScreenHeight = UnityEngine.Screen.height;
        }
    }

    public void OnLowMemory()
    {
        int id = (int)InvokeEvent.OnLowMemory;

        if (_LuaFunctionTable != null && _LuaFunctionTable.Callable(id))
        {
            _LuaFunctionTable.Call(id);

        }
    }

    //在frame最后，比如：
    //    ScrollWidget在Update时更新了UI状态
    //Event在update中逻辑错误，会导致问题
    //每次都调用Screen.width会gc，不过gc量不大
    void LateUpdate()
    {
        OnResolutionChanged();
    }
}

/*
 * MessageInterface
 * 消息分发
 */
public static class MessageInterface
{
    /// <summary>
    /// Hands all arguments to the dispatcher as one array. The overload below passes null instead
    /// of an empty array, so handlers of messages sent without arguments get null.
    /// </summary>
    public static void SendMessage(int type, params object[] parms)
    {
        MessageSystem.MsgDispatcher.Instance.Execute(type, parms);
    }

    public static void SendMessage(int type)
    {
        MessageSystem.MsgDispatcher.Instance.Execute(type, null);
    }

    /// <summary>
    /// 延时消息处理
    /// </summary>
    /// <param name="type"></param>
    public static void SendMessageDelay(int type)
    {
        // Adds the message to the dispatcher's delay queue instead of executing it now; when it
        // runs is decided by the dispatcher.
        MessageSystem.MsgDispatcher.Instance.AddDelayEventQueue(type, null);
    }

    /// <summary>
    /// 延时消息处理
    /// </summary>
    /// <param name="type"></param>
    /// <param name="parms"></param>
    public static void SendMessageDelay(int type, params object[] parms)
    {
        MessageSystem.MsgDispatcher.Instance.AddDelayEventQueue(type, parms);
    }

    public static void AddEventListener(int type, MessageSystem.MsgDispatcher.EventHandler eventHandle)
    {
        MessageSystem.MsgDispatcher.Instance.AddEvent(type, eventHandle);
    }

    public static void RemoveEventListener(int type, MessageSystem.MsgDispatcher.EventHandler eventHandle)
    {
        MessageSystem.MsgDispatcher.Instance.RemoveEvent(type, eventHandle);
    }
}

/// <summary>
/// ColorSettings 参照系统相关
/// </summary>
public class ColorSettings : Common.Singleton<ColorSettings>, Common.IGameStateListener
{
    /// <summary>
    /// Relative path, joined with the writable game path in StartupApplication.
    /// </summary>
    public const string cDataPath = "config/setting/color_alias.bytes";

    /// <summary>
    /// 保存颜色表的结构体
    /// </summary>
    public class ColorAlias
    {
        /// <summary>
        /// Built from the colour at load time as "#" plus eight hex digits.
        /// </summary>
        public string color_code;
        /// <summary>
        /// RGBA
        /// </summary>
        public Color color;
    }

    /// <summary>
    /// string.Format pattern for rich text, e.g. Format(cColorFMT, "#FF0000FF", "Hi") gives
    /// &lt;color=#FF0000FF&gt;Hi&lt;/color&gt;.
    /// </summary>
    public const string cColorFMT = "<color={0}>{1}</color>";

    /// <summary>
    /// Null before StartupApplication runs, and also when the data file could not be read.
    /// </summary>
    private System.Collections.Generic.Dictionary<string, ColorAlias> mColorAlias;

    public void StartupApplication()
    {
        mColorAlias = ReadColorAlias(FileSystem.GamePath.writablePath, cDataPath);
    }

    public void EnterGameState()
    {
    }

    public void LeaveGameState()
    {
    }

    public void QuitApplication()
    {
    }

    public void GetColor(string name, out Color color)
    {
        ColorAlias ca;
        // An unknown name logs an error and falls back to white instead of throwing.
        if (!mColorAlias.TryGetValue(name, out ca))
        {
            UnityEngine.Debug.LogErrorFormat("unable to find ColorAlias {0}", name);
            color = Color.white;
            return;
        }
        color = ca.color;
    }

    /// <summary>
    /// Lookup order is alias first, then a literal code starting with #, then white. For example,
    /// "#00FF00FF" that is not an alias comes back as given, while an unknown plain name gives
    /// #ffffffff.
    /// </summary>
    public string GetColorCode(string name)
    {
        ColorAlias ca;
        if (mColorAlias.TryGetValue(name, out ca))
        {
            return ca.color_code;
        }
        else if (name.StartsWith("#"))
        {
            return name;
        }
        return "#ffffffff";
    }

    public string[] GetAllColorCode()
    {
        // Appends a comma after every code and then splits on commas, so the result ends with one
        // empty element, e.g. two codes give three entries.
        string arrTemps = "";
        foreach (ColorAlias ca in mColorAlias.Values)
        {
            // Every entry is visited whatever its alias, in the dictionary's enumeration order.
            arrTemps = arrTemps + ca.color_code + ",";
        }
        return arrTemps.Split(',');
    }
    /// <summary>
    /// 读取FINAL文字颜色，文件过大，不适合Lua接口
    /// </summary>
    public static Dictionary<string, ColorAlias> ReadColorAlias(string filepath, string filename)
    {
        Dictionary<string, ColorAlias> colorDictionary = new Dictionary<string, ColorAlias>();
        var arrayByte = ConfigData.DataLoader.ReadData(filepath, filename);
        // Returns null, not an empty dictionary, when the loader has no data.
        if (null == arrayByte) return null;

        System.IO.MemoryStream ms = new System.IO.MemoryStream(arrayByte);
        System.IO.BinaryReader reader = new System.IO.BinaryReader(ms);

        // The layout is an Int32 count, then for each entry a length-prefixed BinaryReader string
        // followed by four Single values. A file holding fewer entries than the count promises
        // throws EndOfStreamException.
        int datalen = reader.ReadInt32();
        for (int i = 0; i < datalen; i++)
        {
            ColorAlias color = new ColorAlias();

            string alias = reader.ReadString();
            // C# evaluates constructor arguments left to right, so the four reads fill r, g, b and
            // a in that order.
            color.color = new Color(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
            // ToHtmlStringRGBA gives eight uppercase hex digits, e.g. (1, 0, 0, 1) becomes
            // #FF0000FF.
            color.color_code = "#" + ColorUtility.ToHtmlStringRGBA(color.color);

            // Dictionary.Add throws ArgumentException on a duplicate alias, so the whole load
            // fails rather than keeping either entry.
            colorDictionary.Add(alias, color);
        }

        reader.Close();
        ms.Close();

        return colorDictionary;
    }
}

/// <summary>
/// 系统
/// </summary>
public static class ApplicationInterface
{
    /// <summary>
    /// 设置事件监听处理table
    /// </summary>
    public static void SetEventHandleTable(string name)
    {
        // Goes to the ScriptEventInterface singleton, not to GameInvokeInterface.SetTable.
        Singleton<ScriptEventInterface>.Instance().SetTable(name);
    }
}


public static class MemoryInterface
{

    public static void OnLowMemory()
    {
        // Pools are cleared first, so objects they held are no longer referenced by them when the
        // asset unload pass runs.
        ClearObjectPools();
        UnloadUnusedAssets();
    }

    public static void ClearObjectPools()
    {
        Pools.ObjectPoolStatistics.ClearObjectPools();
    }

    /*
     * 如果没有强制要求，不要使用该方法！！！因为它会同步加载资源
     */
    public static void UnloadUnusedAssets()
    {
        // A Lua collection step and a full collect run before assets are released, so assets
        // referenced only by collected Lua objects can be freed in the same pass.
        LuaInterface.LuaState lua = LuaClient.GetMainState();
        if (lua != null)
        {
            lua.StepCollect();
            lua.Collect();
        }

        /*
         * 单纯使用UnloadUnusedAssets无法清除车辆的DragonBones.ObjectPool，需通知释放，只有清除所有依赖
         * 点资源的对象后，才能彻底释放该资源。
         * 可将现在UnloadUnusedAssets分为两块，除了Resources.UnloadUnusedAssets的其他释放不再通知各个模块，让
         * 它们自己去处理。
         */
        ReleaseAssetController.UnloadUnusedAssets();

        // Finishes, after all the native cleanup, by raising the Lua OnLowMemory event when the
        // invoke component exists.
        if (GameInvokeInterface.Instance != null)
            GameInvokeInterface.Instance.OnLowMemory();
    }
}

/// <summary>
/// PerformanceSettings是能力的配置，不代表能力的实现
/// PerformanceInterface是能力实现
/// </summary>
public class PerformanceSetting
{
    public class LoadSetting
    {
        public int gamePlayLoadAssetMaxCount = 4;
        public int loadMapLoadAssetMaxCount = 8;
    }

    public class PoolSetting
    {
        public int loadMapInstantiateHitMaxCount = 4;
        /// <summary>
        /// The load-map time budget is one second (1000 ms), while the gameplay budget is
        /// oneFrameTimeInMilliseconds, about 50 ms.
        /// </summary>
        public double loadMapInstantiateHitMaxTime = oneSecondInMilliseconds;
        public int gamePlayInstantiateHitMaxCount = 2;
        public double gamePlayInstantiateHitMaxTime = oneFrameTimeInMilliseconds;
    }

    public class GameObjectSetting
    {
        public int loadMapInstantiateHitMaxCount = 4;
        public double loadMapInstantiateHitMaxTime = oneSecondInMilliseconds;
        public int gamePlayInstantiateHitMaxCount = 2;
        public double gamePlayInstantiateHitMaxTime = oneFrameTimeInMilliseconds; // 和帧率相关
    }

    public class SkillSetting
    {
        /// <summary>
        /// Zero by default; Apply copies it into the static PerformanceInterface field, which is
        /// the only effect this class has.
        /// </summary>
        public float collideEffectInterval = 0;

        public void Apply()
        {
            PerformanceInterface.SkillEffects_CollideEffect_Interval = collideEffectInterval;
        }
    }

    public string name;
    private const double oneSecondInMilliseconds = 1000d;
    /// <summary>
    /// 1000 times 0.05f, with the float widened to double, so the value is about 50.0000007 rather
    /// than exactly 50, matching a 20 fps frame.
    /// </summary>
    private const double oneFrameTimeInMilliseconds = oneSecondInMilliseconds * 0.05f;
    public float targetFrameRatePercent = 1.0f;
    /// <summary>
    /// Each instance creates its own sub-setting objects, so editing one PerformanceSetting does
    /// not change another's values.
    /// </summary>
    public LoadSetting loadSetting = new LoadSetting();
    public PoolSetting poolSetting = new PoolSetting();
    public GameObjectSetting gameObjectSetting = new GameObjectSetting();
    public SkillSetting skillSetting = new SkillSetting();

    public void Apply()
    {
    }
}

/// <summary>
/// Serializable, so Unity can store these fields in serialized data; the defaults below apply to
/// newly created instances.
/// </summary>
[System.Serializable]
public class CachedAssetGroupDynamicOverride
{
    public eCachedAssetGroupDynamicID m_CacheID = eCachedAssetGroupDynamicID.eCAGD_PLAYER;
    public int m_CacheMAX = 4;
    public float m_TickTime = 0.1f;
    public float m_CullTime = 0.1f;
}
}
