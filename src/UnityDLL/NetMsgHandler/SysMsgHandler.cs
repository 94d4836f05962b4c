/*
 * Answers each keep-alive on the connection it arrived on, echoing its body back.
 */
using Network;
using Network.Net;

namespace UnityDLL.NetMsgHandler
{
    /// <summary>
    /// 系统消息：在收到心跳的连接上回应心跳
    /// </summary>
    public static class SysMsgHandler
    {
        public static void Init()
        {
            Singleton<LYBMsgDispatcher>.Instance.Register(MsgID.Sys, MsgID.Sys_KeepAlive, OnKeepAlive);
        }

        private static void OnKeepAlive(NetConnection conn, TMemoryBufferEx packet)
        {
            // Moving past the two ID bytes leaves exactly the body unread, and that is what Send
            // copies into the reply.
            packet.ReadPos += 2;
            conn.Send(MsgID.Sys, MsgID.Sys_KeepAliveReply, packet);
        }
    }
}
