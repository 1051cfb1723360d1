// Stand-in for ToLua's Lua-side runtime (tolua.lua and its class and value-type scripts), cut to what the bindings need:
// the error trampoline for C# functions, the class/static index events, typeof, print to the engine's log, and
// Vector2/3/4, Quaternion, Color as Lua tables.
namespace LuaInterface
{
    public partial class LuaState
    {
        /// <summary>Run once per state; gets the error marker, the type finder and the log, returns the function wrapper
        /// and the class tables' events.</summary>
        const string Prelude = @"
local MARK, gettype, log = ...
local rawget, rawset, getmetatable, setmetatable, error, select, type = rawget, rawset, getmetatable, setmetatable, error, select, type
unpack = unpack or table.unpack
loadstring = loadstring or load

local function check(a, ...)
    if a == MARK then error((...), 2) end
    return a, ...
end

-- every C# function reaches Lua through this: a C# error comes back as MARK, msg and is raised here, in Lua
local function wrap(cf)
    return function(...) return check(cf(...)) end
end

local function lookup(m, k)
    while m do
        local v = rawget(m, k)
        if v ~= nil then return v end
        local g = rawget(m, '.get')
        if g then
            local f = rawget(g, k)
            if f then return nil, f end
        end
        m = rawget(m, '.base')
    end
end

local function findset(m, k)
    while m do
        local s = rawget(m, '.set')
        if s then
            local f = rawget(s, k)
            if f then return f end
        end
        m = rawget(m, '.base')
    end
end

local function index(obj, k)
    if type(k) == 'number' then
        local geti = lookup(getmetatable(obj), '.geti')
        if geti then return geti(obj, k) end
    end
    local v, g = lookup(getmetatable(obj), k)
    if g then return g(obj) end
    return v
end

local function newindex(obj, k, v)
    local f = findset(getmetatable(obj), k)
    if f then return f(obj, v) end
    error(string.format('field or property %s does not exist', tostring(k)), 2)
end

local static = {}
static.__index = function(t, k)
    local g = rawget(t, '.get')
    g = g and rawget(g, k)
    if g then return g(t) end
    local base = rawget(t, '.base')
    if base then
        local v, bg = lookup(base, k)
        if bg then return bg(t) end
        return v
    end
end
static.__newindex = function(t, k, v)
    local f = findset(t, k)
    if f then return f(t, v) end
    rawset(t, k, v)
end
static.__call = function(t, ...)
    local new = t.New
    if new == nil then error('no constructor for ' .. tostring(rawget(t, '__name')), 2) end
    return new(...)
end

-- as Lua's print, to the engine's log (Debugger.Log)
function print(...)
    local r = {}
    for i = 1, select('#', ...) do r[i] = tostring((select(i, ...))) end
    log(table.concat(r, '\t'))
end

function typeof(x)
    if type(x) == 'table' then return rawget(x, '.type') end
    if type(x) == 'string' then return gettype(x) end
    return nil
end

local function valuetype(name, fields, default)
    local c = { __name = name }
    c.__index = c
    c.New = function(...)
        local v = {}
        for i = 1, #fields do v[fields[i]] = select(i, ...) or default[i] end
        return setmetatable(v, c)
    end
    c.Get = function(v) return unpack((function() local r = {} for i = 1, #fields do r[i] = v[fields[i]] end return r end)()) end
    c.__tostring = function(v)
        local r = {}
        for i = 1, #fields do r[i] = tostring(v[fields[i]]) end
        return '(' .. table.concat(r, ', ') .. ')'
    end
    c.__eq = function(a, b)
        for i = 1, #fields do if a[fields[i]] ~= b[fields[i]] then return false end end
        return true
    end
    local function op(f)
        return function(a, b)
            local v = {}
            for i = 1, #fields do
                local k = fields[i]
                v[k] = f(type(a) == 'table' and a[k] or a, type(b) == 'table' and b[k] or b)
            end
            return setmetatable(v, c)
        end
    end
    c.__add = op(function(x, y) return x + y end)
    c.__sub = op(function(x, y) return x - y end)
    c.__mul = op(function(x, y) return x * y end)
    c.__div = op(function(x, y) return x / y end)
    c.__unm = function(a) return op(function(x) return -x end)(a, 0) end
    setmetatable(c, { __call = function(_, ...) return c.New(...) end })
    _G[name] = c
    return c
end

local V3 = valuetype('Vector3', { 'x', 'y', 'z' }, { 0, 0, 0 })
V3.Magnitude = function(v) return math.sqrt(v.x * v.x + v.y * v.y + v.z * v.z) end
V3.Distance = function(a, b) return V3.Magnitude(a - b) end
valuetype('Vector2', { 'x', 'y' }, { 0, 0 })
valuetype('Vector4', { 'x', 'y', 'z', 'w' }, { 0, 0, 0, 0 })
valuetype('Quaternion', { 'x', 'y', 'z', 'w' }, { 0, 0, 0, 1 })
valuetype('Color', { 'r', 'g', 'b', 'a' }, { 0, 0, 0, 1 })
valuetype('Vector2Int', { 'x', 'y' }, { 0, 0 })
valuetype('Vector3Int', { 'x', 'y', 'z' }, { 0, 0, 0 })
valuetype('Ray', { 'origin', 'direction' }, { false, false })

return wrap, index, newindex, static
";
    }
}
