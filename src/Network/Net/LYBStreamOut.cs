/*
 * Reads an LYB stream value by value. Every read goes through Take, whose BeforeRead hook calls
 * SkipHeader the first time. SkipHeader checks the declared body length against the bytes present
 * and StreamMaxSize, records it in StreamSize and sets HeaderSkiped. Reset clears the buffer and
 * re-arms the header skip for the next stream. The Handle, variant, skip and aligned readers
 * mirror the LYBStreamIn writers of the same names, so fields must be read in the order they were
 * written.
 */
using System;
using System.Buffers.Binary;
using System.IO;
using Network.Serialize;

namespace Network.Net
{
    /// <summary>LYB 流的读端：每个 Handle 读出一个值交回调用者；首次读取前先跳过流头（格式见 LYBStream）</summary>
    public class LYBStreamOut : LYBStream
    {
        /// <summary>流头声明的正文字节数（SkipHeader 读出）</summary>
        public int StreamSize { get; set; }
        /// <summary>正文上限：流头声明更大时视为坏数据</summary>
        public int StreamMaxSize { get; set; }
        /// <summary>流头是否已跳过</summary>
        public bool HeaderSkiped { get; set; }

        public LYBStreamOut()
        {
            // Defaults to 1048576 bytes; a larger header value is rejected by SkipHeader.
            StreamMaxSize = DefaultMaxSize;
        }

        public override void Reset()
        {
            base.Reset();
            // Re-arms the skip, so the next read treats the first four bytes of the new contents
            // as a header.
            HeaderSkiped = false;
            StreamSize = 0;
        }

        protected override void BeforeRead()
        {
            if (!HeaderSkiped)
            {
                SkipHeader();
            }
        }

        /// <summary>读出流头：StreamSize 为其值，正文不足或超过 StreamMaxSize 时抛出</summary>
        public void SkipHeader()
        {
            // Uses CheckRead rather than Take, so the BeforeRead hook is not re-entered. Fewer
            // than four unread bytes throws EndOfFile.
            CheckRead(HeadSize);
            int size = BinaryPrimitives.ReadInt32LittleEndian(Buff.AsSpan(ReadPos));
            // Accepts 0 up to both the bytes after the header and StreamMaxSize; with 14 unread
            // bytes, a header of 10 passes and 11 throws. A smaller value is accepted too, and
            // later reads are bounded by the unread bytes, not by StreamSize.
            if (size < 0 || size > Size - HeadSize || size > StreamMaxSize)
            {
                throw new InvalidDataException("LYBStreamOut: header declares " + size + " bytes, " + (Size - HeadSize) + " present, max " + StreamMaxSize);
            }
            // The position moves only after validation, so a rejected header leaves ReadPos and
            // HeaderSkiped unchanged.
            ReadPos += HeadSize;
            StreamSize = size;
            HeaderSkiped = true;
        }

        public void HandleRpcOP(ref uint op)
        {
            op = ReadUInt();
        }

        public void Skip(int n)
        {
            // Consumes n bytes; like every read, the first call also skips the header.
            Take(n);
        }

        /// <summary>读出一个 variant 并丢弃</summary>
        public void SkipVariant()
        {
            BaseVariant v = default(BaseVariant);
            // The payload is read along with the type byte, so the position ends after the whole
            // variant; an unknown type throws.
            Handle(ref v);
        }

        public TBinaryData ReadBinaryAlign4B()
        {
            TBinaryData data = new TBinaryData();
            GetData(data);
            // Discards the padding that WriteBinaryAlign4B added; a 5-byte block consumes 4 + 5 +
            // 3 bytes.
            Take(Pad4(data.Size));
            return data;
        }

        public string ReadStringAlign4B(short n)
        {
            // Reads exactly n bytes cut at the first zero, then skips Pad4(n) padding bytes, so n
            // = 6 consumes 8.
            string s = ReadStringUtf8(n);
            Take(Pad4(n));
            return s;
        }

        public void Handle(ref BaseVariant v)
        {
            // Cleared first so that fields from a previous value do not survive into a value of
            // another type.
            v = default(BaseVariant);
            v.Type = (BaseVariant.VariantType)ReadByte();
            switch (v.Type)
            {
                case BaseVariant.VariantType.Null:
                    break;
                case BaseVariant.VariantType.Bool:
                    v.BoolValue = ReadByte() != 0;
                    break;
                case BaseVariant.VariantType.Int:
                    v.IntValue = ReadInt64();
                    break;
                case BaseVariant.VariantType.Double:
                    v.DoubleValue = ReadDouble();
                    break;
                case BaseVariant.VariantType.String:
                    v.StringValue = ReadStringUtf8();
                    break;
                default:
                    // The type byte has already been consumed when this is thrown.
                    throw new InvalidDataException("LYBStreamOut: unknown variant type " + (byte)v.Type);
            }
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
                // GetData resets the target, so this stream's HeaderSkiped is false and its first
                // read skips the nested header.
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
        /// <summary>
        /// An int32 count, then raw elements; a negative count, or one needing more bytes than
        /// remain, throws EndOfFile.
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
        /// Exactly n elements, with no count prefix.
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
