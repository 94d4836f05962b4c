using LuaInterface;
using UnityEngine;
using Xunit;

namespace Game.Tests.Lua
{
    /// <summary>Lua 一侧的各项工作：经 LuaBinder 绑定的 wrap，由 Lua 脚本驱动，逐帧运行</summary>
    public class LuaJobTests
    {
        /// <summary>空世界里的新 Lua 虚拟机，已绑定构建中的 wrap</summary>
        internal static LuaState NewLua()
        {
            Player.Reset();
            LuaState lua = new LuaState();
            LuaBinder.Bind(lua);
            return lua;
        }

        [Fact]
        public void SpinWheelStopsAtEndPosAndCallsLuaOnce()
        {
            LuaState lua = NewLua();
            HuoyueAnimation wheel = new GameObject("wheel").AddComponent<HuoyueAnimation>();
            lua.DoString(@"
                calls = 0
                function spin(wheel)
                    wheel.StartSpeed = { x = 0, y = 0, z = 360 }
                    wheel.StartFactor = { x = 1, y = 1, z = 1.1 }
                    wheel.StartTime = 0.5
                    wheel.Limit = { x = 720, y = 180 }
                    wheel.EndFactor = { x = 1, y = 1, z = 0.95 }
                    wheel.EndTime = 0.5
                    wheel.EndPos = { x = 0, y = 0, z = 90 }
                    wheel:Play(function()
                        calls = calls + 1
                        state, angle = tostring(wheel.cuProgress), wheel.CuRotation.z % 360
                    end)
                end");
            lua.GetFunction("spin").Call(wheel);
            for (int i = 0; i < 2000; i++)
            {
                Player.Frame(0.02f);
            }
            lua.DoString("assert(calls == 1 and state == 'Stop' and angle >= 80 and angle <= 90, calls .. ' ' .. tostring(state) .. ' ' .. tostring(angle))");
            Assert.Equal(HuoyueAnimation.PlayProgress.Stop, wheel.cuProgress);
        }

        [Fact]
        public void WrongArgumentsRaiseLuaErrorsThatPcallCatches()
        {
            LuaState lua = NewLua();
            HuoyueAnimation wheel = new GameObject("wheel").AddComponent<HuoyueAnimation>();
            lua.DoString(@"
                function check(wheel)
                    local ok, err = pcall(wheel.Play, wheel)
                    assert(not ok and err:find(""no overload for method takes '1' arguments""), err)
                    ok, err = pcall(function() wheel.StartTime = 'slow' end)
                    assert(not ok and err:find('number expected, got string'), err)
                    ok, err = pcall(function() wheel.Nothing = 1 end)
                    assert(not ok and err:find('Nothing does not exist'), err)
                    wheel.StartTime = 2
                    assert(wheel.StartTime == 2 and wheel == wheel and tostring(wheel):find('wheel'))
                end");
            lua.GetFunction("check").Call(wheel);
            Assert.Equal(2f, wheel.StartTime);
        }
    }
}
