/*
 * Serializes a message by writing into itself: each Handle overload writes one value through the
 * TBinaryData writers. Writing fields in a fixed order therefore gives a byte layout a reader can
 * consume in the same order. The parameters are ref, but the writer only reads them. A separate
 * LYBStreamIn, reached through GetStream and cleared by ResetStream, is kept for building nested
 * streams without touching the message bytes.
 */
namespace Network.Net
{
    /// <summary>
    /// 消息的写端：自身就是消息缓冲区，每个 Handle 把值写进去（编码同 LYBStream 正文，见 LYBStream）。
    /// 另持有一个 LYBStreamIn（GetStream），用来组装要以 Handle(ref LYBStream) 嵌入消息的流。
    /// </summary>
    public class LYBSerializerIn : TBinaryData
    {
        /// <summary>
        /// Created once per serializer and reused after each ResetStream.
        /// </summary>
        private LYBStreamIn m_Stream = new LYBStreamIn();

        public LYBSerializerIn()
        {
        }

        /// <summary>清空持有的流（不动消息本身）</summary>
        public void ResetStream()
        {
            m_Stream.Reset();
        }

        public ILYBStreamSerializerBase GetStream()
        {
            return m_Stream;
        }

        /// <summary>写 n 个 0 字节，与读端的 Skip(n) 对应</summary>
        public void Skip(int n)
        {
            // Zero padding keeps the layout in step with a reader that skips the same count;
            // Skip(3) appends three zero bytes.
            Fill(0, n);
        }

        /// <summary>
        /// Embedded binary data and streams are appended by PutData.
        /// </summary>
        public void Handle(ref TBinaryData v) { PutData(v); }
        public void Handle(ref LYBStream v) { PutData(v); }
        /// <summary>
        /// A bool takes one byte: 1 for true, 0 for false.
        /// </summary>
        public void Handle(ref bool v) { WriteByte(v ? (byte)1 : (byte)0); }
        public void Handle(ref sbyte v) { WriteSByte(v); }
        public void Handle(ref byte v) { WriteByte(v); }
        public void Handle(ref short v) { WriteShort(v); }
        public void Handle(ref ushort v) { WriteUShort(v); }
        public void Handle(ref int v) { WriteInt(v); }
        public void Handle(ref uint v) { WriteUInt(v); }
        public void Handle(ref long v) { WriteInt64(v); }
        public void Handle(ref ulong v) { WriteUInt64(v); }
        public void Handle(ref float v) { WriteFloat(v); }
        public void Handle(ref double v) { WriteDouble(v); }
        public void Handle(ref string v) { WriteStringUtf8(v); }
        public void Handle(ref char[] v) { WriteStringUtf8(v); }
        /// <summary>n 字节定长 UTF-8（不足补 0）</summary>
        public void Handle(ref string v, short n) { WriteStringUtf8(v, n); }
        /// <summary>n 字节定长 UTF-8（不足补 0）</summary>
        public void Handle(ref char[] v, short n) { WriteStringUtf8(v, n); }
        /// <summary>
        /// Each array overload forwards to PutArray, so the element encoding and any length
        /// handling are decided there.
        /// </summary>
        public void Handle(ref byte[] v) { PutArray(v); }
        public void Handle(ref short[] v) { PutArray(v); }
        public void Handle(ref ushort[] v) { PutArray(v); }
        public void Handle(ref int[] v) { PutArray(v); }
        public void Handle(ref uint[] v) { PutArray(v); }
        public void Handle(ref long[] v) { PutArray(v); }
        public void Handle(ref ulong[] v) { PutArray(v); }
        public void Handle(ref float[] v) { PutArray(v); }
        public void Handle(ref double[] v) { PutArray(v); }
        /// <summary>
        /// The same array types, with an explicit short n passed on to PutArray, as with the
        /// fixed-length strings.
        /// </summary>
        public void Handle(ref byte[] v, short n) { PutArray(v, n); }
        public void Handle(ref short[] v, short n) { PutArray(v, n); }
        public void Handle(ref ushort[] v, short n) { PutArray(v, n); }
        public void Handle(ref int[] v, short n) { PutArray(v, n); }
        public void Handle(ref uint[] v, short n) { PutArray(v, n); }
        public void Handle(ref long[] v, short n) { PutArray(v, n); }
        public void Handle(ref ulong[] v, short n) { PutArray(v, n); }
        public void Handle(ref float[] v, short n) { PutArray(v, n); }
        public void Handle(ref double[] v, short n) { PutArray(v, n); }
    }
}
