/*
 * Keeps one TCP connection to a server and turns its length-prefixed byte stream into messages for
 * the main thread. Connect blocks until the socket connects, then starts a background thread
 * running Receive. That thread reads frames and pushes each one into a concurrent queue, and
 * pushes a reason string when the connection ends. Execute, called on the main thread, drains the
 * queue and hands each message to LYBMsgDispatcher; a reason string closes the connection. Send
 * writes a frame synchronously on the caller's thread.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Network.Net;
using UnityEngine;

namespace Network
{
    /// <summary>
    /// 与服务器的一条 TCP 连接。一条消息在线上是 [int32 小端 长度 n][n 字节：第一消息号、第二消息号、正文]。
    /// 接收在连接自己的线程上，收到的消息在主线程调用 Execute 时交给 LYBMsgDispatcher；
    /// 连不上、断开都记日志（Debug），游戏照常运行。
    /// </summary>
    public class NetConnection
    {
        /// <summary>是否输出消息数量统计</summary>
        public bool StatisticsMessage;

        /// <summary>
        /// Used only in log messages; it is set on every Connect, including one that fails.
        /// </summary>
        private string m_address;
        private TcpClient m_client;
        /// <summary>
        /// Null whenever there is no live connection, which is what Send checks before writing.
        /// </summary>
        private NetworkStream m_stream;
        // 接收线程放进来的东西：一条消息（TMemoryBufferEx），或断开的原因（string，最后一项）；每次连接换一个
        private ConcurrentQueue<object> m_inbox = new ConcurrentQueue<object>();
        /// <summary>
        /// Counts every message dispatched over the object's lifetime; reconnecting does not reset
        /// it.
        /// </summary>
        private int m_messageCount;
        /// <summary>
        /// Reset at the start of each Execute, so it holds only the last call's count.
        /// </summary>
        private int m_messageCurCount;

        /// <summary>到目前为止收到的消息数</summary>
        public string MessageCountText
        {
            get { return "消息数量: " + m_messageCount; }
        }

        /// <summary>上一次 Execute 处理的消息数</summary>
        public string MessageCurCountText
        {
            get { return "当前消息数量: " + m_messageCurCount; }
        }

        /// <summary>
        /// 断开原有连接，连到 ip:port，并开始在接收线程上收消息
        /// </summary>
        public void Connect(string ip, ushort port)
        {
            // Closing first discards the old socket and its queue, so unread messages from the
            // previous connection are lost. A failed attempt then leaves the object unconnected
            // rather than still on the old server.
            Close();
            m_address = ip + ":" + port;
            TcpClient client = new TcpClient();
            try
            {
                client.Connect(ip, port);
            }
            catch (SocketException e)
            {
                client.Dispose();
                Debug.LogError("连接 " + m_address + " 失败: " + e.Message);
                return;
            }
            Debug.Log("已连接 " + m_address);
            m_client = client;
            NetworkStream stream = client.GetStream();
            // The thread lambda captures these locals, not the fields, which ties this receive
            // thread to this socket and queue. A later Close or Connect changes the fields without
            // redirecting what this thread writes.
            ConcurrentQueue<object> inbox = m_inbox;
            m_stream = stream;
            Thread thread = new Thread(() => Receive(stream, inbox));
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 发送一条消息：两个消息号，正文是 body 的未读数据
        /// </summary>
        public void Send(byte firstID, byte secondID, TMemoryBufferEx body)
        {
            if (m_stream == null)
            {
                Debug.LogError("未连接，消息 " + firstID + "," + secondID + " 没有发出");
                return;
            }
            // Traced for a 10-byte body: data is 16 bytes. The first four bytes hold 12, which is
            // the two ID bytes plus the body. Bytes 4 and 5 are the IDs, and the body fills bytes
            // 6 to 15.
            byte[] data = new byte[6 + body.Size];
            BinaryPrimitives.WriteInt32LittleEndian(data, 2 + body.Size);
            data[4] = firstID;
            data[5] = secondID;
            // Copies body.Size bytes starting at ReadPos, so bytes before the read position are
            // not sent; this method does not move ReadPos.
            Buffer.BlockCopy(body.Buff, body.ReadPos, data, 6, body.Size);
            try
            {
                m_stream.Write(data, 0, data.Length);
            }
            catch (IOException e)
            {
                Debug.LogError("发往 " + m_address + " 的消息 " + firstID + "," + secondID + " 没有发出: " + e.Message);
            }
        }

        /// <summary>
        /// 把接收线程收到的消息交给 LYBMsgDispatcher（主线程每帧调用）
        /// </summary>
        public void Execute()
        {
            m_messageCurCount = 0;
            object item;
            // The field is read again on every pass. If a dispatched handler reconnects or closes
            // this connection, the rest of the old queue is abandoned.
            while (m_inbox.TryDequeue(out item))
            {
                TMemoryBufferEx packet = item as TMemoryBufferEx;
                if (packet == null)
                {
                    // A non-message item is the receive thread's final entry. Close swaps the
                    // queue, and the break stops the loop from reading on.
                    Close();
                    Debug.LogError("与 " + m_address + " 的连接已断开: " + item);
                    break;
                }
                m_messageCount++;
                m_messageCurCount++;
                Singleton<LYBMsgDispatcher>.Instance.Dispatch(this, packet);
            }
        }

        private void Close()
        {
            if (m_client != null)
            {
                m_client.Dispose();
            }
            m_client = null;
            m_stream = null;
            // A fresh queue instead of clearing the old one: a receive thread still holding the
            // old queue can go on enqueuing, including the error it hits once the client is
            // disposed, without reaching Execute.
            m_inbox = new ConcurrentQueue<object>();
        }

        /// <summary>
        /// 接收线程：逐条读出消息放进 inbox，连接断开时放进原因后结束
        /// </summary>
        private static void Receive(NetworkStream stream, ConcurrentQueue<object> inbox)
        {
            byte[] head = new byte[4];
            try
            {
                while (true)
                {
                    stream.ReadExactly(head, 0, 4);
                    // The length includes the two ID bytes, so each stored buffer starts with the
                    // IDs and handlers skip two bytes to reach the body. A negative length makes
                    // the allocation throw, which ends the thread through the general catch.
                    byte[] data = new byte[BinaryPrimitives.ReadInt32LittleEndian(head)];
                    stream.ReadExactly(data, 0, data.Length);
                    inbox.Enqueue(new TMemoryBufferEx(data));
                }
            }
            catch (EndOfStreamException)
            {
                inbox.Enqueue("服务器关闭了连接");
            }
            catch (Exception e)
            {
                // Any other failure also ends the thread with its message, including the error a
                // blocked read gets when Close disposes the client.
                inbox.Enqueue(e.Message);
            }
        }
    }
}
