/*
 * Exposes the Network.Net.LYBStreamOut stream type to Lua through tolua. Register declares the
 * class with LYBStream as its base and binds each Lua-visible name to a static callback here. Each
 * callback gets the raw Lua state, reads the receiver from stack slot 1 and its arguments from
 * later slots, calls the matching C# member, pushes any result, and returns how many values it
 * pushed. Reset and Handle are overloaded, so their callbacks choose an overload at run time by
 * argument count and TypeChecker.CheckTypes, tried top to bottom, and raise a Lua error when
 * nothing matches. C# exceptions are caught and turned into Lua errors so they do not escape into
 * native code.
 */
using System;
using LuaInterface;

/// <summary>
/// Static binding class with no state of its own: every call works only on the Lua stack and on the
/// LYBStreamOut instance passed in slot 1.
/// </summary>
public class Network_Net_LYBStreamOutWrap
{
	/// <summary>
	/// Run this once per LuaState before scripts use the type. Every RegFunction and RegVar call
	/// must come between BeginClass and EndClass, because they attach to the class currently being
	/// built.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Naming LYBStream as the base type lets tolua fall back to the base class's registered
		// members for names not bound here.
		L.BeginClass(typeof(Network.Net.LYBStreamOut), typeof(Network.Net.LYBStream), null);
		L.RegFunction("Reset", new LuaCSFunction(Reset));
		L.RegFunction("SkipHeader", new LuaCSFunction(SkipHeader));
		L.RegFunction("Handle", new LuaCSFunction(Handle));
		L.RegFunction("HandleRpcOP", new LuaCSFunction(HandleRpcOP));
		L.RegFunction("Skip", new LuaCSFunction(Skip));
		L.RegFunction("ReadBinaryAlign4B", new LuaCSFunction(ReadBinaryAlign4B));
		L.RegFunction("ReadStringAlign4B", new LuaCSFunction(ReadStringAlign4B));
		L.RegFunction("SkipVariant", new LuaCSFunction(SkipVariant));
		// The Lua name "New" maps to the constructor wrapper, so scripts write LYBStreamOut.New()
		// and not a call on the class table.
		L.RegFunction("New", new LuaCSFunction(_CreateNetwork_Net_LYBStreamOut));
		// Sets the __tostring metamethod, so tostring(stream) in Lua uses tolua's generic
		// object-to-string helper.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter and a setter callback, so Lua reads and assignments of
		// stream.StreamSize and the two properties below go through the get_ and set_ functions at
		// the end of the class.
		L.RegVar("StreamSize", new LuaCSFunction(get_StreamSize), new LuaCSFunction(set_StreamSize));
		L.RegVar("StreamMaxSize", new LuaCSFunction(get_StreamMaxSize), new LuaCSFunction(set_StreamMaxSize));
		L.RegVar("HeaderSkiped", new LuaCSFunction(get_HeaderSkiped), new LuaCSFunction(set_HeaderSkiped));
		L.EndClass();
	}

	/// <summary>
	/// Constructor wrapper. The MonoPInvokeCallback attribute marks the static method as callable
	/// from native code, which ahead-of-time builds need because Lua invokes these functions
	/// through a native pointer. Only the zero-argument form exists; New(x) with any argument
	/// raises a Lua error and creates no object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetwork_Net_LYBStreamOut(IntPtr L)
	{
		try
		{
			// lua_gettop is the number of values on the stack, which here is the number of
			// arguments Lua passed.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Network.Net.LYBStreamOut obj = new Network.Net.LYBStreamOut();
				// Pushes the new object as userdata and returns 1, so the Lua caller gets exactly
				// one value: the stream.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Network.Net.LYBStreamOut.New");
			}
		}
		catch (Exception e)
		{
			// Any exception the constructor throws becomes a Lua error carrying the exception
			// details.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Binds three Reset overloads, chosen only by argument count: 1 (receiver only), 2 (receiver
    /// plus a TMemoryBufferEx), or 4 (receiver, byte buffer, two ints). Any other count or type mix
    /// raises a Lua error.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Reset(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut)))
            {
                // ToObject does no type checking itself; that is safe only because CheckTypes has
                // already confirmed slot 1 is a LYBStreamOut.
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                ((Network.Net.TMemoryBufferEx)obj).Reset();
                return 0;
            }
            else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut), typeof(Network.Net.TMemoryBufferEx)))
            {
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                Network.Net.TMemoryBufferEx arg0 = (Network.Net.TMemoryBufferEx)ToLua.ToObject(L, 2);
                ((Network.Net.TMemoryBufferEx)obj).Reset(arg0);
                return 0;
            }
            else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut), typeof(byte[]), typeof(int), typeof(int)))
            {
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                // The byte array comes from a Lua buffer via CheckByteBuffer; the two numbers
                // after it are Lua doubles truncated toward zero, so 3.9 arrives as 3.
                byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
                int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
                int arg2 = (int)LuaDLL.lua_tonumber(L, 4);
                ((Network.Net.TMemoryBufferEx)obj).Reset(arg0, arg1, arg2);
                return 0;
            }
            else
            {
                // Reached for a wrong count or for types that fail every check, for example
                // Reset(buf, 0) with three arguments.
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Network.Net.LYBStreamOut.Reset");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes exactly one argument, the receiver. CheckObject raises a Lua error if slot 1 is not a
    /// LYBStreamOut, which is why no separate type test is needed here.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SkipHeader(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.CheckObject(L, 1, typeof(Network.Net.LYBStreamOut));
            obj.SkipHeader();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Handle has many overloads that differ only by the type of the second argument, plus a
    /// three-argument family with a short third argument. Branches run in order and the first whose
    /// CheckTypes succeeds wins, so moving a branch can change which overload a given Lua value
    /// reaches. That matters most for the scalar numeric cases, where one Lua number may pass
    /// several checks.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Handle(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // Array case: the Lua table or array is copied into a C# array, Handle may update or
            // replace it through ref, and the result is pushed back because a ref write cannot
            // reach the Lua variable. Scripts must use the return value, as in arr =
            // s:Handle(arr).
            if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut), typeof(short[])))
            {
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                short[] arg0 = ToLua.CheckNumberArray<short>(L, 2);
                obj.Handle(ref arg0);
                ToLua.Push(L, arg0);
                return 1;
            }
            else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut), typeof(ushort[])))
            {
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                ushort[] arg0 = ToLua.CheckNumberArray<ushort>(L, 2);
                obj.Handle(ref arg0);
                ToLua.Push(L, arg0);
                return 1;
            }
            else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut), typeof(int[])))
            {
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                int[] arg0 = ToLua.CheckNumberArray<int>(L, 2);
                obj.Handle(ref arg0);
                ToLua.Push(L, arg0);
                return 1;
            }
            else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut), typeof(byte[])))
            {
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
                obj.Handle(ref arg0);
                ToLua.Push(L, arg0);
                return 1;
            }
            else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut), typeof(Network.Net.TBinaryData)))
            {
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                Network.Net.TBinaryData arg0 = (Network.Net.TBinaryData)ToLua.ToObject(L, 2);
                // Reference-type values are handed back with PushObject, so the Lua side gets
                // whatever object Handle left in the ref variable, which may be a different
                // instance from the one passed in.
                obj.Handle(ref arg0);
                ToLua.PushObject(L, arg0);
                return 1;
            }
            else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut), typeof(Network.Net.LYBStream)))
            {
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                Network.Net.LYBStream arg0 = (Network.Net.LYBStream)ToLua.ToObject(L, 2);
                obj.Handle(ref arg0);
                ToLua.PushObject(L, arg0);
                return 1;
            }
            else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut), typeof(float[])))
            {
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                float[] arg0 = ToLua.CheckNumberArray<float>(L, 2);
                obj.Handle(ref arg0);
                ToLua.Push(L, arg0);
                return 1;
            }
            else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut), typeof(double[])))
            {
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                double[] arg0 = ToLua.CheckNumberArray<double>(L, 2);
                obj.Handle(ref arg0);
                ToLua.Push(L, arg0);
                return 1;
            }
            else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut), typeof(Network.Serialize.BaseVariant)))
            {
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                Network.Serialize.BaseVariant arg0 = (Network.Serialize.BaseVariant)ToLua.ToObject(L, 2);
                // BaseVariant is the one case returned with PushValue rather than PushObject.
                obj.Handle(ref arg0);
                ToLua.PushValue(L, arg0);
                return 1;
            }
            else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut), typeof(uint[])))
            {
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                uint[] arg0 = ToLua.CheckNumberArray<uint>(L, 2);
                obj.Handle(ref arg0);
                ToLua.Push(L, arg0);
                return 1;
            }
            else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut), typeof(long[])))
            {
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                long[] arg0 = ToLua.CheckNumberArray<long>(L, 2);
                obj.Handle(ref arg0);
                ToLua.Push(L, arg0);
                return 1;
            }
            else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut), typeof(ulong[])))
            {
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                ulong[] arg0 = ToLua.CheckNumberArray<ulong>(L, 2);
                obj.Handle(ref arg0);
                ToLua.Push(L, arg0);
                return 1;
            }
            else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut), typeof(char[])))
            {
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                // char arrays use CheckCharBuffer and not CheckNumberArray, so they come from a
                // Lua buffer or string rather than from a table of numbers.
                char[] arg0 = ToLua.CheckCharBuffer(L, 2);
                obj.Handle(ref arg0);
                ToLua.Push(L, arg0);
                return 1;
            }
            else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut), typeof(ushort)))
            {
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                // The double from Lua is cast straight to ushort, so any fractional part is
                // dropped before Handle sees the value.
                ushort arg0 = (ushort)LuaDLL.lua_tonumber(L, 2);
                obj.Handle(ref arg0);
                LuaDLL.lua_pushnumber(L, arg0);
                return 1;
            }
            else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut), typeof(int)))
            {
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
                obj.Handle(ref arg0);
                // int is pushed with lua_pushinteger, while the other small integer types further
                // down are pushed as Lua numbers.
                LuaDLL.lua_pushinteger(L, arg0);
                return 1;
            }
            else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut), typeof(uint)))
            {
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                uint arg0 = (uint)LuaDLL.lua_tonumber(L, 2);
                obj.Handle(ref arg0);
                LuaDLL.lua_pushnumber(L, arg0);
                return 1;
            }
            else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut), typeof(sbyte)))
            {
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                sbyte arg0 = (sbyte)LuaDLL.lua_tonumber(L, 2);
                obj.Handle(ref arg0);
                LuaDLL.lua_pushnumber(L, arg0);
                return 1;
            }
            else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut), typeof(byte)))
            {
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                byte arg0 = (byte)LuaDLL.lua_tonumber(L, 2);
                obj.Handle(ref arg0);
                LuaDLL.lua_pushnumber(L, arg0);
                return 1;
            }
            else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut), typeof(short)))
            {
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                short arg0 = (short)LuaDLL.lua_tonumber(L, 2);
                obj.Handle(ref arg0);
                LuaDLL.lua_pushnumber(L, arg0);
                return 1;
            }
            else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut), typeof(double)))
            {
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                double arg0 = (double)LuaDLL.lua_tonumber(L, 2);
                obj.Handle(ref arg0);
                LuaDLL.lua_pushnumber(L, arg0);
                return 1;
            }
            else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut), typeof(bool)))
            {
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                // lua_toboolean follows Lua truthiness, so every value other than nil and false
                // counts as true.
                bool arg0 = LuaDLL.lua_toboolean(L, 2);
                obj.Handle(ref arg0);
                LuaDLL.lua_pushboolean(L, arg0);
                return 1;
            }
            else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut), typeof(string)))
            {
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                // ToString reads the Lua string from slot 2, and the string Handle leaves in the
                // ref variable is pushed back as a new Lua string.
                string arg0 = ToLua.ToString(L, 2);
                obj.Handle(ref arg0);
                LuaDLL.lua_pushstring(L, arg0);
                return 1;
            }
            else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut), typeof(long)))
            {
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                // 64-bit values go through tolua's int64 helpers and not lua_tonumber, because a
                // double cannot hold every 64-bit integer exactly; for example 2^53 + 1 would
                // round to 2^53.
                long arg0 = LuaDLL.tolua_toint64(L, 2);
                obj.Handle(ref arg0);
                LuaDLL.tolua_pushint64(L, arg0);
                return 1;
            }
            else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut), typeof(ulong)))
            {
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                ulong arg0 = LuaDLL.tolua_touint64(L, 2);
                obj.Handle(ref arg0);
                LuaDLL.tolua_pushuint64(L, arg0);
                return 1;
            }
            else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut), typeof(float)))
            {
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                float arg0 = (float)LuaDLL.lua_tonumber(L, 2);
                obj.Handle(ref arg0);
                LuaDLL.lua_pushnumber(L, arg0);
                return 1;
            }
            else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut), typeof(ulong[]), typeof(short)))
            {
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                ulong[] arg0 = ToLua.CheckNumberArray<ulong>(L, 2);
                // The third argument is truncated toward zero and then narrowed to short before it
                // reaches Handle.
                short arg1 = (short)LuaDLL.lua_tonumber(L, 3);
                obj.Handle(ref arg0, arg1);
                ToLua.Push(L, arg0);
                return 1;
            }
            else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut), typeof(long[]), typeof(short)))
            {
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                long[] arg0 = ToLua.CheckNumberArray<long>(L, 2);
                short arg1 = (short)LuaDLL.lua_tonumber(L, 3);
                obj.Handle(ref arg0, arg1);
                ToLua.Push(L, arg0);
                return 1;
            }
            else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut), typeof(double[]), typeof(short)))
            {
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                double[] arg0 = ToLua.CheckNumberArray<double>(L, 2);
                short arg1 = (short)LuaDLL.lua_tonumber(L, 3);
                obj.Handle(ref arg0, arg1);
                ToLua.Push(L, arg0);
                return 1;
            }
            else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut), typeof(float[]), typeof(short)))
            {
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                float[] arg0 = ToLua.CheckNumberArray<float>(L, 2);
                short arg1 = (short)LuaDLL.lua_tonumber(L, 3);
                obj.Handle(ref arg0, arg1);
                ToLua.Push(L, arg0);
                return 1;
            }
            else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut), typeof(short[]), typeof(short)))
            {
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                short[] arg0 = ToLua.CheckNumberArray<short>(L, 2);
                short arg1 = (short)LuaDLL.lua_tonumber(L, 3);
                obj.Handle(ref arg0, arg1);
                ToLua.Push(L, arg0);
                return 1;
            }
            else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut), typeof(byte[]), typeof(short)))
            {
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
                short arg1 = (short)LuaDLL.lua_tonumber(L, 3);
                obj.Handle(ref arg0, arg1);
                ToLua.Push(L, arg0);
                return 1;
            }
            else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut), typeof(ushort[]), typeof(short)))
            {
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                ushort[] arg0 = ToLua.CheckNumberArray<ushort>(L, 2);
                short arg1 = (short)LuaDLL.lua_tonumber(L, 3);
                obj.Handle(ref arg0, arg1);
                ToLua.Push(L, arg0);
                return 1;
            }
            else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut), typeof(uint[]), typeof(short)))
            {
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                uint[] arg0 = ToLua.CheckNumberArray<uint>(L, 2);
                short arg1 = (short)LuaDLL.lua_tonumber(L, 3);
                obj.Handle(ref arg0, arg1);
                ToLua.Push(L, arg0);
                return 1;
            }
            else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamOut), typeof(int[]), typeof(short)))
            {
                Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.ToObject(L, 1);
                int[] arg0 = ToLua.CheckNumberArray<int>(L, 2);
                short arg1 = (short)LuaDLL.lua_tonumber(L, 3);
                obj.Handle(ref arg0, arg1);
                ToLua.Push(L, arg0);
                return 1;
            }
            else
            {
                // Reached for a count other than 2 or 3 or for any value type not covered above;
                // tables, nil and other userdata end here unless an earlier check accepted them.
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Network.Net.LYBStreamOut.Handle");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Requires exactly two arguments. luaL_checknumber raises a Lua error if slot 2 is not a
    /// number, and the value is then truncated to uint. HandleRpcOP takes it by ref, so the
    /// possibly updated value is returned and the caller must use it, as in op = s:HandleRpcOP(op).
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int HandleRpcOP(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.CheckObject(L, 1, typeof(Network.Net.LYBStreamOut));
            uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
            obj.HandleRpcOP(ref arg0);
            LuaDLL.lua_pushnumber(L, arg0);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Forwards an int count to Skip and returns nothing; the number from Lua is truncated toward
    /// zero, so Skip(2.7) passes 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Skip(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.CheckObject(L, 1, typeof(Network.Net.LYBStreamOut));
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.Skip(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes only the receiver and returns the TBinaryData that ReadBinaryAlign4B produces, pushed
    /// as a userdata object.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ReadBinaryAlign4B(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.CheckObject(L, 1, typeof(Network.Net.LYBStreamOut));
            Network.Net.TBinaryData o = obj.ReadBinaryAlign4B();
            ToLua.PushObject(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// The second argument is checked as a number and narrowed to short before the call; the
    /// resulting C# string is pushed back as a Lua string.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ReadStringAlign4B(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.CheckObject(L, 1, typeof(Network.Net.LYBStreamOut));
            short arg0 = (short)LuaDLL.luaL_checknumber(L, 2);
            string o = obj.ReadStringAlign4B(arg0);
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes only the receiver, calls SkipVariant and pushes no results, so Lua gets nothing back.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SkipVariant(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)ToLua.CheckObject(L, 1, typeof(Network.Net.LYBStreamOut));
            obj.SkipVariant();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Property getter for StreamSize. The receiver is stored in o before the cast, so the catch
    /// block can tell a nil receiver, which gets a Lua-style index message, from any other failure,
    /// which keeps the exception's own message.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_StreamSize(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)o;
            int ret = obj.StreamSize;
            // StreamSize is an int and is pushed as a Lua integer.
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StreamSize on a nil value" : e.Message);
        }
    }

    /// <summary>
    /// Same nil-aware pattern as get_StreamSize, reading StreamMaxSize.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_StreamMaxSize(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)o;
            int ret = obj.StreamMaxSize;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StreamMaxSize on a nil value" : e.Message);
        }
    }

    /// <summary>
    /// Same nil-aware pattern, returning HeaderSkiped as a Lua boolean.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HeaderSkiped(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)o;
            bool ret = obj.HeaderSkiped;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index HeaderSkiped on a nil value" : e.Message);
        }
    }

    /// <summary>
    /// Setter for StreamSize: slot 1 is the receiver and slot 2 the assigned value.
    /// luaL_checknumber raises a Lua error for a non-number, and the value is truncated to int
    /// before it is stored.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_StreamSize(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)o;
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.StreamSize = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StreamSize on a nil value" : e.Message);
        }
    }

    /// <summary>
    /// Setter for StreamMaxSize with the same argument rules as set_StreamSize, including the nil
    /// receiver message.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_StreamMaxSize(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)o;
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.StreamMaxSize = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StreamMaxSize on a nil value" : e.Message);
        }
    }

    /// <summary>
    /// Setter for HeaderSkiped. Unlike lua_toboolean in Handle, luaL_checkboolean is used here, so
    /// the value is checked rather than read by Lua truthiness.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_HeaderSkiped(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Network.Net.LYBStreamOut obj = (Network.Net.LYBStreamOut)o;
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.HeaderSkiped = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index HeaderSkiped on a nil value" : e.Message);
        }
    }
}
