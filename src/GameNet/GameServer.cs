/*
 * Singleton holder for the game server connection; Execute passes each frame's processing to the
 * NetConnection this instance owns.
 */
using Network;

namespace GameNet
{
    /// <summary>
    /// 游戏服务器：登录回复指明地址后连过去（LoginMsgHandler）；Execute 每帧处理收到的消息
    /// </summary>
    public class GameServer
    {
        public static GameServer Instance
        {
            get { return Singleton<GameServer>.Instance; }
        }

        public NetConnection Server { get; } = new NetConnection();

        public void Execute()
        {
            Server.Execute();
        }
    }
}
