/*
 * Round-trips every value kind through the LYB serializer pair: data is written with
 * LYBSerializerIn or LYBStreamIn and read back in the same order with LYBSerializerOut or
 * LYBStreamOut. The generic delegates let one helper bind to whichever ref-taking Handle overload
 * matches the type. The tests rely on the shared layout: a message starts with two raw id bytes
 * the reader skips, and nested streams come from GetStream and are written whole. Each stream has
 * a 4-byte header whose StreamSize tracks the payload after it.
 */
using Network.Net;
using Network.Serialize;
using Xunit;

namespace Game.Tests.Network
{
    public class LYBSerializeTests
    {
        /// <summary>
        /// H binds to Handle(ref T); HN binds to the overloads that also take a count or fixed
        /// length n.
        /// </summary>
        delegate void H<T>(ref T v);
        delegate void HN<T>(ref T v, short n);

        /// <summary>
        /// Wr copies v into a local so Handle can take it by ref; Rd starts from default(T), null
        /// for arrays and strings, and returns what Handle stored.
        /// </summary>
        static void Wr<T>(H<T> h, T v) { h(ref v); }
        static void WrN<T>(HN<T> h, T v, short n) { h(ref v, n); }
        static T Rd<T>(H<T> h) { T v = default(T); h(ref v); return v; }
        static T RdN<T>(HN<T> h, short n) { T v = default(T); h(ref v, n); return v; }

        /// <summary>
        /// Only the field matching the type is set; the others keep their defaults.
        /// </summary>
        static BaseVariant Var(BaseVariant.VariantType t, bool b = false, long i = 0, double d = 0, string s = null)
        {
            return new BaseVariant { Type = t, BoolValue = b, IntValue = i, DoubleValue = d, StringValue = s };
        }

        [Fact]
        public void MessageWrittenWithSerializerIn_ReadsBackWithSerializerOut_AsGameAppHandsIt()
        {
            // The two raw id bytes stand in for the message header that the reader drops with
            // Skip(2).
            var msg = new LYBSerializerIn();
            msg.WriteByte(3);
            msg.WriteByte(7);
            Wr<int>(msg.Handle, -123456);
            Wr<long>(msg.Handle, long.MinValue + 1);
            Wr<ushort>(msg.Handle, 65000);
            Wr<string>(msg.Handle, "鱼 fish ✓");
            msg.WriteString("默认");
            msg.WriteStringGBK("海洋达人");
            // A fixed 8-byte string field; the shorter "abc" reads back without padding.
            WrN<string>(msg.Handle, "abc", 8);
            Wr<int[]>(msg.Handle, new[] { 1, -2, 3 });
            // With count 3 the two shorts are padded, so they read back as {5, 6, 0}.
            WrN<short[]>(msg.Handle, new short[] { 5, 6 }, 3);
            var blob = new TBinaryData();
            blob.WriteInt(42);
            Wr<TBinaryData>(msg.Handle, blob);
            // The nested stream gets an RPC op and a string, then is written into msg as one
            // LYBStream value.
            var inner = (LYBStreamIn)msg.GetStream();
            uint op = 9;
            inner.HandleRpcOP(ref op);
            Wr<string>(inner.Handle, "rpc");
            Wr<LYBStream>(msg.Handle, inner);

            var ar = new LYBSerializerOut();
            // ResetStream, Reset and Skip(2) are done in the order the app uses before handing a
            // message on.
            ar.ResetStream();
            ar.Reset(msg);
            ar.Skip(2);
            Assert.Equal(-123456, Rd<int>(ar.Handle));
            Assert.Equal(long.MinValue + 1, Rd<long>(ar.Handle));
            Assert.Equal((ushort)65000, Rd<ushort>(ar.Handle));
            Assert.Equal("鱼 fish ✓", Rd<string>(ar.Handle));
            Assert.Equal("默认", ar.ReadString());
            Assert.Equal("海洋达人", ar.ReadStringGBK());
            Assert.Equal("abc", RdN<string>(ar.Handle, 8));
            Assert.Equal(new[] { 1, -2, 3 }, Rd<int[]>(ar.Handle));
            Assert.Equal(new short[] { 5, 6, 0 }, RdN<short[]>(ar.Handle, 3));
            Assert.Equal(42, Rd<TBinaryData>(ar.Handle).ReadInt());
            // GetStream supplies the instance that Handle fills; it is then cast to LYBStreamOut
            // to read the nested values.
            LYBStream nested = (LYBStream)ar.GetStream();
            ar.Handle(ref nested);
            var rin = (LYBStreamOut)nested;
            uint op2 = 0;
            rin.HandleRpcOP(ref op2);
            Assert.Equal(9u, op2);
            Assert.Equal("rpc", Rd<string>(rin.Handle));
            // Size 0 shows every byte written was consumed.
            Assert.Equal(0, ar.Size);
        }

