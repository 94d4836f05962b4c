/*
 * Forwards script messages to LYBMsgDispatcher's unhandled-message handler with both IDs. The
 * packet is passed unread, so its two ID bytes are still at the read position.
 */
using Network;
using Network.Net;

namespace UnityDLL.NetMsgHandler
{
    /// <summary>
    /// 脚本消息：交给 Lua（LYBMsgDispatcher.UnhandledMsgHandler，GameApp 设为转给 Lua 的函数）
    /// </summary>
    public static class ScriptMsgHandler
    {
        public static void Init()
        {
            Singleton<LYBMsgDispatcher>.Instance.Register(MsgID.Script, MsgID.Script_Message, OnScriptMessage);
        }

        private static void OnScriptMessage(NetConnection conn, TMemoryBufferEx packet)
        {
            Singleton<LYBMsgDispatcher>.Instance.UnhandledMsgHandler(MsgID.Script, MsgID.Script_Message, packet);
        }
    }
}
