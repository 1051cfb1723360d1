-- Entry module (AppConfig "entry", default "main"), required by LuaManager once base data has loaded.
-- The C# side calls: Main() once, OnLevelWasLoaded(buildIndex) after each scene load, and the
-- LuaApplication handlers (GameModeManager binds them by LuaAppEvent name; each is optional).
-- Messages travel as numbers (Framework.MessageInterface): the values of C#'s MessageSystem.GlobalEventType.

local GlobalEventType = {
    INIT_EVT_UPDATE_STARTIUPRESOURCES = 85,
    LUA_UPDATEFINISH = 89,
}

LuaApplication = {}

function LuaApplication.onAppStart()
    print("lua: application started")
    -- There is no resource update to run from here: tell the start that its start-up resources are
    -- ready (the update scene waits for the first message, the debug starts for the second).
    Framework.MessageInterface.SendMessage(GlobalEventType.INIT_EVT_UPDATE_STARTIUPRESOURCES)
    Framework.MessageInterface.SendMessage(GlobalEventType.LUA_UPDATEFINISH)
end

function LuaApplication.onAppPause() end
function LuaApplication.onAppResume() end
function LuaApplication.onQuitApplication() end
function LuaApplication.onEvent(...) end

function OnLevelWasLoaded(level)
    print("lua: level loaded", level)
end

function Main()
    -- C# classes are tables under their namespace; New constructs, ':' calls a method, '.' reads a property.
    local root = UnityEngine.GameObject.New("LuaRoot")
    root:SetActive(false)
    print("lua: Main", root.activeSelf)
end
