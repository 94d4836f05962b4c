/*
 * Holds the account server connection as a singleton. SetServerInfo only stores the target,
 * Connect must come after it to open the connection, and Execute is called each frame to process
 * the connection.
 */
using Network;
using UnityEngine;

namespace GameNet
{
    /// <summary>
    /// 账号服务器：记下要连的服务器，被要求时（Connect）才连过去；Execute 每帧处理收到的消息
    /// </summary>
    public class AccountServer
    {
        private string m_serverId;
        private string m_ip;
        private ushort m_port;

        public static AccountServer Instance
        {
            get { return Singleton<AccountServer>.Instance; }
        }

        public NetConnection Server { get; } = new NetConnection();

        /// <summary>记下账号连接要用的服务器（不连接）</summary>
        public void SetServerInfo(string serverId, string ip, ushort port)
        {
            m_serverId = serverId;
            m_ip = ip;
            m_port = port;
        }

        /// <summary>连到 SetServerInfo 记下的服务器</summary>
        public void Connect()
        {
            Debug.Log("账号服务器 " + m_serverId);
            // Before SetServerInfo has run, the ip is null and the port is 0.
            Server.Connect(m_ip, m_port);
        }

        public void Execute()
        {
            Server.Execute();
        }
    }
}
