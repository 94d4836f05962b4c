namespace UnityDLL.NetMsgHandler
{
    /// <summary>
    /// 消息号：第一消息号分类，第二消息号是类里的消息（正文按 LYBSerializerIn/Out 的编码）
    /// </summary>
    public static class MsgID
    {
        /// <summary>系统消息</summary>
        public const byte Sys = 1;
        /// <summary>服务器 → 客户端 心跳，正文任意</summary>
        public const byte Sys_KeepAlive = 1;
        /// <summary>客户端 → 服务器 心跳回应，在同一连接上，正文与心跳相同</summary>
        public const byte Sys_KeepAliveReply = 2;

        /// <summary>登录消息</summary>
        public const byte Login = 2;
        /// <summary>服务器 → 客户端 登录回复，正文 [string 游戏服务器 ip][ushort 端口]</summary>
        public const byte Login_GameServer = 1;
        /// <summary>客户端 → 服务器 登录请求，正文 [string 用户][string 密码]</summary>
        public const byte Login_Request = 2;

        /// <summary>脚本消息</summary>
        public const byte Script = 3;
        /// <summary>服务器 → Lua 脚本，正文由 Lua 读</summary>
        public const byte Script_Message = 1;
    }
}
