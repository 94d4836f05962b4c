/*
 * Decodes a message field by field. The message bytes sit in this object's own buffer, and each
 * Handle overload consumes the next value at the read position and stores it in its ref argument.
 * It uses the TMemoryBufferEx readers and the TBinaryData array and block helpers. Fields must be
 * read in the order they were written, and running short throws EndOfFile. BeforeRead is not
 * overridden here, so no header is skipped before the first read.
 */
namespace Network.Net
{
    /// <summary>
    /// 消息的读端：自身就是消息缓冲区（Reset(消息) 装入），每个 Handle 读出一个值（编码见 LYBStream）。
    /// 另持有一个 LYBStreamOut（GetStream），可作为 Handle(ref LYBStream) 读出嵌入流的目标。
    /// </summary>
    public class LYBSerializerOut : TBinaryData
    {
        /// <summary>
        /// Allocated with the serializer. GetStream returns this same instance on every call, and
        /// within this class only ResetStream clears it.
        /// </summary>
        private LYBStreamOut m_Stream = new LYBStreamOut();

        public LYBSerializerOut()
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

        public void Skip(int n)
        {
            // Consumes n bytes without decoding them; a negative n or fewer than n unread bytes
            // throws EndOfFile.
            Take(n);
        }

        /// <summary>读一个数据块装入 v（v 为 null 时新建）</summary>
        public void Handle(ref TBinaryData v)
        {
            if (v == null)
            {
                v = new TBinaryData();
            }
            GetData(v);
        }

        /// <summary>读一个嵌套流装入 v（v 为 null 时新建 LYBStreamOut）</summary>
        public void Handle(ref LYBStream v)
        {
            if (v == null)
            {
                // A fresh LYBStreamOut starts with HeaderSkiped false, and GetData resets the
                // target anyway, so its first read skips the nested stream's own header.
                v = new LYBStreamOut();
            }
            GetData(v);
        }

        /// <summary>
        /// Any nonzero byte reads as true.
        /// </summary>
        public void Handle(ref bool v) { v = ReadByte() != 0; }
        public void Handle(ref sbyte v) { v = ReadSByte(); }
        public void Handle(ref byte v) { v = ReadByte(); }
        public void Handle(ref short v) { v = ReadShort(); }
        public void Handle(ref ushort v) { v = ReadUShort(); }
        public void Handle(ref int v) { v = ReadInt(); }
        public void Handle(ref uint v) { v = ReadUInt(); }
        public void Handle(ref long v) { v = ReadInt64(); }
        public void Handle(ref ulong v) { v = ReadUInt64(); }
        public void Handle(ref float v) { v = ReadFloat(); }
        public void Handle(ref double v) { v = ReadDouble(); }
        public void Handle(ref string v) { v = ReadStringUtf8(); }
        public void Handle(ref char[] v) { v = ReadCharsUtf8(); }
        /// <summary>n 字节定长 UTF-8，截到第一个 0</summary>
        public void Handle(ref string v, short n) { v = ReadStringUtf8(n); }
        /// <summary>n 字节定长 UTF-8，截到第一个 0</summary>
        public void Handle(ref char[] v, short n) { v = ReadCharsUtf8(n); }
        /// <summary>
        /// Counted arrays read an int32 count, then that many raw elements; an int[] of count 3
        /// consumes 4 + 12 bytes. A negative count, or one needing more bytes than remain, throws
        /// EndOfFile before any array is allocated.
        /// </summary>
        public void Handle(ref byte[] v) { v = GetArray<byte>(); }
        public void Handle(ref short[] v) { v = GetArray<short>(); }
        public void Handle(ref ushort[] v) { v = GetArray<ushort>(); }
        public void Handle(ref int[] v) { v = GetArray<int>(); }
        public void Handle(ref uint[] v) { v = GetArray<uint>(); }
        public void Handle(ref long[] v) { v = GetArray<long>(); }
        public void Handle(ref ulong[] v) { v = GetArray<ulong>(); }
        public void Handle(ref float[] v) { v = GetArray<float>(); }
        public void Handle(ref double[] v) { v = GetArray<double>(); }
        /// <summary>
        /// Fixed-size forms read exactly n elements with no count prefix.
        /// </summary>
        public void Handle(ref byte[] v, short n) { v = GetArray<byte>(n); }
        public void Handle(ref short[] v, short n) { v = GetArray<short>(n); }
        public void Handle(ref ushort[] v, short n) { v = GetArray<ushort>(n); }
        public void Handle(ref int[] v, short n) { v = GetArray<int>(n); }
        public void Handle(ref uint[] v, short n) { v = GetArray<uint>(n); }
        public void Handle(ref long[] v, short n) { v = GetArray<long>(n); }
        public void Handle(ref ulong[] v, short n) { v = GetArray<ulong>(n); }
        public void Handle(ref float[] v, short n) { v = GetArray<float>(n); }
        public void Handle(ref double[] v, short n) { v = GetArray<double>(n); }
    }
}
