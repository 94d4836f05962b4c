namespace Network.Net
{
    /// <summary>
    /// LYB 流：自带流头的数据块，LYBStreamIn 写、LYBStreamOut 读。
    /// 线上格式（数字一律小端，长度与个数一律 int32）：
    ///   流         = [int32 StreamSize][正文 StreamSize 字节]；LYBStreamIn 每次写入都更新流头，LYBStreamOut 首次读取前跳过它（SkipHeader）
    ///   数字       = 原宽度：sbyte/byte 1，short/ushort 2，int/uint/float 4，long/ulong/double 8；bool 1 字节（0/1）；RpcOP 为 uint32
    ///   字符串     = [int32 字节数][UTF-8]；char[] 同字符串
    ///   数组       = [int32 个数][元素]；带个数的 Handle(ref T[], short n) 恰写 n 个元素、无前缀（不足补 0）
    ///   数据块/嵌套流 = [int32 字节数][字节]（TBinaryData、LYBStream 均如此，嵌套流的字节含其流头）
    ///   variant    = [byte 类型][值]（见 BaseVariant）；HandleNull 与写端 SkipVariant 写一个 Null variant
    ///   Align4B    = 整个字段补 0 到 4 字节的倍数：WriteBinaryAlign4B 为 [int32 字节数][字节][补齐]，
    ///                WriteStringAlign4B(s, n) 为 n 字节定长 UTF-8（不足补 0）再补齐
    /// LYBSerializerIn/Out 的正文编码与此相同（无流头、无 variant），另有定长字符串 Handle(ref string/char[], short n) = n 字节 UTF-8。
    /// </summary>
    public class LYBStream : TBinaryData, ILYBStreamSerializerBase
    {
        /// <summary>流头（int32 StreamSize）的字节数</summary>
        protected const int HeadSize = 4;
        /// <summary>StreamMaxSize 的默认值</summary>
        protected const int DefaultMaxSize = 1 << 20;

        public LYBStream()
        {
        }

        /// <summary>长度为 n 的字段补到 4 字节倍数所需的字节数</summary>
        protected static int Pad4(int n)
        {
            return (4 - (n & 3)) & 3;
        }
    }
}
