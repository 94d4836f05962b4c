/*
 * Provides a growable byte buffer that serves both as a Thrift in-memory transport and as the base
 * of the LYB stream classes. Writes go through Put or Fill, which grow the array with Reserve and
 * then advance the write position through SetWritePos. Reads go through Take, which calls the
 * BeforeRead hook, checks the unread length with CheckRead and advances ReadPos. The two virtual
 * hooks let subclasses keep a header current on writes and skip one on reads.
 */
using System;
using System.Buffers.Binary;
using System.Text;
using Thrift.Transport;

namespace Network.Net
{
    /// <summary>
    /// 可增长的内存缓冲区，也是一个常开的内存传输（TTransport）。
    /// [0, ReadPos) 已读，[ReadPos, WritePos) 未读数据，[WritePos, Capacity) 空闲。
    /// 数字按小端读写；字符串有三种编码：默认（Encoding.Default，.NET 上为 UTF-8）、GBK（代码页 936）、UTF-8。
    /// 带前缀的字符串为 [int32 字节数][字节]；定长形式 (…, int len) 恰占 len 字节，不足补 0，读时截到第一个 0。
    /// 读超出已写数据时抛出 TTransportException(EndOfFile)。
    /// </summary>
    public class TMemoryBufferEx : TTransport
    {
        /// <summary>
        /// Built once. On .NET Core and later, code page 936 is only available after the code-pages
        /// provider is registered, which CreateGBK does first.
        /// </summary>
        private static readonly Encoding s_GBK = CreateGBK();

        private byte[] m_Buff;
        private int m_ReadPos;
        private int m_WritePos;
        /// <summary>
        /// Write position recorded by GetSizeBegin; Reset zeroes it and MoveDataToBegin shifts it
        /// along with the data.
        /// </summary>
        private int m_SizeBegin;

        /// <summary>读位置改变时以新位置回调</summary>
        public Action<int> OnReadPosChange;
        /// <summary>写位置改变时以新位置回调</summary>
        public Action<int> OnWritePosChange;

        public TMemoryBufferEx()
            : this(256)
        {
        }

        public TMemoryBufferEx(int capacity)
        {
            // Sets capacity only; the buffer starts empty with both positions at 0.
            m_Buff = new byte[capacity];
        }

        /// <summary>以 buf 的内容（复制）为未读数据</summary>
        public TMemoryBufferEx(byte[] buf)
            : this(buf, 0, buf.Length)
        {
        }

        /// <summary>以 buf[off, off+len) 的内容（复制）为未读数据</summary>
        public TMemoryBufferEx(byte[] buf, int off, int len)
            : this(len)
        {
            // The capacity is exactly len, so the first further nonempty write triggers growth.
            Put(buf.AsSpan(off, len));
        }

        private static Encoding CreateGBK()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            return Encoding.GetEncoding(936);
        }

        public byte[] Buff
        {
            get { return m_Buff; }
        }

        public int ReadPos
        {
            get { return m_ReadPos; }
            set
            {
                // Enforces 0 <= ReadPos <= WritePos for every caller, including Take and Clone.
                if (value < 0 || value > m_WritePos)
                {
                    throw new ArgumentOutOfRangeException("ReadPos", value, "ReadPos must lie within [0, WritePos]");
                }
                m_ReadPos = value;
                // Only assignments through this property raise the callback; Reset sets the field
                // directly and raises none.
                if (OnReadPosChange != null)
                {
                    OnReadPosChange(value);
                }
            }
        }

        public int WritePos
        {
            get { return m_WritePos; }
        }

        /// <summary>未读字节数</summary>
        public int Size
        {
            get { return m_WritePos - m_ReadPos; }
        }

        public int Capacity
        {
            get { return m_Buff.Length; }
        }

        /// <summary>写位置之后的空闲字节数</summary>
        public int Space
        {
            get { return m_Buff.Length - m_WritePos; }
        }

