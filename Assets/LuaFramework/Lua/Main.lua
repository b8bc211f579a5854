-- The Lua entry: GameManager runs this file, then calls Main.Enter. The game's own Lua scripts
-- are not part of this source; Main.Enter is where they would start.
Main = {}

function Main.Enter()
    print("Main.Enter")
end

-- LuaManager calls this after each scene load.
function OnLevelWasLoaded(level)
end
