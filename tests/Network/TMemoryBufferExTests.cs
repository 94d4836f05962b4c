/*
 * Tests TMemoryBufferEx directly: little-endian integers, the length prefixes its string writers
 * add, fixed-width fields and partial byte counts. It checks how read and write positions behave
 * under Reserve, MoveDataToBegin, the GetSizeBegin/GetSizeEnd pair and Clone. The remaining tests
 * cover ReadUntil on a partial line and the exceptions raised when a read would run past the
 * written data, including in the serializers and stream readers built on the buffer.
 */
using System.IO;
using Network.Net;
using Thrift.Transport;
using Xunit;

namespace Game.Tests.Network
{
    public class TMemoryBufferExTests
    {
        [Fact]
        public void Encodings_LittleEndianAndLengthPrefixes_ReadBack()
        {
            var b = new TMemoryBufferEx();
            // Integers are stored low byte first: 0x01020304 becomes 4, 3, 2, 1.
            b.WriteInt(0x01020304);
            Assert.Equal(new byte[] { 4, 3, 2, 1 }, b.GetBuffer());
            Assert.Equal(0x01020304, b.ReadInt());

            // The return value is bytes written: a 4-byte length plus the 2 encoded bytes.
            Assert.Equal(4 + 2, b.WriteStringGBK("中"));
            Assert.Equal(new byte[] { 2, 0, 0, 0, 0xD6, 0xD0 }, b.ToByteArray());
            b.WriteStringUtf8("中".ToCharArray());
            b.WriteString("abcdef", 4);
            b.WriteStringGBK("ab", 4);
            // Only the low 3 bytes of the value are written, low byte first.
            b.WriteBytes(0x0A0B0C, 3);
            int n;
            // n is the bytes consumed including the length prefix: 4 + 2 here, then 4 + 3 for the
            // UTF-8 form.
            Assert.Equal("中", b.ReadStringGBK(out n));
            Assert.Equal(6, n);
            Assert.Equal("中".ToCharArray(), b.ReadCharsUtf8(out n));
            Assert.Equal(7, n);
            Assert.Equal("abcd", b.ReadString(4));
            Assert.Equal("ab", b.ReadStringGBK(4));
            Assert.Equal(new byte[] { 0x0C, 0x0B, 0x0A }, b.ToByteArray(3));
        }

        [Fact]
        public void Positions_SurviveReserveMoveAndMeasure()
        {
            // Starts with capacity 8. After reading the first int, ReadPos is 4 and the 4 bytes
            // before it count as PreSpace.
            var b = new TMemoryBufferEx(8);
            b.WriteInt(1);
            b.WriteInt(2);
            Assert.Equal(1, b.ReadInt());
            Assert.Equal(4, b.PreSpace);
            b.GetSizeBegin();
            b.WriteShort(3);

            // Reserve grows capacity without moving the read and write positions.
            b.Reserve(100);
            Assert.True(b.Space >= 100);
            Assert.Equal(4, b.ReadPos);
            Assert.Equal(10, b.WritePos);

            // The 6 unread bytes move to the front, resetting ReadPos to 0.
            b.MoveDataToBegin();
            Assert.Equal(0, b.ReadPos);
            Assert.Equal(6, b.Size);
            b.WriteDouble(0.5);
            // GetSizeEnd measures what was written since GetSizeBegin, the short plus the double,
            // 2 + 8, even across the move.
            Assert.Equal(2 + 8, b.GetSizeEnd());
            Assert.Equal(2, b.ReadInt());
            Assert.Equal(3, b.ReadShort());

            var copy = new TMemoryBufferEx();
            // The clone starts at the same read position, and reading it leaves b untouched, so
            // the 8-byte double is still unread in b.
            copy.Clone(b);
            Assert.Equal(b.ReadPos, copy.ReadPos);
            Assert.Equal(0.5, copy.ReadDouble());
            Assert.Equal(8, b.Size);
        }

        [Fact]
        public void ReadUntil_SplitsAtDelimiter_AndLeavesAPartialLine()
        {
            var b = new TMemoryBufferEx();
            b.Write(new byte[] { (byte)'a', (byte)'b', (byte)'\n', (byte)'c' });
            // The line excludes the delimiter while ReadPos moves past it to 3; without a further
            // delimiter ReadUntil returns null and leaves the position alone.
            TMemoryBufferEx line = b.ReadUntil((byte)'\n');
            Assert.Equal(new byte[] { (byte)'a', (byte)'b' }, line.ToByteArray());
            Assert.Equal(3, b.ReadPos);
            Assert.Null(b.ReadUntil((byte)'\n'));
            Assert.Equal(3, b.ReadPos);
            Assert.Equal((byte)'c', b.ReadByte());
        }

        [Fact]
        public void ReadingPastWrittenData_Throws()
        {
            var b = new TMemoryBufferEx();
            b.WriteShort(1);
            // A failed read leaves ReadPos at 0, and setting it past the written data throws.
            Assert.Throws<TTransportException>(() => b.ReadInt());
            Assert.Equal(0, b.ReadPos);
            Assert.Throws<System.ArgumentOutOfRangeException>(() => b.ReadPos = 3);
            b.Reset();
            // 100 is read as a string length with only 1 byte behind it.
            b.WriteInt(100);
            b.WriteByte(1);
            Assert.Throws<TTransportException>(() => b.ReadString());

            var msg = new LYBSerializerIn();
            // 1 << 30 is read as an array length far beyond the data, so Handle throws before
            // assigning and a stays null; Skip(5) over 4 bytes throws too.
            msg.WriteInt(1 << 30);
            var ar = new LYBSerializerOut();
            ar.Reset(msg);
            int[] a = null;
            Assert.Throws<TTransportException>(() => ar.Handle(ref a));
            Assert.Null(a);
            ar.Reset(msg);
            Assert.Throws<TTransportException>(() => ar.Skip(5));

            var r = new LYBStreamOut();
            // The header claims 50 bytes but only 4 follow. A one-byte stream that SkipVariant
            // cannot parse also throws InvalidDataException.
            r.Reset(new byte[] { 50, 0, 0, 0, 1, 2, 3, 4 }, 0, 8);
            int x = 0;
            Assert.Throws<InvalidDataException>(() => r.Handle(ref x));
            r.Reset(new byte[] { 1, 0, 0, 0, 9 }, 0, 5);
            Assert.Throws<InvalidDataException>(() => r.SkipVariant());
        }
    }
}
