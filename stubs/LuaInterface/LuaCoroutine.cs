// 替身：ToLua 的 LuaCoroutine（让 Lua 协程等待 MonoBehaviour 的帧和秒），按 GameApp 的调用写成
using System.Collections;
using UnityEngine;

namespace LuaInterface
{
    /// <summary>
    /// 注册 Lua 全局函数 StartCoroutine(f, ...)、WaitForSeconds(t)、Yield()（等一帧）：
    /// 等待由 behaviour 上的 Unity 协程计时，时间到后恢复 Lua 协程
    /// </summary>
    public static class LuaCoroutine
    {
        /// <summary>
        /// This stub defines only StartCoroutine, WaitForSeconds and Yield in Lua. ToLua's
        /// LuaCoroutine also provides functions such as StopCoroutine and WaitForEndOfFrame.
        /// </summary>
        const string Prelude = @"
local Wait = LuaInterface.LuaCoroutine.Wait
local create, resume, running, yield, traceback = coroutine.create, coroutine.resume, coroutine.running, coroutine.yield, debug.traceback
local function go(co, ...)
    local ok, err = resume(co, ...)
    if not ok then error(traceback(co, err), 0) end
end
function StartCoroutine(f, ...)
    local co = create(f)
    go(co, ...)
    return co
end
function WaitForSeconds(t)
    local co = running()
    Wait(t, function() go(co) end)
    yield()
end
function Yield()
    WaitForSeconds(0)
end";

        public static void Register(LuaState state, MonoBehaviour behaviour)
        {
            state.BeginClass(typeof(LuaCoroutine), null);
            state.RegFunction("Wait", L =>
            {
                float seconds = (float)LuaDLL.luaL_checknumber(L, 1);
                behaviour.StartCoroutine(Wait(seconds, ToLua.CheckLuaFunction(L, 2)));
                return 0;
            });
            state.EndClass();
            state.DoString(Prelude, "LuaCoroutine");
        }

        /// <summary>
        /// 等 seconds 秒（0 即下一帧）后调用 resume
        /// </summary>
        static IEnumerator Wait(float seconds, LuaFunction resume)
        {
            yield return new WaitForSeconds(seconds);
            try
            {
                resume.Call();
            }
            finally
            {
                resume.Dispose();
            }
        }
    }
}
