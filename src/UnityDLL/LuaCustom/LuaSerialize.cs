/*
 * Exposes one shared LYBSerializerIn to Lua as the getter-only property
 * UnityDLL.LuaCustom.LuaSerialize.Writer; all Lua message writing and LuaRpc.Send use this same
 * object.
 */
using System;
using LuaInterface;
using Network.Net;

namespace UnityDLL.LuaCustom
{
    /// <summary>
    /// 给 Lua 写消息用的 LYBSerializerIn：Lua 里是 UnityDLL.LuaCustom.LuaSerialize.Writer，写好后由 LuaRpc.Send 发出
    /// </summary>
    public static class LuaSerialize
    {
        public static readonly LYBSerializerIn Writer = new LYBSerializerIn();

        public static void Init(LuaState L)
        {
            L.BeginClass(typeof(LuaSerialize), null);
            L.RegVar("Writer", get_Writer, null);
            L.EndClass();
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_Writer(IntPtr L)
        {
            ToLua.PushObject(L, Writer);
            return 1;
        }
    }
}