        /// <summary>已读、可由 MoveDataToBegin 收回的字节数</summary>
        public int PreSpace
        {
            get { return m_ReadPos; }
        }

        #region TTransport
        public override bool IsOpen
        {
            get { return true; }
        }

        public override void Open()
        {
        }

        public override void Close()
        {
        }

        /// <summary>读出至多 len 个未读字节，返回读到的字节数</summary>
        public override int Read(byte[] buf, int off, int len)
        {
            // Returns fewer bytes than asked when fewer are unread, and returns 0 on an empty
            // buffer instead of throwing.
            int n = Math.Min(len, Size);
            Take(n).CopyTo(buf.AsSpan(off, n));
            return n;
        }

        public override void Write(byte[] buf, int off, int len)
        {
            Put(buf.AsSpan(off, len));
        }

        protected override void Dispose(bool disposing)
        {
        }
        #endregion

        #region 缓冲区管理
        /// <summary>保证写位置之后至少有 n 字节空闲（只增长，不移动数据和位置）</summary>
        public void Reserve(int n)
        {
            if (Space >= n)
            {
                return;
            }
            // Grows to twice the capacity or to exactly what is needed, whichever is larger;
            // capacity 256, WritePos 250 and n 10 give 512. Bytes before ReadPos are kept, and
            // only MoveDataToBegin reclaims them.
            byte[] buff = new byte[Math.Max(m_Buff.Length * 2, m_WritePos + n)];
            Buffer.BlockCopy(m_Buff, 0, buff, 0, m_WritePos);
            m_Buff = buff;
        }

        /// <summary>清空：读写位置归 0，保留存储</summary>
        public virtual void Reset()
        {
            // The read field is set directly, but the write position goes through SetWritePos, so
            // a subclass override (LYBStreamIn keeps its header there) sees the reset.
            m_ReadPos = 0;
            m_SizeBegin = 0;
            SetWritePos(0);
        }

        /// <summary>清空后以 other 的未读数据（复制）为内容</summary>
        public void Reset(TMemoryBufferEx other)
        {
            // The span is taken before Reset; only other's bytes in [ReadPos, WritePos) are
            // copied.
            ReadOnlySpan<byte> data = other.m_Buff.AsSpan(other.m_ReadPos, other.Size);
            Reset();
            Put(data);
        }

        /// <summary>清空后以 buf[off, off+len) 的内容（复制）为内容</summary>
        public void Reset(byte[] buf, int off, int len)
        {
            // Reset() is virtual, so in a subclass its override runs before these bytes are
            // appended.
            Reset();
            Put(buf.AsSpan(off, len));
        }

        /// <summary>把 other 的数据和读写位置复制过来</summary>
        public void Clone(TMemoryBufferEx other)
        {
            // Copies the whole array, read bytes included, so capacity and offsets match other.
            m_Buff = (byte[])other.m_Buff.Clone();
            // ReadPos is zeroed before the write position changes so that 0 <= ReadPos <= WritePos
            // holds in between. It is then restored through the setter, which checks it and raises
            // the read callback.
            m_ReadPos = 0;
            m_SizeBegin = other.m_SizeBegin;
            SetWritePos(other.m_WritePos);
            ReadPos = other.m_ReadPos;
        }

        /// <summary>把未读数据移到缓冲区开头（ReadPos 归 0）</summary>
        public void MoveDataToBegin()
        {
            int size = Size;
            Buffer.BlockCopy(m_Buff, m_ReadPos, m_Buff, 0, size);
            // The mark moves with the data so GetSizeEnd keeps its value. ReadPos 100, WritePos
            // 150 and mark 120 become 0, 50 and 20, and GetSizeEnd stays 30.
            m_SizeBegin -= m_ReadPos;
            // Zeroed before SetWritePos(size) so ReadPos never exceeds the new WritePos; the
            // ReadPos assignment afterwards serves to raise the callback.
            m_ReadPos = 0;
            SetWritePos(size);
            ReadPos = 0;
        }

