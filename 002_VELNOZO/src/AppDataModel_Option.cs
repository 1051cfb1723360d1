using ConfigData;
using ActionSystem;
using EffectSystem;

public static class AppDataModel_Option
{
    #region Option

    /// <summary>
    /// Auto-registered options go first, then the hand-written ones.
    /// </summary>
    public static void RegOption()
    {
        RegOptionAuto();

        // Each option maps a string key to a callback that writes one static setting when the
        // option is set.
        AppDataModel.RegOption("option.WFDL.canRequestAbort", new AppDataModel.AppOption<bool>()
        {
            setOptionCallback = (flag) =>
            {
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

        // This key is accepted but its callback changes nothing.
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
        AppDataModel.RegOption("option.Application.backgroundLoadingPriority", new AppDataModel.AppOption<int>()
        {
            setOptionCallback = (flag) =>
            {
                // The int is cast straight to ThreadPriority, so it must be one of that enum's
                // values.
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

        AppDataModel.RegOption("option.NetTCP.sendMethodType", new AppDataModel.AppOption<int>()
        {
            setOptionCallback = (flag) =>
            {
                // The int must match a NetTCPSendMethodType value.
                NetWorkUnit.NetTCP.sendMethodType = (NetWorkUnit.NetTCPSendMethodType)flag;
            },
        });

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

        AppDataModel.RegOption("option.QualitySettings.qualityLevel", new AppDataModel.AppOption<int>()
        {
            setOptionCallback = (qualityLevel) =>
            {
                // The level indexes the project's quality list, so it must lie within that list.
                UnityEngine.QualitySettings.SetQualityLevel(qualityLevel);
            },
        });

        AppDataModel.RegOption("option.Application.targetFrameRate", new AppDataModel.AppOption<int>()
        {
            setOptionCallback = (flag) =>
            {
                // Unity treats -1 as the platform default frame rate.
                UnityEngine.Application.targetFrameRate = flag;
            },
        });
    }

    /// <summary>
    /// Each entry stores the current static value as cacheValue at registration, so registration
    /// order against any earlier changes decides what is cached.
    /// </summary>
    public static void RegOptionAuto()
    {
        // Same pattern for every entry: the setter writes the static field and cacheValue reads it
        // once now.
        AppDataModel.RegOption("option.PoolSystem.CachedAssetGroupDynamic.m_TickTime", new AppDataModel.AppOption<float>()
        {
            setOptionCallback = (inputData) => PoolSystem.CachedAssetGroupDynamic.m_TickTime = (float)inputData,
            cacheValue = (float)PoolSystem.CachedAssetGroupDynamic.m_TickTime,
        });
        AppDataModel.RegOption("option.PoolSystem.CachedAssetGroupDynamic.m_MinStayTime", new AppDataModel.AppOption<float>()
        {
            setOptionCallback = (inputData) => PoolSystem.CachedAssetGroupDynamic.m_MinStayTime = (float)inputData,
            cacheValue = (float)PoolSystem.CachedAssetGroupDynamic.m_MinStayTime,
        });
        AppDataModel.RegOption("option.CameraAdaptation.MinTargetAspect", new AppDataModel.AppOption<float>()
        {
            setOptionCallback = (inputData) => CameraAdaptation.MinTargetAspect = (float)inputData,
            cacheValue = (float)CameraAdaptation.MinTargetAspect,
        });
        AppDataModel.RegOption("option.CameraAdaptation.MaxTargetAspect", new AppDataModel.AppOption<float>()
        {
            setOptionCallback = (inputData) => CameraAdaptation.MaxTargetAspect = (float)inputData,
            cacheValue = (float)CameraAdaptation.MaxTargetAspect,
        });
        AppDataModel.RegOption("option.CameraAdaptation.EnableAdaptation", new AppDataModel.AppOption<bool>()
        {
            setOptionCallback = (inputData) => CameraAdaptation.EnableAdaptation = (bool)inputData,
            cacheValue = (bool)CameraAdaptation.EnableAdaptation,
        });
        AppDataModel.RegOption("option.LockViewAnchors.MinAspect", new AppDataModel.AppOption<float>()
        {
            setOptionCallback = (inputData) => LockViewAnchors.MinAspect = (float)inputData,
            cacheValue = (float)LockViewAnchors.MinAspect,
        });
        AppDataModel.RegOption("option.LockViewAnchors.EnableMinAspect", new AppDataModel.AppOption<bool>()
        {
            setOptionCallback = (inputData) => LockViewAnchors.EnableMinAspect = (bool)inputData,
            cacheValue = (bool)LockViewAnchors.EnableMinAspect,
        });
        AppDataModel.RegOption("option.FightUnit.FightCamera.MinTargetFOV", new AppDataModel.AppOption<float>()
        {
            setOptionCallback = (inputData) => FightUnit.FightCamera.MinTargetFOV = (float)inputData,
            cacheValue = (float)FightUnit.FightCamera.MinTargetFOV,
        });
        AppDataModel.RegOption("option.FightUnit.FightCamera.MaxTargetFOV", new AppDataModel.AppOption<float>()
        {
            setOptionCallback = (inputData) => FightUnit.FightCamera.MaxTargetFOV = (float)inputData,
            cacheValue = (float)FightUnit.FightCamera.MaxTargetFOV,
        });
        AppDataModel.RegOption("option.FightUnit.FightCamera.MaxAspect", new AppDataModel.AppOption<float>()
        {
            setOptionCallback = (inputData) => FightUnit.FightCamera.MaxAspect = (float)inputData,
            cacheValue = (float)FightUnit.FightCamera.MaxAspect,
        });
        AppDataModel.RegOption("option.FightUnit.FightCamera.EnableAdjustAspect", new AppDataModel.AppOption<bool>()
        {
            setOptionCallback = (inputData) => FightUnit.FightCamera.EnableAdjustAspect = (bool)inputData,
            cacheValue = (bool)FightUnit.FightCamera.EnableAdjustAspect,
        });
        AppDataModel.RegOption("option.EntitySystem.DragonBonesConfig.s_UseHeadIcon", new AppDataModel.AppOption<bool>()
        {
            setOptionCallback = (inputData) => EntitySystem.DragonBonesConfig.s_UseHeadIcon = (bool)inputData,
            cacheValue = (bool)EntitySystem.DragonBonesConfig.s_UseHeadIcon,
        });
        // These shader type and priority values are plain ints passed through with no range check.
        AppDataModel.RegOption("option.ActionSystem.SpineActor.s_shaderTypeLessEqual", new AppDataModel.AppOption<int>()
        {
            setOptionCallback = (inputData) => SpineActor.s_shaderTypeLessEqual = (int)inputData,
            cacheValue = (int)SpineActor.s_shaderTypeLessEqual,
        });
        AppDataModel.RegOption("option.ActionSystem.SpineActor.s_shaderTypeAlways", new AppDataModel.AppOption<int>()
        {
            setOptionCallback = (inputData) => SpineActor.s_shaderTypeAlways = (int)inputData,
            cacheValue = (int)SpineActor.s_shaderTypeAlways,
        });
        AppDataModel.RegOption("option.ActionSystem.SpineActor.s_UISpineLoadPriority", new AppDataModel.AppOption<int>()
        {
            setOptionCallback = (inputData) => SpineActor.s_UISpineLoadPriority = (int)inputData,
            cacheValue = (int)SpineActor.s_UISpineLoadPriority,
        });
        AppDataModel.RegOption("option.ActionSystem.UISpineActor.s_UISpineAlwaysMult", new AppDataModel.AppOption<bool>()
        {
            setOptionCallback = (inputData) => UISpineActor.s_UISpineAlwaysMult = (bool)inputData,
            cacheValue = (bool)UISpineActor.s_UISpineAlwaysMult,
        });
        AppDataModel.RegOption("option.VELNOZO.VELNOZOWindowBase.ForbidApplySafeArea", new AppDataModel.AppOption<bool>()
        {
            setOptionCallback = (inputData) => VELNOZO.VELNOZOWindowBase.ForbidApplySafeArea = (bool)inputData,
            cacheValue = (bool)VELNOZO.VELNOZOWindowBase.ForbidApplySafeArea,
        });
    }

    #endregion
}
