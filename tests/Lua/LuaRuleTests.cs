/*
 * Runs one Lua script that checks the ToLua behaviour other tests lean on. A userdata read twice
 * for the same object stays the same Lua value across garbage collection, and tables assigned to
 * EndPos and Limit read back field by field. A late-registered MonoBehaviour method is found on
 * both instances, and integer arguments keep full 64-bit precision while a fractional one is
 * refused. It ends by round-tripping ulong.MaxValue through the uint64 push and check calls.
 */
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Game.Tests.Lua
{
    /// <summary>各项工作所依赖的 ToLua 替身规则</summary>
    public class LuaRuleTests
    {
        [Fact]
        public void SameUserdataValueRoundTripsBaseLookupAnd64BitIds()
        {
            LuaState lua = LuaJobTests.NewLua();
            HuoyueAnimation wheel = new GameObject("wheel").AddComponent<HuoyueAnimation>();
            ScrollG scroll = new GameObject("list").AddComponent<ScrollG>();
            // 基类在派生类之后才注册，方法仍经派生类找到
            lua.BeginClass(typeof(MonoBehaviour), typeof(Behaviour));
            // GetName takes the object at stack slot 1, pushes its name and returns 1 to give Lua
            // one result; the script calls it as a method on wheel and through the class table on
            // scroll.
            lua.RegFunction("GetName", L =>
            {
                LuaDLL.lua_pushstring(L, ((Object)ToLua.ToObject(L, 1)).name);
                return 1;
            });
            lua.EndClass();
            // The two collections after dropping t check that a later read still yields one
            // consistent userdata whose tostring still names the object. 9007199254740993 is 2^53
            // + 1, which no double holds exactly, so its key survives only if it stays a 64-bit
            // integer; 3.0 is integral and accepted, 3.5 is not.
            lua.DoString(@"
                function check(wheel, scroll)
                    wheel:Play(function() end)
                    local t = wheel.Target
                    assert(rawequal(t, wheel.Target))
                    t = nil
                    collectgarbage()
                    collectgarbage()
                    assert(rawequal(wheel.Target, wheel.Target) and tostring(wheel.Target):find('wheel'))
                    wheel.EndPos = { x = 1.5, y = -2, z = 3 }
                    local p = wheel.EndPos
                    assert(p.x == 1.5 and p.y == -2 and p.z == 3)
                    wheel.Limit = { x = 4, y = 5 }
                    assert(wheel.Limit.x == 4 and wheel.Limit.y == 5)
                    assert(wheel:GetName() == 'wheel' and UnityEngine.MonoBehaviour.GetName(scroll) == 'list')
                    scroll:AddLuaItemData(9007199254740993, {})
                    scroll:AddLuaItemData(3.0, {})
                    local ok, err = pcall(scroll.AddLuaItemData, scroll, 3.5, {})
                    assert(not ok and err:find('int64 expected'), err)
                end");
            lua.GetFunction("check").Call(wheel, scroll);
            // The keys are looked up as long, so an id that had gone through a double would miss
            // here.
            Assert.True(scroll.LuaItems.ContainsKey(9007199254740993L) && scroll.LuaItems.ContainsKey(3L));
            // The value is pushed onto the top of lua.L, which index -1 then reads back.
            LuaDLL.tolua_pushuint64(lua.L, ulong.MaxValue);
            Assert.Equal(ulong.MaxValue, LuaDLL.tolua_checkuint64(lua.L, -1));
        }
    }
}
