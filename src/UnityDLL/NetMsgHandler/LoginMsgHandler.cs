/*
 * Handles the login reply that names the game server: it reads an IP string and a port, then
 * connects GameServer's connection to them.
 */
using GameNet;
using Network;
using Network.Net;

namespace UnityDLL.NetMsgHandler
{
    /// <summary>
    /// 登录消息：登录回复指明游戏服务器，GameServer 连过去
    /// </summary>
    public static class LoginMsgHandler
    {
        public static void Init()
        {
            Singleton<LYBMsgDispatcher>.Instance.Register(MsgID.Login, MsgID.Login_GameServer, OnGameServer);
        }

        private static void OnGameServer(NetConnection conn, TMemoryBufferEx packet)
        {
            LYBMsgSerializerOut ar = new LYBMsgSerializerOut();
            ar.Reset(packet);
            // The packet still begins with its two ID bytes; skipping them reaches the body, where
            // the IP comes before the port.
            ar.Skip(2);
            string ip = null;
            ushort port = 0;
            ar.Handle(ref ip);
            ar.Handle(ref port);
            GameServer.Instance.Server.Connect(ip, port);
        }
    }
}
