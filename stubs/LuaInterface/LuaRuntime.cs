// tolua replacement (on KeraLua's native Lua 5.4): the Lua half of the class system, run once per state.
namespace LuaInterface
{
    static class LuaRuntime
    {
        // Returns a table of helpers. C# callbacks never raise Lua errors themselves (a native
        // longjmp through managed frames crashes .NET): they return MARK and a message, and the
        // closure made by wrap raises the error from Lua.
        public const string Source = @"
local rawget, rawset, rawequal, error, select, type, getmetatable, setmetatable, tostring, ipairs =
      rawget, rawset, rawequal, error, select, type, getmetatable, setmetatable, tostring, ipairs
local MARK = {}
local R = { MARK = MARK }
local function chk(...)
  if rawequal((...), MARK) then error(select(2, ...), 2) end
  return ...
end
function R.wrap(f) return function(...) return chk(f(...)) end end

local function index(o, k)
  local cls = getmetatable(o)
  while cls do
    local v = rawget(cls, k)
    if v ~= nil then return v end
    v = rawget(cls, '.get')[k]
    if v then return v(o) end
    if type(k) == 'number' then v = rawget(cls, '.geti') if v then return v(o, k) end end
    cls = rawget(cls, '.base')
  end
end

local function newindex(o, k, v)
  local cls = getmetatable(o)
  while cls do
    local s = rawget(cls, '.set')[k]
    if s then return s(o, v) end
    if rawget(cls, '.get')[k] then error('property ' .. tostring(k) .. ' is read-only', 2) end
    if type(k) == 'number' then s = rawget(cls, '.seti') if s then return s(o, k, v) end end
    cls = rawget(cls, '.base')
  end
  error('field or property ' .. tostring(k) .. ' does not exist', 2)
end

-- Static members: reached on the class table itself.
local static = {}
function static.__index(t, k)
  local cls = t
  while cls do
    local v = rawget(cls, k)
    if v ~= nil then return v end
    v = rawget(cls, '.get')[k]
    if v then return v() end
    cls = rawget(cls, '.base')
  end
end
function static.__newindex(t, k, v)
  local cls = t
  while cls do
    local s = rawget(cls, '.set')[k]
    if s then return s(t, v) end
    if rawget(cls, '.get')[k] then error('property ' .. tostring(k) .. ' is read-only', 2) end
    cls = rawget(cls, '.base')
  end
  rawset(t, k, v)
end

local classes = {}
local metas = { '__eq', '__tostring', '__call', '__add', '__sub', '__len', '__lt', '__le', '__concat', '__unm' }
function R.newclass(name, gc)
  local c = { ['.get'] = {}, ['.set'] = {}, ['.own'] = {}, ['.name'] = name, __index = index, __newindex = newindex, __gc = gc }
  classes[#classes + 1] = c
  return setmetatable(c, static)
end
function R.reg(c, name, f)
  rawset(c, name, f)
  if type(name) == 'string' and name:sub(1, 2) == '__' then rawget(c, '.own')[name] = true end
end
-- Metamethods are looked up raw, so each class gets the nearest base's own ones copied in.
function R.inherit()
  for _, c in ipairs(classes) do
    local own = rawget(c, '.own')
    for _, m in ipairs(metas) do
      if not own[m] then
        local b, v = rawget(c, '.base'), nil
        while b and v == nil do
          if rawget(b, '.own')[m] then v = rawget(b, m) end
          b = rawget(b, '.base')
        end
        rawset(c, m, v)
      end
    end
  end
end
function R.bindthis(o, get, set)
  return setmetatable({}, { __index = function(_, k) return get(o, k) end, __newindex = function(_, k, v) set(o, k, v) end })
end
function R.get(t, k) return t[k] end
function R.path(name)
  local v = _G
  for part in name:gmatch('[^%.]+') do
    if type(v) ~= 'table' and type(v) ~= 'userdata' then return nil end
    v = v[part]
  end
  return v
end
-- print writes to the engine's log, as tolua's does.
function R.print(log)
  return function(...)
    local t = {}
    for i = 1, select('#', ...) do t[i] = tostring((select(i, ...))) end
    log(table.concat(t, '\t'))
  end
end
function R.traceback(e) return debug.traceback(tostring(e), 2) end
function R.searcher(readfile)
  return function(name)
    local path = name:gsub('%.', '/')
    local text = readfile(path)
    if not text then return '\n\tno Lua file ' .. path .. ' in the search paths or bundles' end
    return assert(load(text, '@' .. path .. '.lua')), path
  end
end
return R
";
    }
}