        /// <summary>写入 n 个值为 value 的字节</summary>
        public void Fill(byte value, int n)
        {
            Reserve(n);
            m_Buff.AsSpan(m_WritePos, n).Fill(value);
            SetWritePos(m_WritePos + n);
        }

        /// <summary>读出到分隔符 delim 为止的字节（不含分隔符，分隔符被跳过）；未读数据里没有 delim 时返回 null、不移动读位置</summary>
        public TMemoryBufferEx ReadUntil(byte delim)
        {
            // Searches only the unread bytes. With unread 61 62 0A 63 and delim 0A, n is 2: the
            // result holds 61 62 and three bytes are consumed.
            int n = m_Buff.AsSpan(m_ReadPos, Size).IndexOf(delim);
            if (n < 0)
            {
                return null;
            }
            TMemoryBufferEx line = new TMemoryBufferEx(n);
            line.Put(Take(n + 1).Slice(0, n));
            return line;
        }

        /// <summary>记下当前写位置，供 GetSizeEnd 计量</summary>
        public void GetSizeBegin()
        {
            m_SizeBegin = m_WritePos;
        }

        /// <summary>自上次 GetSizeBegin 以来写入的字节数</summary>
        public int GetSizeEnd()
        {
            return m_WritePos - m_SizeBegin;
        }

        /// <summary>已写入的全部字节 [0, WritePos) 的副本</summary>
        public byte[] GetBuffer()
        {
            // Starts at offset 0, so already-read bytes are included, unlike ToByteArray.
            return m_Buff.AsSpan(0, m_WritePos).ToArray();
        }

        /// <summary>未读字节的副本（不移动读位置）</summary>
        public byte[] ToByteArray()
        {
            return ToByteArray(Size);
        }

        /// <summary>前 len 个未读字节的副本（不移动读位置）</summary>
        public byte[] ToByteArray(int len)
        {
            // Checks the length only; unlike Take, it neither moves ReadPos nor calls BeforeRead.
            CheckRead(len);
            return m_Buff.AsSpan(m_ReadPos, len).ToArray();
        }
        #endregion

        #region 数字
        /// <summary>写入 value 的低 count（0..4）个字节，小端</summary>
        public void WriteBytes(int value, int count)
        {
            if (count < 0 || count > 4)
            {
                throw new ArgumentOutOfRangeException("count", count, "WriteBytes writes 0..4 bytes of an int");
            }
            // Value 0x0A0B0C0D with count 2 writes 0D 0C; count 0 writes nothing.
            Span<byte> b = stackalloc byte[4];
            BinaryPrimitives.WriteInt32LittleEndian(b, value);
            Put(b.Slice(0, count));
        }

        public void WriteByte(byte value)
        {
            Span<byte> b = stackalloc byte[1];
            b[0] = value;
            Put(b);
        }

        public void WriteSByte(sbyte value)
        {
            WriteByte((byte)value);
        }

        public void WriteShort(short value)
        {
            Span<byte> b = stackalloc byte[2];
            BinaryPrimitives.WriteInt16LittleEndian(b, value);
            Put(b);
        }

        public void WriteUShort(ushort value)
        {
            WriteShort((short)value);
        }

        public void WriteInt(int value)
        {
            Span<byte> b = stackalloc byte[4];
            BinaryPrimitives.WriteInt32LittleEndian(b, value);
            Put(b);
        }

        public void WriteUInt(uint value)
        {
            // The cast keeps the bit pattern in C#'s default unchecked context, so 4294967295 is
            // written as FF FF FF FF.
            WriteInt((int)value);
        }

        public void WriteInt64(long value)
        {
            Span<byte> b = stackalloc byte[8];
            BinaryPrimitives.WriteInt64LittleEndian(b, value);
            Put(b);
        }

        public void WriteUInt64(ulong value)
        {
            WriteInt64((long)value);
        }

