/*
 * Registers named runtime options with AppDataModel. Each entry pairs a string key with a typed
 * AppOption whose setOptionCallback writes the received value into a static field or a Unity
 * engine setting. RegOption calls RegOptionAuto first and then registers its own hand-written
 * entries, so the auto entries are registered before the rest. The auto entries also record the
 * member's current value as cacheValue; the hand-written entries set only a callback. When the
 * callbacks fire is up to AppDataModel; this class only fills its registry.
 */
using ConfigData;
using ActionSystem;
using EffectSystem;

public static class AppDataModel_Option
{
    #region Option

    /// <summary>
    /// Registers every option in this class in written order: the RegOptionAuto group first, then
    /// each key below.
    /// </summary>
    public static void RegOption()
    {
        RegOptionAuto();

        AppDataModel.RegOption("option.WFDL.canRequestAbort", new AppDataModel.AppOption<bool>()
        {
            setOptionCallback = (flag) =>
            {
                // The bool is copied straight into the loader's static flag, so it affects
                // requests that read the flag after the callback has run.
                UpdateSystem.WWWLoader.canUnityWebRequestAbort = flag;
            },
        });

        AppDataModel.RegOption("option.GameEffectMgr.SyncLoad", new AppDataModel.AppOption<bool>()
        {
            setOptionCallback = (flag) =>
            {
                GameEffectMgr.syncLoadFlag = flag;
            },
        });

        AppDataModel.RegOption("option.LuaConst.enableProfiler", new AppDataModel.AppOption<bool>()
        {
            setOptionCallback = (flag) =>
            {
            },
        });
        AppDataModel.RegOption("option.UpdateDefines.enableLogUnityWebRequestError", new AppDataModel.AppOption<bool>()
        {
            setOptionCallback = (flag) =>
            {
                UpdateSystem.UpdateDefines.enableLogUnityWebRequestError = flag;
            },
        });
        // The int is cast directly to UnityEngine.ThreadPriority. C# enum casts do not validate,
        // so a number outside Low 0, BelowNormal 1, Normal 2 and High 4 is still assigned.
        AppDataModel.RegOption("option.Application.backgroundLoadingPriority", new AppDataModel.AppOption<int>()
        {
            setOptionCallback = (flag) =>
            {
                UnityEngine.Application.backgroundLoadingPriority = (UnityEngine.ThreadPriority)flag;
            },
        });
        AppDataModel.RegOption("option.LuaConst.enableStepCollect", new AppDataModel.AppOption<bool>()
        {
            setOptionCallback = (flag) =>
            {
                LuaConst.enableStepCollect = flag;
            },
        });

        // This uses the same unchecked cast, so the int must equal the underlying value of a
        // NetWorkUnit.NetTCPSendMethodType member to select a defined send method.
        AppDataModel.RegOption("option.NetTCP.sendMethodType", new AppDataModel.AppOption<int>()
        {
            setOptionCallback = (flag) =>
            {
                NetWorkUnit.NetTCP.sendMethodType = (NetWorkUnit.NetTCPSendMethodType)flag;
            },
        });

        // No clamping happens here, so zero or negative values reach NetTCP.maxSendBytesPerTick
        // unchanged.
        AppDataModel.RegOption("option.NetTCP.maxSendBytesPerTick", new AppDataModel.AppOption<int>()
        {
            setOptionCallback = (flag) =>
            {
                NetWorkUnit.NetTCP.maxSendBytesPerTick = flag;
            },
        });
        AppDataModel.RegOption("option.RawFile.isCheckKeyCRC", new AppDataModel.AppOption<bool>()
        {
            setOptionCallback = (flag) =>
            {
                RawFile.s_IsCheckKeyCRC = flag;
            },
        });

        AppDataModel.RegOption("option.Lua.dumpStack", new AppDataModel.AppOption<bool>()
        {
            setOptionCallback = (flag) =>
            {
                Lua.LuaManager.dumpStack = flag;
            },
        });

        AppDataModel.RegOption("option.RendererGroup.safeMode", new AppDataModel.AppOption<bool>()
        {
            setOptionCallback = (flag) =>
            {
                RendererGroup.safeMode = flag;
            },
        });

        // SetQualityLevel takes an index into the project's list of quality levels, not a named
        // level, and the value is passed through without a bounds check.
        AppDataModel.RegOption("option.QualitySettings.qualityLevel", new AppDataModel.AppOption<int>()
        {
            setOptionCallback = (qualityLevel) =>
            {
                UnityEngine.QualitySettings.SetQualityLevel(qualityLevel);
            },
        });

        // Unity treats -1 here as the platform's default frame rate.
        AppDataModel.RegOption("option.Application.targetFrameRate", new AppDataModel.AppOption<int>()
        {
            setOptionCallback = (flag) =>
            {
                UnityEngine.Application.targetFrameRate = flag;
            },
        });
    }

