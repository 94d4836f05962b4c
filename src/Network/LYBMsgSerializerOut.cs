using Network.Net;

namespace Network
{
    /// <summary>
    /// 读一条收到的消息：ResetStream()、Reset(消息)、Skip(2) 跳过两个消息号后，Handle 依次读出正文
    /// </summary>
    public class LYBMsgSerializerOut : LYBSerializerOut
    {
    }
}
