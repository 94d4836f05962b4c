/*
 * Tests the game's network layer against real loopback sockets, with the test playing the server
 * by sending hand-built packets or reading what the client wrote. Incoming data is only processed
 * when the test calls Execute on a connection or server singleton, so every wait goes through
 * Poll, which pumps Execute and re-checks a condition. The tests share process-wide singletons and
 * swap the dispatcher's unhandled-message callback as they go. The timer test steps frames with
 * Player.Frame instead of sleeping.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GameNet;
using LuaInterface;
using Network;
using Network.Net;
using Network.Timer;
using UnityDLL.LuaCustom;
using UnityDLL.NetMsgHandler;
using UnityEngine;
using Xunit;

namespace Game.Tests.Net
{
    /// <summary>服务器连接、消息分发、Lua 发消息、定时器：对端是测试自己在 127.0.0.1 上开的 TcpListener</summary>
    public class ServerConnectionTests
    {
        /// <summary>
        /// Port 0 lets the OS pick a free port; the listener is started before returning so a
        /// client can connect at once.
        /// </summary>
        internal static TcpListener Listen()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            return listener;
        }

        /// <summary>
        /// Reads back the port the OS chose, narrowed to ushort, which holds any TCP port.
        /// </summary>
        internal static ushort Port(TcpListener listener)
        {
            return (ushort)((IPEndPoint)listener.LocalEndpoint).Port;
        }

        /// <summary>线上的一条消息：[int32 长度][第一消息号][第二消息号][正文]</summary>
        internal static byte[] Packet(byte firstID, byte secondID, TMemoryBufferEx body)
        {
            // The length counts the two id bytes plus the body but not itself: a 5-byte body gives
            // length 7 and an 11-byte packet.
            TMemoryBufferEx p = new TMemoryBufferEx();
            p.WriteInt(2 + body.Size);
            p.WriteByte(firstID);
            p.WriteByte(secondID);
            p.Write(body.ToByteArray());
            return p.ToByteArray();
        }

        /// <summary>
        /// One Handle call writes the string with a 4-byte length in front, so Body("a") is 5
        /// bytes.
        /// </summary>
        internal static LYBSerializerIn Body(string s)
        {
            LYBSerializerIn body = new LYBSerializerIn();
            body.Handle(ref s);
            return body;
        }

        /// <summary>反复检查直到成立，最多 5 秒</summary>
        internal static void Poll(Func<bool> done)
        {
            // The assertion fails the test after 5 seconds instead of letting a missing message
            // hang it.
            Stopwatch sw = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(sw.ElapsedMilliseconds < 5000, "timed out");
                Thread.Sleep(2);
            }
        }

        /// <summary>
        /// Counters are exposed as display text; the number after the last space is parsed, so
        /// "count 12" gives 12.
        /// </summary>
        static int Count(string text)
        {
            return int.Parse(text.Substring(text.LastIndexOf(' ') + 1));
        }

        [Fact]
        public void ServerPacket_ReachesItsHandler_UnhandledOneReachesLua_AndIsCounted()
        {
            using TcpListener listener = Listen();
            NetConnection conn = GameServer.Instance.Server;
            conn.Connect("127.0.0.1", Port(listener));
            using Socket server = listener.AcceptSocket();
            List<string> got = new List<string>();
            LYBMsgDispatcher dispatcher = Singleton<LYBMsgDispatcher>.Instance;
            // Records whether the handler received the same connection object and the size of the
            // buffer it was given.
            dispatcher.Register(9, 1, (c, p) => got.Add("handler " + (c == conn) + " " + p.Size));
            LYBMsgSerializerOut arOut = new LYBMsgSerializerOut();
            // One serializer is reused: ResetStream, Reset onto the packet, then Skip(2) over the
            // two id bytes the handler's buffer still starts with, before reading the string.
            dispatcher.UnhandledMsgHandler = (first, second, p) =>
            {
                arOut.ResetStream();
                arOut.Reset(p);
                arOut.Skip(2);
                string s = null;
                arOut.Handle(ref s);
                got.Add(first + "," + second + " " + s);
            };
            // The total is read first so the final check depends only on this test's two packets.
            int before = Count(conn.MessageCountText);
            byte[] a = Packet(9, 1, Body("a")), b = Packet(9, 2, Body("海洋"));
            server.Send(a);
            server.Send(b);
            int cur = 0;
            // Both packets may be processed in one Execute or across several, so the per-call
            // counts are summed and must total 2.
            Poll(() => { GameServer.Instance.Execute(); cur += Count(conn.MessageCurCountText); return got.Count == 2; });
            // 7 is the two id bytes plus Body("a"), which is a 4-byte length and one byte.
            Assert.Equal(new[] { "handler True 7", "9,2 海洋" }, got);
            Assert.Equal(2, cur);
            Assert.Equal(before + 2, Count(conn.MessageCountText));
            // An Execute with nothing new reports a current count of 0, showing that counter
            // covers one call only.
            GameServer.Instance.Execute();
            Assert.Equal(0, Count(conn.MessageCurCountText));
        }

        [Fact]
        public void KeepAlive_IsAnswered_AndLoginReply_ConnectsGameServerWhereItSays()
        {
            SysMsgHandler.Init();
            LoginMsgHandler.Init();
            using TcpListener account = Listen();
            using TcpListener game = Listen();
            AccountServer.Instance.SetServerInfo("7", "127.0.0.1", Port(account));
            // Nothing is pending before Connect, so SetServerInfo alone opens no connection.
            Assert.False(account.Pending());
            AccountServer.Instance.Connect();
            using Socket s = account.AcceptSocket();

            LYBSerializerIn tick = new LYBSerializerIn();
            tick.WriteInt(1234);
            s.Send(Packet(MsgID.Sys, MsgID.Sys_KeepAlive, tick));
            // The reply is 10 bytes: length 6 (two ids plus a 4-byte int), the reply ids, then
            // 1234 little-endian as 0xD2 0x04 0 0.
            Poll(() => { AccountServer.Instance.Execute(); return s.Available >= 10; });
            byte[] reply = new byte[10];
            s.Receive(reply);
            Assert.Equal(new byte[] { 6, 0, 0, 0, MsgID.Sys, MsgID.Sys_KeepAliveReply, 0xD2, 0x04, 0, 0 }, reply);

            // The login body is the address string followed by the port as a ushort; the test then
            // waits until the client connects to that listener.
            LYBSerializerIn login = Body("127.0.0.1");
            ushort port = Port(game);
            login.Handle(ref port);
            s.Send(Packet(MsgID.Login, MsgID.Login_GameServer, login));
            Poll(() => { AccountServer.Instance.Execute(); return game.Pending(); });
            using Socket g = game.AcceptSocket();
            string got = null;
            // A packet arriving on the new socket through GameServer shows the login reply moved
            // the game connection there.
            Singleton<LYBMsgDispatcher>.Instance.UnhandledMsgHandler = (first, second, p) => got = first + "," + second;
            g.Send(Packet(9, 3, new TMemoryBufferEx()));
            Poll(() => { GameServer.Instance.Execute(); return got == "9,3"; });
        }

        [Fact]
        public void MessageWrittenInLua_ArrivesWithItsIdsAndBody()
        {
            LuaState lua = Game.Tests.Lua.LuaJobTests.NewLua();
            LuaSerialize.Init(lua);
            LuaRpc.Init(lua);
            using TcpListener listener = Listen();
            GameServer.Instance.Server.Connect("127.0.0.1", Port(listener));
            using Socket s = listener.AcceptSocket();
            // Send(3, 5) sends the body written so far; the second packet carries only the byte 9,
            // so Send leaves the writer empty. Packet one is length 12 (2 ids + 6 for 'hi' + 4 for
            // 7), packet two is length 3, 23 bytes in all.
            lua.DoString(@"
                local w = UnityDLL.LuaCustom.LuaSerialize.Writer
                w:Handle('hi') w:WriteInt(7)
                UnityDLL.LuaCustom.LuaRpc.Send(3, 5)
                w:WriteByte(9)
                UnityDLL.LuaCustom.LuaRpc.Send(4, 6)");
            byte[] got = new byte[23];
            s.ReceiveTimeout = 5000;
            // Receive may return fewer bytes than asked for, so it loops; the timeout makes a
            // missing packet throw instead of blocking.
            for (int n = 0; n < got.Length;)
            {
                n += s.Receive(got, n, got.Length - n, SocketFlags.None);
            }
            Assert.Equal(new byte[] { 12, 0, 0, 0, 3, 5, 2, 0, 0, 0, (byte)'h', (byte)'i', 7, 0, 0, 0, 3, 0, 0, 0, 4, 6, 9 }, got);
        }

        [Fact]
        public void Timer_FiresOnceWhenDue_NotBefore()
        {
            Player.Reset();
            int fired = 0;
            // The timer is due 0.5 s after it is added: at 0.3 s it has not fired, at 0.6 s it
            // fires, and at 0.9 s the count is still 1.
            TimerManager.Instance.AddTimer(0.5f, () => fired++);
            TimerManager.Instance.Execute();
            Player.Frame(0.3f);
            TimerManager.Instance.Execute();
            Assert.Equal(0, fired);
            Player.Frame(0.3f);
            TimerManager.Instance.Execute();
            Player.Frame(0.3f);
            TimerManager.Instance.Execute();
            Assert.Equal(1, fired);
        }

        [Fact]
        public void RefusedAndClosedConnections_AreLogged_AndTheGameGoesOn()
        {
            Player.Reset();
            List<string> log = new List<string>();
            // Only error-level log lines are collected, so the counts below are counts of errors.
            Application.logMessageReceived += (text, stack, type) => { if (type == LogType.Error) log.Add(text); };
            // Stopping the listener leaves a port with nothing accepting, so the connect is
            // refused.
            TcpListener closed = Listen();
            ushort port = Port(closed);
            closed.Stop();
            NetConnection conn = GameServer.Instance.Server;
            conn.Connect("127.0.0.1", port);
            conn.Execute();
            conn.Send(3, 1, new TMemoryBufferEx());
            // The refused connect and the send on it are expected to leave exactly two errors, the
            // first naming the port.
            Assert.Equal(2, log.Count);
            Assert.Contains(":" + port, log[0]);

            using TcpListener listener = Listen();
            conn.Connect("127.0.0.1", Port(listener));
            // Accepting and closing at once makes the peer disconnect, which Execute must report
            // as the third error; sending afterwards adds a fourth.
            listener.AcceptSocket().Close();
            Poll(() => { conn.Execute(); return log.Count == 3; });
            Assert.Contains("断开", log[2]);
            conn.Send(3, 1, new TMemoryBufferEx());
            Assert.Equal(4, log.Count);
            // A frame still runs after these failures.
            Player.Frame(0.02f);
        }
    }
}
