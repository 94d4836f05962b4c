// 替身：ToLua 的 LuaLooper（Lua 主循环的驱动组件），按 GameApp 的调用写成
using UnityEngine;

namespace LuaInterface
{
    /// <summary>
    /// 每帧调用 Lua 定义了的全局 Update(deltaTime, unscaledDeltaTime)、LateUpdate()、FixedUpdate(fixedDeltaTime)
    /// </summary>
    public class LuaLooper : MonoBehaviour
    {
        public LuaState luaState;

        void Update()
        {
            // Both arguments are Time.deltaTime in this stub, while ToLua's looper passes
            // Time.unscaledDeltaTime as the second.
            CallLua("Update", Time.deltaTime, Time.deltaTime);
        }

        void LateUpdate()
        {
            CallLua("LateUpdate");
        }

        void FixedUpdate()
        {
            CallLua("FixedUpdate", Time.deltaTime);
        }

        /// <summary>
        /// Lua 没有定义这个全局函数就不调；出错抛 LuaException（由引擎记日志）
        /// </summary>
        void CallLua(string name, params object[] args)
        {
            LuaFunction func = luaState == null ? null : luaState.GetFunction(name, false);
            if (func == null)
                return;
            try
            {
                func.Call(args);
            }
            finally
            {
                func.Dispose();
            }
        }
    }
}