    /// <summary>
    /// Every entry follows one pattern: the lambda assigns the incoming value to the same static
    /// member that is read into cacheValue. cacheValue therefore holds the member's value at the
    /// moment RegOptionAuto runs. For example, if CameraAdaptation.MinTargetAspect is 1.5 at
    /// registration and a callback later sets it to 1.7, the initializer here still stored 1.5.
    /// </summary>
    public static void RegOptionAuto()
    {
        AppDataModel.RegOption("option.PoolSystem.CachedAssetGroupDynamic.m_TickTime", new AppDataModel.AppOption<float>()
        {
            setOptionCallback = (inputData) => PoolSystem.CachedAssetGroupDynamic.m_TickTime = inputData,
            cacheValue = PoolSystem.CachedAssetGroupDynamic.m_TickTime,
        });
        AppDataModel.RegOption("option.PoolSystem.CachedAssetGroupDynamic.m_MinStayTime", new AppDataModel.AppOption<float>()
        {
            setOptionCallback = (inputData) => PoolSystem.CachedAssetGroupDynamic.m_MinStayTime = inputData,
            cacheValue = PoolSystem.CachedAssetGroupDynamic.m_MinStayTime,
        });
        // The min and max aspect options are set independently, and nothing here keeps
        // MinTargetAspect at or below MaxTargetAspect.
        AppDataModel.RegOption("option.CameraAdaptation.MinTargetAspect", new AppDataModel.AppOption<float>()
        {
            setOptionCallback = (inputData) => CameraAdaptation.MinTargetAspect = inputData,
            cacheValue = CameraAdaptation.MinTargetAspect,
        });
        AppDataModel.RegOption("option.CameraAdaptation.MaxTargetAspect", new AppDataModel.AppOption<float>()
        {
            setOptionCallback = (inputData) => CameraAdaptation.MaxTargetAspect = inputData,
            cacheValue = CameraAdaptation.MaxTargetAspect,
        });
        AppDataModel.RegOption("option.CameraAdaptation.EnableAdaptation", new AppDataModel.AppOption<bool>()
        {
            setOptionCallback = (inputData) => CameraAdaptation.EnableAdaptation = inputData,
            cacheValue = CameraAdaptation.EnableAdaptation,
        });
        AppDataModel.RegOption("option.LockViewAnchors.MinAspect", new AppDataModel.AppOption<float>()
        {
            setOptionCallback = (inputData) => LockViewAnchors.MinAspect = inputData,
            cacheValue = LockViewAnchors.MinAspect,
        });
        AppDataModel.RegOption("option.LockViewAnchors.EnableMinAspect", new AppDataModel.AppOption<bool>()
        {
            setOptionCallback = (inputData) => LockViewAnchors.EnableMinAspect = inputData,
            cacheValue = LockViewAnchors.EnableMinAspect,
        });
        // The FOV pair is also independent, so a caller can set MinTargetFOV above MaxTargetFOV
        // without any check at this level.
        AppDataModel.RegOption("option.FightUnit.FightCamera.MinTargetFOV", new AppDataModel.AppOption<float>()
        {
            setOptionCallback = (inputData) => FightUnit.FightCamera.MinTargetFOV = inputData,
            cacheValue = FightUnit.FightCamera.MinTargetFOV,
        });
        AppDataModel.RegOption("option.FightUnit.FightCamera.MaxTargetFOV", new AppDataModel.AppOption<float>()
        {
            setOptionCallback = (inputData) => FightUnit.FightCamera.MaxTargetFOV = inputData,
            cacheValue = FightUnit.FightCamera.MaxTargetFOV,
        });
        AppDataModel.RegOption("option.FightUnit.FightCamera.MaxAspect", new AppDataModel.AppOption<float>()
        {
            setOptionCallback = (inputData) => FightUnit.FightCamera.MaxAspect = inputData,
            cacheValue = FightUnit.FightCamera.MaxAspect,
        });
        AppDataModel.RegOption("option.FightUnit.FightCamera.EnableAdjustAspect", new AppDataModel.AppOption<bool>()
        {
            setOptionCallback = (inputData) => FightUnit.FightCamera.EnableAdjustAspect = inputData,
            cacheValue = FightUnit.FightCamera.EnableAdjustAspect,
        });
        AppDataModel.RegOption("option.EntitySystem.DragonBonesConfig.s_UseHeadIcon", new AppDataModel.AppOption<bool>()
        {
            setOptionCallback = (inputData) => EntitySystem.DragonBonesConfig.s_UseHeadIcon = inputData,
            cacheValue = EntitySystem.DragonBonesConfig.s_UseHeadIcon,
        });
        // The key carries the ActionSystem prefix, while the code refers to SpineActor through the
        // using directive at the top of the file.
        AppDataModel.RegOption("option.ActionSystem.SpineActor.s_shaderTypeLessEqual", new AppDataModel.AppOption<int>()
        {
            setOptionCallback = (inputData) => SpineActor.s_shaderTypeLessEqual = inputData,
            cacheValue = SpineActor.s_shaderTypeLessEqual,
        });
        AppDataModel.RegOption("option.ActionSystem.SpineActor.s_shaderTypeAlways", new AppDataModel.AppOption<int>()
        {
            setOptionCallback = (inputData) => SpineActor.s_shaderTypeAlways = inputData,
            cacheValue = SpineActor.s_shaderTypeAlways,
        });
        AppDataModel.RegOption("option.ActionSystem.SpineActor.s_UISpineLoadPriority", new AppDataModel.AppOption<int>()
        {
            setOptionCallback = (inputData) => SpineActor.s_UISpineLoadPriority = inputData,
            cacheValue = SpineActor.s_UISpineLoadPriority,
        });
        AppDataModel.RegOption("option.ActionSystem.UISpineActor.s_UISpineAlwaysMult", new AppDataModel.AppOption<bool>()
        {
            setOptionCallback = (inputData) => UISpineActor.s_UISpineAlwaysMult = inputData,
            cacheValue = UISpineActor.s_UISpineAlwaysMult,
        });
        AppDataModel.RegOption("option.VELNOZO.VELNOZOWindowBase.ForbidApplySafeArea", new AppDataModel.AppOption<bool>()
        {
            setOptionCallback = (inputData) => VELNOZO.VELNOZOWindowBase.ForbidApplySafeArea = inputData,
            cacheValue = VELNOZO.VELNOZOWindowBase.ForbidApplySafeArea,
        });
    }

    #endregion
}
