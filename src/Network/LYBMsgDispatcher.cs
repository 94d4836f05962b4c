/*
 * Routes each packet to a handler keyed by its first two bytes. The bytes are read without moving
 * ReadPos, so the handler sees the whole message. Unknown pairs go to UnhandledMsgHandler if it is
 * set and are dropped otherwise.
 */
using System;
using System.Collections.Generic;
using Network.Net;

namespace Network
{
    /// <summary>
    /// 消息分发：按消息的前两个字节（第一、第二消息号）交给注册的处理函数，没有注册的交给 UnhandledMsgHandler
    /// </summary>
    public class LYBMsgDispatcher
    {
        /// <summary>
        /// 处理一条消息：conn 是收到它的连接，packet 从 [第一消息号][第二消息号] 开始
        /// </summary>
        public delegate void Handler(NetConnection conn, TMemoryBufferEx packet);

        /// <summary>
        /// 没有注册处理函数的消息：(第一消息号, 第二消息号, 消息)
        /// </summary>
        public Action<byte, byte, TMemoryBufferEx> UnhandledMsgHandler;

        private Dictionary<int, Handler> m_handlers = new Dictionary<int, Handler>();

        public void Register(byte firstID, byte secondID, Handler handler)
        {
            // The two bytes pack into one int key, so 3 and 5 give 0x0305 (773). Registering the
            // same pair again replaces the earlier handler.
            m_handlers[firstID << 8 | secondID] = handler;
        }

        public void Dispatch(NetConnection conn, TMemoryBufferEx packet)
        {
            // The packet must hold at least two bytes from ReadPos.
            byte firstID = packet.Buff[packet.ReadPos];
            byte secondID = packet.Buff[packet.ReadPos + 1];
            Handler handler;
            if (m_handlers.TryGetValue(firstID << 8 | secondID, out handler))
            {
                handler(conn, packet);
            }
            else if (UnhandledMsgHandler != null)
            {
                UnhandledMsgHandler(firstID, secondID, packet);
            }
        }
    }
}
