/*
 * Builds an LYB stream by appending values after a four-byte header. Every change of the write
 * position passes through the SetWritePos override, which rewrites that header with the current
 * body length and enforces StreamMaxSize. Reset and ResetToContinue switch header tracking off
 * while they lay down the initial bytes, then switch it back on. The Handle overloads and the
 * variant and aligned writers all delegate to the TMemoryBufferEx and TBinaryData writers, so the
 * header is current after each of them.
 */
using System;
using System.Buffers.Binary;
using Network.Serialize;

namespace Network.Net
{
    /// <summary>LYB 流的写端：每个 Handle 把值写进流（值本身不变），流头随写入更新（格式见 LYBStream）</summary>
    public class LYBStreamIn : LYBStream
    {
        /// <summary>流头（位置 0）是否随写入更新</summary>
        private bool m_HasHead;

        /// <summary>已写入的正文字节数（流头里的值）</summary>
        public int StreamSize { get; set; }
        /// <summary>正文上限：超过时写入被拒绝（抛出）</summary>
        public int StreamMaxSize { get; set; }

        public LYBStreamIn()
        {
            StreamMaxSize = DefaultMaxSize;
            // Leaves the buffer holding a zero header, so StreamSize is 0 and WritePos is 4 from
            // the start.
            Reset();
        }

        /// <summary>清空，开始一个空流（只有流头）</summary>
        public override void Reset()
        {
            // Tracking is off while base.Reset moves the write position to 0; otherwise
            // SetWritePos would compute a body size of -4 and write it into the header.
            m_HasHead = false;
            base.Reset();
            m_HasHead = true;
            // This write moves WritePos to 4 with tracking on, so the header bytes become 0 and
            // StreamSize becomes 0.
            WriteInt(0);
        }

        /// <summary>以 buf 里的流（流头 + 正文，复制）为内容，接着往它的正文后面写</summary>
        public void ResetToContinue(TMemoryBufferEx buf)
        {
            // buf's unread data must hold at least the four header bytes.
            if (buf.Size < HeadSize)
            {
                throw new ArgumentException("LYBStreamIn.ResetToContinue: the buffer holds no stream header", "buf");
            }
            m_HasHead = false;
            base.Reset();
            // Copies buf's unread bytes, header included, while tracking is still off.
            Write(buf.Buff, buf.ReadPos, buf.Size);
            m_HasHead = true;
            // Setting the same position again recomputes the header from the copied length,
            // whatever the copied header declared, and applies StreamMaxSize. For example, 4
            // header bytes plus 10 body bytes give WritePos 14, so the header and StreamSize both
            // become 10.
            SetWritePos(WritePos);
        }

        protected override void SetWritePos(int pos)
        {
            if (m_HasHead)
            {
                // The body length is the write position minus the header, counted from buffer
                // offset 0, where the header is written.
                int size = pos - HeadSize;
                if (size > StreamMaxSize)
                {
                    // Thrown before the header and WritePos change, so both keep their previous
                    // values. With the default limit of 1048576, a write ending at position
                    // 1048581 (body 1048577) is rejected.
                    throw new InvalidOperationException("LYBStreamIn: " + size + " bytes exceed StreamMaxSize " + StreamMaxSize);
                }
                // Overwrites the first four bytes of the buffer, little-endian, on every
                // write-position change.
                BinaryPrimitives.WriteInt32LittleEndian(Buff, size);
                StreamSize = size;
            }
            base.SetWritePos(pos);
        }

        /// <summary>写一个 Null variant</summary>
        public void HandleNull()
        {
            WriteByte((byte)BaseVariant.VariantType.Null);
        }

        public void HandleRpcOP(ref uint op)
        {
            WriteUInt(op);
        }

        /// <summary>写 n 个 0 字节，与读端的 Skip(n) 对应</summary>
        public void Skip(int n)
        {
            Fill(0, n);
        }

        /// <summary>写一个 Null variant，供读端的 SkipVariant 跳过</summary>
        public void SkipVariant()
        {
            HandleNull();
        }

        public void WriteBinaryAlign4B(TBinaryData data)
        {
            // The padding counts only the data bytes, since the four-byte length prefix is already
            // aligned. A 5-byte block gives 4 + 5 + 3 = 12 bytes, and a null block gives just the
            // 4-byte zero prefix.
            PutData(data);
            Fill(0, Pad4(data == null ? 0 : data.Size));
        }

        /// <summary>n 字节定长 UTF-8，再补齐到 4 字节倍数</summary>
        public void WriteStringAlign4B(string s, short n)
        {
            WriteStringUtf8(s, n);
            // Pad4(n) makes the whole field a multiple of 4; n = 6 writes 6 bytes plus 2 zeros.
            Fill(0, Pad4(n));
        }

        public void Handle(ref BaseVariant v)
        {
            // The type byte is written before the switch, so for an unrecognised type it is
            // already in the stream when the exception is thrown.
            WriteByte((byte)v.Type);
            switch (v.Type)
            {
                case BaseVariant.VariantType.Null:
                    break;
                case BaseVariant.VariantType.Bool:
                    WriteByte(v.BoolValue ? (byte)1 : (byte)0);
                    break;
                case BaseVariant.VariantType.Int:
                    // Int payloads always take 8 bytes, whatever the value.
                    WriteInt64(v.IntValue);
                    break;
                case BaseVariant.VariantType.Double:
                    WriteDouble(v.DoubleValue);
                    break;
                case BaseVariant.VariantType.String:
                    WriteStringUtf8(v.StringValue);
                    break;
                default:
                    throw new ArgumentException("LYBStreamIn: unknown variant type " + v.Type, "v");
            }
        }

        public void Handle(ref TBinaryData v) { PutData(v); }
        /// <summary>
        /// The block is written from v's read position, so for an LYBStreamIn that has not been
        /// read, the nested bytes begin with its own header.
        /// </summary>
        public void Handle(ref LYBStream v) { PutData(v); }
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
        /// Writes exactly n elements with no count prefix. A shorter or null array is padded with
        /// zero elements, and a longer one is cut at n.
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