        [Fact]
        public void StreamIn_EveryOverload_ReadsBackEqualThroughStreamOut()
        {
            var w = new LYBStreamIn();
            Wr<bool>(w.Handle, true); Wr<sbyte>(w.Handle, -5); Wr<byte>(w.Handle, 250);
            Wr<short>(w.Handle, -300); Wr<ushort>(w.Handle, 60000); Wr<int>(w.Handle, -70000);
            Wr<uint>(w.Handle, 4000000000); Wr<long>(w.Handle, -1L << 40); Wr<ulong>(w.Handle, ulong.MaxValue);
            Wr<float>(w.Handle, 1.5f); Wr<double>(w.Handle, -2.25); Wr<string>(w.Handle, "海洋");
            Wr<char[]>(w.Handle, "达人".ToCharArray());
            Wr<byte[]>(w.Handle, new byte[] { 1, 2 }); Wr<short[]>(w.Handle, new short[] { -1 });
            Wr<ushort[]>(w.Handle, new ushort[] { 65535 }); Wr<int[]>(w.Handle, new int[0]);
            Wr<uint[]>(w.Handle, new uint[] { 7 }); Wr<long[]>(w.Handle, new long[] { long.MaxValue });
            Wr<ulong[]>(w.Handle, new ulong[] { 8 }); Wr<float[]>(w.Handle, new float[] { 0.5f });
            Wr<double[]>(w.Handle, new double[] { 1e300 });
            // Counts override array lengths: three bytes with n = 2 read back as two, a null
            // short[] with n = 1 as {0}, and {4} with n = 2 as {4, 0}.
            WrN<byte[]>(w.Handle, new byte[] { 9, 9, 9 }, 2); WrN<short[]>(w.Handle, null, 1);
            WrN<ushort[]>(w.Handle, new ushort[] { 1 }, 1); WrN<int[]>(w.Handle, new[] { 4 }, 2);
            WrN<uint[]>(w.Handle, new uint[] { 5 }, 1); WrN<long[]>(w.Handle, new long[] { 6 }, 1);
            WrN<ulong[]>(w.Handle, new ulong[] { 7 }, 1); WrN<float[]>(w.Handle, new float[] { 8 }, 1);
            WrN<double[]>(w.Handle, new double[] { 9 }, 1);
            var variants = new[]
            {
                Var(BaseVariant.VariantType.Null), Var(BaseVariant.VariantType.Bool, b: true),
                Var(BaseVariant.VariantType.Int, i: -9), Var(BaseVariant.VariantType.Double, d: 0.25),
                Var(BaseVariant.VariantType.String, s: "变量")
            };
            foreach (var v in variants)
            {
                Wr<BaseVariant>(w.Handle, v);
            }
            // HandleNull reads back as a Null variant. The reader's two SkipVariant calls then
            // pass over what the writer's SkipVariant emitted and the repeated string variant.
            w.HandleNull();
            w.SkipVariant();
            Wr<BaseVariant>(w.Handle, variants[4]);
            uint op = 77;
            w.HandleRpcOP(ref op);
            // Skip(3) on both sides keeps reader and writer aligned.
            w.Skip(3);
            var bin = new TBinaryData();
            bin.Write(new byte[] { 1, 2, 3, 4, 5 });
            // The aligned binary is a 4-byte length, 5 bytes and 3 padding (12). The string fills
            // a 5-byte field plus 3 padding (8), so 20 bytes in all.
            int at = w.WritePos;
            w.WriteBinaryAlign4B(bin);
            w.WriteStringAlign4B("ab", 5);
            Assert.Equal((4 + 5 + 3) + (5 + 3), w.WritePos - at);
            Wr<TBinaryData>(w.Handle, bin);
            var nested = new LYBStreamIn();
            Wr<int>(nested.Handle, 31);
            Wr<LYBStream>(w.Handle, nested);
            Wr<int>(w.Handle, 123);
            // StreamSize excludes the 4-byte header itself.
            Assert.Equal(w.Size - 4, w.StreamSize);

            var r = new LYBStreamOut();
            // The reader is reset straight onto the writer, with no byte copy in between.
            r.Reset(w);
            Assert.True(Rd<bool>(r.Handle)); Assert.Equal(-5, Rd<sbyte>(r.Handle)); Assert.Equal(250, Rd<byte>(r.Handle));
            Assert.Equal(-300, Rd<short>(r.Handle)); Assert.Equal(60000, Rd<ushort>(r.Handle)); Assert.Equal(-70000, Rd<int>(r.Handle));
            Assert.Equal(4000000000, Rd<uint>(r.Handle)); Assert.Equal(-1L << 40, Rd<long>(r.Handle)); Assert.Equal(ulong.MaxValue, Rd<ulong>(r.Handle));
            Assert.Equal(1.5f, Rd<float>(r.Handle)); Assert.Equal(-2.25, Rd<double>(r.Handle)); Assert.Equal("海洋", Rd<string>(r.Handle));
            Assert.Equal("达人".ToCharArray(), Rd<char[]>(r.Handle));
            Assert.Equal(new byte[] { 1, 2 }, Rd<byte[]>(r.Handle)); Assert.Equal(new short[] { -1 }, Rd<short[]>(r.Handle));
            Assert.Equal(new ushort[] { 65535 }, Rd<ushort[]>(r.Handle)); Assert.Empty(Rd<int[]>(r.Handle));
            Assert.Equal(new uint[] { 7 }, Rd<uint[]>(r.Handle)); Assert.Equal(new long[] { long.MaxValue }, Rd<long[]>(r.Handle));
            Assert.Equal(new ulong[] { 8 }, Rd<ulong[]>(r.Handle)); Assert.Equal(new float[] { 0.5f }, Rd<float[]>(r.Handle));
            Assert.Equal(new double[] { 1e300 }, Rd<double[]>(r.Handle));
            Assert.Equal(new byte[] { 9, 9 }, RdN<byte[]>(r.Handle, 2)); Assert.Equal(new short[] { 0 }, RdN<short[]>(r.Handle, 1));
            Assert.Equal(new ushort[] { 1 }, RdN<ushort[]>(r.Handle, 1)); Assert.Equal(new[] { 4, 0 }, RdN<int[]>(r.Handle, 2));
            Assert.Equal(new uint[] { 5 }, RdN<uint[]>(r.Handle, 1)); Assert.Equal(new long[] { 6 }, RdN<long[]>(r.Handle, 1));
            Assert.Equal(new ulong[] { 7 }, RdN<ulong[]>(r.Handle, 1)); Assert.Equal(new float[] { 8 }, RdN<float[]>(r.Handle, 1));
            Assert.Equal(new double[] { 9 }, RdN<double[]>(r.Handle, 1));
            foreach (var v in variants)
            {
                Assert.Equal(v, Rd<BaseVariant>(r.Handle));
            }
            Assert.Equal(BaseVariant.VariantType.Null, Rd<BaseVariant>(r.Handle).Type);
            r.SkipVariant();
            r.SkipVariant();
            uint op2 = 0;
            r.HandleRpcOP(ref op2);
            Assert.Equal(77u, op2);
            r.Skip(3);
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, r.ReadBinaryAlign4B().ToByteArray());
            Assert.Equal("ab", r.ReadStringAlign4B(5));
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, Rd<TBinaryData>(r.Handle).ToByteArray());
            Assert.Equal(31, Rd<int>(((LYBStreamOut)Rd<LYBStream>(r.Handle)).Handle));
            Assert.Equal(123, Rd<int>(r.Handle));
            // After reading, the header has been skipped and the reader's StreamSize matches the
            // writer's.
            Assert.True(r.HeaderSkiped);
            Assert.Equal(w.StreamSize, r.StreamSize);
            Assert.Equal(0, r.Size);
        }

        [Fact]
        public void StreamHeader_FollowsContinuedWrites_AndRefusesPastStreamMaxSize()
        {
            var w = new LYBStreamIn();
            Wr<int>(w.Handle, 1);
            var c = new LYBStreamIn();
            // c continues w's data, so its header covers both writes: 4 for the int, 4 for the
            // string length and 3 for the one character in UTF-8, 11 in all.
            c.ResetToContinue(w);
            Wr<string>(c.Handle, "续");
            Assert.Equal(4 + 4 + 3, c.StreamSize);

            var r = new LYBStreamOut();
            r.Reset(c);
            Assert.Equal(1, Rd<int>(r.Handle));
            Assert.Equal("续", Rd<string>(r.Handle));
            Assert.Equal(0, r.Size);

            // The cap is one byte above the current size, so writing a 2-byte short must throw.
            // WritePos and StreamSize stay unchanged, so a refused write leaves nothing behind.
            c.StreamMaxSize = c.StreamSize + 1;
            int writePos = c.WritePos;
            Assert.Throws<System.InvalidOperationException>(() => Wr<short>(c.Handle, 2));
            Assert.Equal(writePos, c.WritePos);
            Assert.Equal(c.StreamMaxSize - 1, c.StreamSize);
        }
    }
}