        public void WriteFloat(float value)
        {
            // The IEEE 754 bit pattern is written as a little-endian int32.
            WriteInt(BitConverter.SingleToInt32Bits(value));
        }

        public void WriteDouble(double value)
        {
            WriteInt64(BitConverter.DoubleToInt64Bits(value));
        }

        public byte ReadByte()
        {
            // Every reader goes through Take, so BeforeRead runs and a short buffer throws
            // EndOfFile.
            return Take(1)[0];
        }

        public sbyte ReadSByte()
        {
            return (sbyte)ReadByte();
        }

        public short ReadShort()
        {
            return BinaryPrimitives.ReadInt16LittleEndian(Take(2));
        }

        public ushort ReadUShort()
        {
            return (ushort)ReadShort();
        }

        public int ReadInt()
        {
            return BinaryPrimitives.ReadInt32LittleEndian(Take(4));
        }

        public uint ReadUInt()
        {
            return (uint)ReadInt();
        }

        public long ReadInt64()
        {
            return BinaryPrimitives.ReadInt64LittleEndian(Take(8));
        }

        public ulong ReadUInt64()
        {
            return (ulong)ReadInt64();
        }

        public float ReadFloat()
        {
            return BitConverter.Int32BitsToSingle(ReadInt());
        }

        public double ReadDouble()
        {
            return BitConverter.Int64BitsToDouble(ReadInt64());
        }
        #endregion

        #region 字符串（Write* 返回写入的字节数；ReadString*(out n) 给出读过的字节数）
        public int WriteString(string s) { return PutString(Encoding.Default, s); }
        public int WriteString(char[] s) { return PutString(Encoding.Default, new string(s)); }
        public int WriteString(string s, int len) { return PutString(Encoding.Default, s, len); }
        public int WriteString(char[] s, int len) { return PutString(Encoding.Default, new string(s), len); }

        public int WriteStringGBK(string s) { return PutString(s_GBK, s); }
        public int WriteStringGBK(char[] s) { return PutString(s_GBK, new string(s)); }
        public int WriteStringGBK(string s, int len) { return PutString(s_GBK, s, len); }
        public int WriteStringGBK(char[] s, int len) { return PutString(s_GBK, new string(s), len); }

        public int WriteStringUtf8(string s) { return PutString(Encoding.UTF8, s); }
        public int WriteStringUtf8(char[] s) { return PutString(Encoding.UTF8, new string(s)); }
        public int WriteStringUtf8(string s, int len) { return PutString(Encoding.UTF8, s, len); }
        public int WriteStringUtf8(char[] s, int len) { return PutString(Encoding.UTF8, new string(s), len); }

        public string ReadString() { int n; return TakeString(Encoding.Default, out n); }
        public string ReadString(int len) { return TakeString(Encoding.Default, len); }
        public string ReadString(out int n) { return TakeString(Encoding.Default, out n); }

        public string ReadStringGBK() { int n; return TakeString(s_GBK, out n); }
        public string ReadStringGBK(int len) { return TakeString(s_GBK, len); }
        public string ReadStringGBK(out int n) { return TakeString(s_GBK, out n); }

        public string ReadStringUtf8() { int n; return TakeString(Encoding.UTF8, out n); }
        public string ReadStringUtf8(int len) { return TakeString(Encoding.UTF8, len); }
        public string ReadStringUtf8(out int n) { return TakeString(Encoding.UTF8, out n); }

        public char[] ReadChars() { return ReadString().ToCharArray(); }
        public char[] ReadChars(int len) { return ReadString(len).ToCharArray(); }
        public char[] ReadChars(out int n) { return ReadString(out n).ToCharArray(); }

        public char[] ReadCharsGBK() { return ReadStringGBK().ToCharArray(); }
        public char[] ReadCharsGBK(int len) { return ReadStringGBK(len).ToCharArray(); }
        public char[] ReadCharsGBK(out int n) { return ReadStringGBK(out n).ToCharArray(); }

