/*
 * Drives the Lua wrappers for TMemoryBufferEx and the LYB serializers from scripts in a fresh
 * LuaState, crossing the boundary both ways. A message written in Lua is read with
 * LYBSerializerOut in C#. One written in C# is prepared with ResetStream, Reset and Skip(2) and
 * passed to a Lua function. Most checks are assert calls inside the chunks, so a failure surfaces
 * as a Lua error from DoString or the call. The last test pins the error texts the wrappers raise
 * for short reads, bad property values and unmatched overloads.
 */
using LuaInterface;
using Network.Net;
using Network.Serialize;
using Xunit;

namespace Game.Tests.Network
{
    /// <summary>Lua 经 LuaBinder 绑定的 wrap 使用网络缓冲区与 LYB 序列化器</summary>
    public class NetworkLuaTests
    {
        /// <summary>
        /// H binds to any Handle(ref T) overload so Wr and Rd pick it by type.
        /// </summary>
        delegate void H<T>(ref T v);

        static void Wr<T>(H<T> h, T v) { h(ref v); }
        static T Rd<T>(H<T> h) { T v = default(T); h(ref v); return v; }

        [Fact]
        public void Lua_WritesNumbersAndStringsToTMemoryBufferEx_AndReadsThemBack()
        {
            LuaState lua = Game.Tests.Lua.LuaJobTests.NewLua();
            // The write sizes add to 42, and the OnWritePosChange callback leaves the same value
            // in wpos. String writers return bytes written: 'hi' gives 4 + 2, GBK '中文' gives 4 +
            // 4, and UTF-8 '中文' gives 4 + 6. The fixed-width forms return exactly 4. -2 passed to
            // WriteUInt64 comes back as -2, so the 64 bits pass through Lua's signed integers.
            // ToByteArray(8) returns the next 8 bytes without consuming them, since ReadStringGBK
            // then reads them. New with a string fills the buffer with those 6 bytes.
            lua.DoString(@"
                local b = Network.Net.TMemoryBufferEx.New()
                b.OnWritePosChange = function(p) wpos = p end
                b:WriteByte(200) b:WriteSByte(-5) b:WriteShort(-300) b:WriteUShort(65000)
                b:WriteInt(-70000) b:WriteUInt(4000000000) b:WriteInt64(-9007199254740993) b:WriteUInt64(-2)
                b:WriteFloat(1.5) b:WriteDouble(-0.1)
                assert(wpos == b.WritePos and b.WritePos == 1 + 1 + 2 + 2 + 4 + 4 + 8 + 8 + 4 + 8)
                assert(b:WriteString('hi') == 6 and b:WriteStringGBK('中文') == 8 and b:WriteStringUtf8('中文') == 10)
                assert(b:WriteString('abcdef', 4) == 4 and b:WriteStringGBK('鱼', 4) == 4)
                b:Write('\0\255x')
                assert(b:ReadByte() == 200 and b:ReadSByte() == -5 and b:ReadShort() == -300 and b:ReadUShort() == 65000)
                assert(b:ReadInt() == -70000 and b:ReadUInt() == 4000000000)
                assert(b:ReadInt64() == -9007199254740993 and b:ReadUInt64() == -2)
                assert(b:ReadFloat() == 1.5 and b:ReadDouble() == -0.1)
                local s, n = b:ReadString(nil)
                assert(s == 'hi' and n == 6, s)
                assert(b:ToByteArray(8) == '\4\0\0\0\214\208\206\196')
                s, n = b:ReadStringGBK(nil)
                assert(s == '中文' and n == 8, s)
                s, n = b:ReadCharsUtf8(nil)
                assert(s == '中文' and n == 10, s)
                assert(b:ReadString(4) == 'abcd' and b:ReadCharsGBK(4) == '鱼')
                assert(b:ToByteArray() == '\0\255x' and b.Size == 3 and b:Peek())
                local c = Network.Net.TMemoryBufferEx.New('\1\0\0\0\2\0')
                assert(c:ReadInt() == 1 and c.Size == 2 and c.ReadPos == 4)");
        }

        [Fact]
        public void SerializerIn_WrittenInLua_ReadsInCSharpWithSerializerOut()
        {
            LuaState lua = Game.Tests.Lua.LuaJobTests.NewLua();
            // The C# reads show how each Lua value was written: the number through Handle as a
            // ushort, the table as short[], and the string on the nested stream as bytes.
            lua.DoString(@"
                function write()
                    local ar = Network.Net.LYBSerializerIn.New()
                    ar:WriteByte(3) ar:WriteByte(7)
                    assert(ar:Handle(65000) == 65000)
                    ar:WriteInt(-123456) ar:WriteInt64(1 << 40)
                    ar:Handle('鱼 fish') ar:Handle(true) ar:Handle({1, -2, 3}) ar:Handle('abc', 8)
                    ar:ResetStream()
                    local st = ar:GetStream()
                    st:Handle(9) st:Handle('rpc')
                    ar:Handle(st)
                    return ar
                end");
            // LazyCall returns the function's results as an array; the first is the serializer
            // userdata, cast back.
            LYBSerializerIn msg = (LYBSerializerIn)lua.GetFunction("write").LazyCall()[0];

            LYBSerializerOut ar = new LYBSerializerOut();
            ar.ResetStream();
            ar.Reset(msg);
            ar.Skip(2);
            Assert.Equal((ushort)65000, Rd<ushort>(ar.Handle));
            Assert.Equal(-123456, ar.ReadInt());
            Assert.Equal(1L << 40, ar.ReadInt64());
            Assert.Equal("鱼 fish", Rd<string>(ar.Handle));
            Assert.True(Rd<bool>(ar.Handle));
            Assert.Equal(new short[] { 1, -2, 3 }, Rd<short[]>(ar.Handle));
            string fixedStr = null;
            // The string was written into a fixed 8-byte field, so it is read with the same
            // length.
            ar.Handle(ref fixedStr, 8);
            Assert.Equal("abc", fixedStr);
            LYBStreamOut st = (LYBStreamOut)Rd<LYBStream>(ar.Handle);
            Assert.Equal((ushort)9, Rd<ushort>(st.Handle));
            Assert.Equal("rpc"u8.ToArray(), Rd<byte[]>(st.Handle));
            Assert.Equal(0, ar.Size);
        }

        [Fact]
        public void SerializerIn_WrittenInCSharp_ReadsInLua_AsGameAppHandsIt()
        {
            LYBSerializerIn msg = new LYBSerializerIn();
            msg.WriteByte(3);
            msg.WriteByte(7);
            Wr<ushort>(msg.Handle, 65000);
            Wr<int>(msg.Handle, -123456);
            Wr<ulong>(msg.Handle, ulong.MaxValue);
            Wr<string>(msg.Handle, "海洋达人");
            Wr<short[]>(msg.Handle, new short[] { 5, -6 });
            LYBStreamIn inner = (LYBStreamIn)msg.GetStream();
            Wr<byte[]>(inner.Handle, new byte[] { 0, 255 });
            Wr<BaseVariant>(inner.Handle, new BaseVariant { Type = BaseVariant.VariantType.Int, IntValue = -42 });
            Wr<LYBStream>(msg.Handle, inner);

            LuaState lua = Game.Tests.Lua.LuaJobTests.NewLua();
            // The type of the argument given to Handle chooses what is read. 0 reads a ushort, ''
            // a string, {} an array into a new table, and nil a nested stream. The passed-in
            // BaseVariant template reads a variant. ulong.MaxValue arrives in Lua as -1.
            lua.DoString(@"
                function OnNetMessage(first, second, ar, tmpl)
                    assert(first == 3 and second == 7)
                    assert(ar:Handle(0) == 65000 and ar:ReadInt() == -123456 and ar:ReadUInt64() == -1)
                    assert(ar:Handle('') == '海洋达人')
                    local a = ar:Handle({})
                    assert(#a == 2 and a[1] == 5 and a[2] == -6)
                    local st = ar:Handle(nil)
                    assert(st:Handle('') == '\0\255' and ar.Size == 0)
                    return st:Handle(tmpl)
                end");
            LYBSerializerOut arOut = new LYBSerializerOut();
            LuaFunction onNetMessage = lua.GetFunction("OnNetMessage");
            arOut.ResetStream();
            arOut.Reset(msg);
            arOut.Skip(2);
            // default(BaseVariant) is passed as the template that makes the last Handle read a
            // variant; the result is cast back to check its value.
            object v = onNetMessage.LazyCall(3, 7, arOut, default(BaseVariant))[0];
            Assert.Equal(-42, ((BaseVariant)v).IntValue);
        }

        [Fact]
        public void Lua_ReadingPastDataAndWrongArguments_RaiseCatchableErrors()
        {
            LuaState lua = Game.Tests.Lua.LuaJobTests.NewLua();
            // fails passes true to find for a plain search, so the dots and parentheses in the
            // expected texts are not patterns. The reads after failures show a failed read leaves
            // the buffer usable and its position unmoved.
            lua.DoString(@"
                local function fails(pattern, f, ...)
                    local ok, err = pcall(f, ...)
                    assert(not ok and err:find(pattern, 1, true), tostring(err))
                end
                local b, ar, w = Network.Net.TMemoryBufferEx.New(), Network.Net.LYBSerializerOut.New(), Network.Net.LYBSerializerIn.New()
                b:WriteShort(1)
                fails('cannot read 4 bytes, 2 left', b.ReadInt, b)
                assert(b:ReadShort() == 1)
                fails('Cannot read', b.ReadAll, b, '1234', 0, 4)
                fails('cannot read 2 bytes, 0 left', ar.Handle, ar, 0)
                fails('ReadPos must lie within', function() b.ReadPos = 9 end)
                fails('invalid arguments to method: Network.Net.TMemoryBufferEx.ReadString', b.ReadString, b, {})
                fails('invalid arguments to method: Network.Net.LYBSerializerIn.Handle', w.Handle, w, print)
                fails('invalid arguments to ctor method: Network.Net.TMemoryBufferEx.New', Network.Net.TMemoryBufferEx.New, true)
                fails('no overload for method takes', b.WriteInt, b)
                fails('Asynchronous operations are not supported', b.BeginFlush, b, nil, nil)
                b:WriteInt(5)
                assert(b:ReadInt() == 5)");
        }
    }
}
