/*
 * Adds the count-prefixed and fixed-length array encodings, and the length-prefixed block
 * encoding, on top of TMemoryBufferEx for the stream and serializer Handle overloads.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Network.Net
{
    /// <summary>
    /// 二进制数据块：协议里的 binary 字段，也是 LYB 流和序列化器的基类。
    /// 数组与数据块的编码（见 LYBStream）在这里，供 LYBStreamIn/Out、LYBSerializerIn/Out 共用。
    /// </summary>
    public class TBinaryData : TMemoryBufferEx
    {
        public TBinaryData()
        {
        }

        public TBinaryData(int capacity)
            : base(capacity)
        {
        }

        public bool IsEmpty()
        {
            // Counts unread bytes only, so a fully read block is empty.
            return Size == 0;
        }

        /// <summary>[int32 个数][元素]；null 写作空数组（元素按小端主机的内存布局写出）</summary>
        protected void PutArray<T>(T[] a) where T : unmanaged
        {
            int count = a == null ? 0 : a.Length;
            WriteInt(count);
            PutArray(a, count);
        }

        /// <summary>恰好 n 个元素、无前缀：a 不足 n 个时补 0，多出的不写</summary>
        protected void PutArray<T>(T[] a, int n) where T : unmanaged
        {
            int k = a == null ? 0 : Math.Min(a.Length, n);
            // Copies raw element bytes, then pads with (n - k) zero elements; 2 ints with n = 3
            // write 8 bytes plus 4 zeros.
            Put(MemoryMarshal.AsBytes(a.AsSpan(0, k)));
            Fill(0, (n - k) * Unsafe.SizeOf<T>());
        }

        protected T[] GetArray<T>() where T : unmanaged
        {
            return GetArray<T>(ReadInt());
        }

        protected T[] GetArray<T>(int n) where T : unmanaged
        {
            // The byte count is computed as a long and capped at int.MaxValue so a huge count
            // cannot wrap. Take then fails before the array is allocated, and a negative count
            // throws EndOfFile.
            ReadOnlySpan<byte> bytes = Take((int)Math.Min((long)n * Unsafe.SizeOf<T>(), int.MaxValue));
            T[] a = new T[n];
            bytes.CopyTo(MemoryMarshal.AsBytes(a.AsSpan()));
            return a;
        }

        /// <summary>[int32 字节数][data 的未读字节]；null 写作空块</summary>
        protected void PutData(TMemoryBufferEx data)
        {
            if (data == null)
            {
                WriteInt(0);
                return;
            }
            WriteInt(data.Size);
            Put(data.Buff.AsSpan(data.ReadPos, data.Size));
        }

        /// <summary>读一个数据块，清空 into 后装入</summary>
        protected void GetData(TBinaryData into)
        {
            // The span aliases this buffer; into is reset before the bytes are copied in.
            ReadOnlySpan<byte> bytes = Take(ReadInt());
            into.Reset();
            into.Put(bytes);
        }
    }
}