        public char[] ReadCharsUtf8() { return ReadStringUtf8().ToCharArray(); }
        public char[] ReadCharsUtf8(int len) { return ReadStringUtf8(len).ToCharArray(); }
        public char[] ReadCharsUtf8(out int n) { return ReadStringUtf8(out n).ToCharArray(); }

        /// <summary>[int32 字节数][字节]；null 写作空串</summary>
        private int PutString(Encoding encoding, string s)
        {
            byte[] bytes = encoding.GetBytes(s ?? string.Empty);
            WriteInt(bytes.Length);
            Put(bytes);
            return 4 + bytes.Length;
        }

        /// <summary>恰占 len 字节：超长截断，不足补 0</summary>
        private int PutString(Encoding encoding, string s, int len)
        {
            byte[] bytes = encoding.GetBytes(s ?? string.Empty);
            // Truncation counts bytes, so it can end inside a multi-byte character. "abc" with len
            // 5 writes 61 62 63 00 00 and returns 5.
            int n = Math.Min(bytes.Length, len);
            Put(bytes.AsSpan(0, n));
            Fill(0, len - n);
            return len;
        }

        private string TakeString(Encoding encoding, out int n)
        {
            // A negative or oversized length makes Take throw EndOfFile; n includes the 4-byte
            // prefix, so UTF-8 "é" gives n = 6.
            int len = ReadInt();
            string s = encoding.GetString(Take(len));
            n = 4 + len;
            return s;
        }

        private string TakeString(Encoding encoding, int len)
        {
            // All len bytes are consumed even when a zero ends the text early; 61 62 00 63 with
            // len 4 reads "ab" and moves 4 bytes.
            ReadOnlySpan<byte> bytes = Take(len);
            int end = bytes.IndexOf((byte)0);
            return encoding.GetString(end < 0 ? bytes : bytes.Slice(0, end));
        }
        #endregion

        #region 供派生类使用的读写原语
        /// <summary>在写位置追加字节</summary>
        protected void Put(ReadOnlySpan<byte> data)
        {
            // Reserve runs first because the copy needs room past WritePos. The position moves
            // only after the bytes are in place, so SetWritePos overrides see complete data.
            Reserve(data.Length);
            data.CopyTo(m_Buff.AsSpan(m_WritePos));
            SetWritePos(m_WritePos + data.Length);
        }

        /// <summary>取走 n 个未读字节（读位置前移），不够时抛出</summary>
        protected ReadOnlySpan<byte> Take(int n)
        {
            // The hook runs before the length check, so the check applies to what remains after
            // any bytes the hook consumed.
            BeforeRead();
            CheckRead(n);
            int pos = m_ReadPos;
            ReadPos = pos + n;
            // The returned span aliases the internal array rather than a copy, so callers copy the
            // bytes before the buffer is written again.
            return m_Buff.AsSpan(pos, n);
        }

        /// <summary>未读数据不足 n 字节时抛出 EndOfFile</summary>
        protected void CheckRead(int n)
        {
            // A negative n is rejected too, so a bad negative length read from the data ends as
            // EndOfFile instead of an invalid span.
            if (n < 0 || n > Size)
            {
                throw new TTransportException(TTransportException.ExceptionType.EndOfFile,
                    "TMemoryBufferEx: cannot read " + n + " bytes, " + Size + " left");
            }
        }

        /// <summary>每次取数据前调用（LYBStreamOut 在此跳过流头）</summary>
        protected virtual void BeforeRead()
        {
        }

        /// <summary>写位置的唯一改变处（LYBStreamIn 在此更新流头）</summary>
        protected virtual void SetWritePos(int pos)
        {
            // The callback fires after the field is updated and receives the new position.
            m_WritePos = pos;
            if (OnWritePosChange != null)
            {
                OnWritePosChange(pos);
            }
        }
        #endregion
    }
}
