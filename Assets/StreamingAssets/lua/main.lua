-- Entry module (AppConfig "entry", default "main"), required by LuaManager once base data has loaded.
-- The C# side calls: Main() once, OnLevelWasLoaded(buildIndex) after each scene load, and the
-- LuaApplication handlers (GameModeManager binds them by LuaAppEvent name; each is optional).

LuaApplication = {}

function LuaApplication.onAppStart()
    print("lua: application started")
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
