namespace Network.Net
{
    /// <summary>LYB 流（LYBStreamIn/LYBStreamOut）的共同接口：序列化器的 GetStream() 以它返回自己持有的流</summary>
    public interface ILYBStreamSerializerBase
    {
    }
}
