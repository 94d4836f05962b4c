/*
 * Registers Send on the Lua class table UnityDLL.LuaCustom.LuaRpc. Send sends whatever
 * LuaSerialize.Writer holds over the game server connection, then clears the writer, so Lua writes
 * one body per call.
 */
using System;
using GameNet;
using LuaInterface;
using Network.Net;

namespace UnityDLL.LuaCustom
{
    /// <summary>
    /// Lua 发消息：UnityDLL.LuaCustom.LuaRpc.Send(第一消息号, 第二消息号) 把 LuaSerialize.Writer 里写好的正文
    /// 经游戏服务器连接发出，然后清空 Writer
    /// </summary>
    public static class LuaRpc
    {
        public static void Init(LuaState L)
        {
            L.BeginClass(typeof(LuaRpc), null);
            L.RegFunction("Send", Send);
            L.EndClass();
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Send(IntPtr L)
        {
            try
            {
                ToLua.CheckArgsCount(L, 2);
                // Each number is truncated to a byte, so 3.7 gives 3.
                byte firstID = (byte)LuaDLL.luaL_checknumber(L, 1);
                byte secondID = (byte)LuaDLL.luaL_checknumber(L, 2);
                LYBSerializerIn writer = LuaSerialize.Writer;
                GameServer.Instance.Server.Send(firstID, secondID, writer);
                // Reached only if Send returns normally. If anything earlier throws, the writer
                // keeps its data and the error goes to Lua.
                writer.Reset();
                return 0;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }
    }
}
