/// <summary>
/// Makes Network.Net.LYBSerializerOut callable from Lua through ToLua. Register binds a Lua class
/// whose entries are static callbacks: each reads its arguments off the Lua stack, calls the
/// matching C# member and pushes any result back. ResetStream, GetStream and Skip have one fixed
/// signature each, while Handle picks an overload at run time from the argument count and types.
/// Each ref value that Handle may change is returned to Lua as the call's result. Any C# exception
/// in a callback becomes a Lua error instead of escaping into native code.
/// </summary>
public class Network_Net_LYBSerializerOutWrap
{
	/// <summary>
	/// Builds the Lua class table; every RegFunction between BeginClass and EndClass attaches to
	/// it, so new entries must be added before EndClass. Passing TBinaryData as the second type
	/// makes it the Lua-side base class of LYBSerializerOut.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Network.Net.LYBSerializerOut), typeof(Network.Net.TBinaryData));
		L.RegFunction("ResetStream", new LuaInterface.LuaCSFunction(ResetStream));
		L.RegFunction("GetStream", new LuaInterface.LuaCSFunction(GetStream));
		L.RegFunction("Handle", new LuaInterface.LuaCSFunction(Handle));
		L.RegFunction("Skip", new LuaInterface.LuaCSFunction(Skip));
		// Lua code creates instances with LYBSerializerOut.New(), which goes through the
		// constructor wrapper below rather than any other entry.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateNetwork_Net_LYBSerializerOut));
		// Binds the __tostring metamethod to the shared op_ToString helper, so tostring(obj) in
		// Lua works without a per-class wrapper.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	/// <summary>
	/// Marks the static method as a native callback so it can be handed to Lua under ahead-of-time
	/// compilation; every callback in this class carries it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateNetwork_Net_LYBSerializerOut(System.IntPtr L)
	{
		try
		{
			// Counts the values Lua passed. Only a call with no arguments builds an object: New()
			// gives 0 and succeeds, while New(x) gives 1 and reaches the throw branch.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Network.Net.LYBSerializerOut obj = new Network.Net.LYBSerializerOut();
				LuaInterface.ToLua.PushObject(L, obj);
				// The return value tells Lua how many results were pushed, here the one new
				// object.
				return 1;
			}
			else
			{
				// Raises a Lua error with the message. The returned int only satisfies the
				// callback signature.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Network.Net.LYBSerializerOut.New");
			}
		}
		catch (System.Exception e)
		{
			// Turns any managed exception thrown above, including one from the constructor, into a
			// Lua error.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ResetStream(System.IntPtr L)
	{
		try
		{
			// Requires exactly one stack value, the instance itself, which Lua supplies when it
			// calls obj:ResetStream() with colon syntax. Any extra argument is rejected.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error when slot 1 is not a LYBSerializerOut, so the cast
			// below cannot meet a wrong type.
			Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.LYBSerializerOut));
			obj.ResetStream();
			// Zero results: the Lua call returns nothing.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetStream(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.LYBSerializerOut));
			// The value is typed as the ILYBStreamSerializerBase interface, and PushObject pushes
			// whatever object GetStream returned.
			Network.Net.ILYBStreamSerializerBase o = obj.GetStream();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Handle(System.IntPtr L)
	{
		try
		{
			// The count includes the instance in slot 1. A count of 2 means one Handle argument,
			// and a count of 3 means two arguments.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Overloads are tried top to bottom and the first match wins. If a Lua value passes
			// the check for more than one type, the earlier branch decides which C# overload runs,
			// so reordering branches can change behaviour.
			if (count == 2 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerOut), typeof(Network.Net.LYBStream))))
			{
				Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.ToObject(L, 1);
				Network.Net.LYBStream arg0 = (Network.Net.LYBStream)LuaInterface.ToLua.ToObject(L, 2);
				// Handle takes its argument by ref. Lua variables cannot be passed by reference,
				// so the value after the call is pushed as the result and Lua callers must use the
				// return value.
				obj.Handle(ref arg0);
				LuaInterface.ToLua.PushObject(L, arg0);
				return 1;
			}
			else if (count == 2 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerOut), typeof(short[]))))
			{
				Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.ToObject(L, 1);
				// Converts the Lua value in slot 2 into a short[] for the ref call. The same
				// pattern serves each numeric array branch with its own element type.
				short[] arg0 = LuaInterface.ToLua.CheckNumberArray<short>(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 2 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerOut), typeof(ushort[]))))
			{
				Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.ToObject(L, 1);
				ushort[] arg0 = LuaInterface.ToLua.CheckNumberArray<ushort>(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 2 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerOut), typeof(char[]))))
			{
				Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.ToObject(L, 1);
				// Char arrays use a dedicated buffer conversion rather than CheckNumberArray.
				char[] arg0 = LuaInterface.ToLua.CheckCharBuffer(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 2 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerOut), typeof(byte[]))))
			{
				Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.ToObject(L, 1);
				// Byte arrays likewise use CheckByteBuffer instead of the generic numeric array
				// path.
				byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 2 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerOut), typeof(Network.Net.TBinaryData))))
			{
				Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.ToObject(L, 1);
				// A TBinaryData argument is taken with a plain ToObject cast; CheckTypes above has
				// already accepted its type.
				Network.Net.TBinaryData arg0 = (Network.Net.TBinaryData)LuaInterface.ToLua.ToObject(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.ToLua.PushObject(L, arg0);
				return 1;
			}
			else if (count == 2 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerOut), typeof(ulong[]))))
			{
				Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.ToObject(L, 1);
				ulong[] arg0 = LuaInterface.ToLua.CheckNumberArray<ulong>(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 2 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerOut), typeof(float[]))))
			{
				Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.ToObject(L, 1);
				float[] arg0 = LuaInterface.ToLua.CheckNumberArray<float>(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 2 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerOut), typeof(double[]))))
			{
				Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.ToObject(L, 1);
				double[] arg0 = LuaInterface.ToLua.CheckNumberArray<double>(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 2 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerOut), typeof(int[]))))
			{
				Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.ToObject(L, 1);
				int[] arg0 = LuaInterface.ToLua.CheckNumberArray<int>(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 2 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerOut), typeof(uint[]))))
			{
				Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.ToObject(L, 1);
				uint[] arg0 = LuaInterface.ToLua.CheckNumberArray<uint>(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 2 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerOut), typeof(long[]))))
			{
				Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.ToObject(L, 1);
				long[] arg0 = LuaInterface.ToLua.CheckNumberArray<long>(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 2 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerOut), typeof(ushort))))
			{
				Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.ToObject(L, 1);
				// lua_tonumber yields a double, and the cast truncates toward zero, so 3.7 becomes
				// 3. The same narrowing applies to each scalar branch that casts from
				// lua_tonumber.
				ushort arg0 = (ushort)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				obj.Handle(ref arg0);
				// The ushort is widened back to a Lua number after Handle may have changed it.
				LuaInterface.LuaDLL.lua_pushnumber(L, arg0);
				return 1;
			}
			else if (count == 2 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerOut), typeof(int))))
			{
				Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.ToObject(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				obj.Handle(ref arg0);
				// Unlike the other small integer branches, int is returned with lua_pushinteger
				// rather than lua_pushnumber.
				LuaInterface.LuaDLL.lua_pushinteger(L, arg0);
				return 1;
			}
			else if (count == 2 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerOut), typeof(uint))))
			{
				Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.ToObject(L, 1);
				uint arg0 = (uint)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.LuaDLL.lua_pushnumber(L, arg0);
				return 1;
			}
			else if (count == 2 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerOut), typeof(sbyte))))
			{
				Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.ToObject(L, 1);
				sbyte arg0 = (sbyte)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.LuaDLL.lua_pushnumber(L, arg0);
				return 1;
			}
			else if (count == 2 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerOut), typeof(byte))))
			{
				Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.ToObject(L, 1);
				byte arg0 = (byte)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.LuaDLL.lua_pushnumber(L, arg0);
				return 1;
			}
			else if (count == 2 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerOut), typeof(short))))
			{
				Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.ToObject(L, 1);
				short arg0 = (short)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.LuaDLL.lua_pushnumber(L, arg0);
				return 1;
			}
			else if (count == 2 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerOut), typeof(double))))
			{
				Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.ToObject(L, 1);
				double arg0 = (double)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.LuaDLL.lua_pushnumber(L, arg0);
				return 1;
			}
			else if (count == 2 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerOut), typeof(bool))))
			{
				Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.ToObject(L, 1);
				// Reads slot 2 by Lua truthiness before handing it to Handle by ref.
				bool arg0 = LuaInterface.LuaDLL.lua_toboolean(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, arg0);
				return 1;
			}
			else if (count == 2 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerOut), typeof(string))))
			{
				Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.ToObject(L, 1);
				// Reads slot 2 as a managed string; the value after the call is pushed back with
				// lua_pushstring.
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.LuaDLL.lua_pushstring(L, arg0);
				return 1;
			}
			else if (count == 2 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerOut), typeof(long))))
			{
				Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.ToObject(L, 1);
				// long goes through the tolua int64 helpers instead of lua_tonumber. A double
				// holds integers exactly only up to 2^53, so 9007199254740993 would come back as
				// 9007199254740992 on the number path.
				long arg0 = LuaInterface.LuaDLL.tolua_toint64(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.LuaDLL.tolua_pushint64(L, arg0);
				return 1;
			}
			else if (count == 2 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerOut), typeof(ulong))))
			{
				Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.ToObject(L, 1);
				// ulong uses the matching unsigned 64-bit helpers for the same precision reason.
				ulong arg0 = LuaInterface.LuaDLL.tolua_touint64(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.LuaDLL.tolua_pushuint64(L, arg0);
				return 1;
			}
			else if (count == 2 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerOut), typeof(float))))
			{
				Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.ToObject(L, 1);
				// The double from Lua is narrowed to float, so values with more precision than
				// float holds are rounded before Handle sees them.
				float arg0 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.LuaDLL.lua_pushnumber(L, arg0);
				return 1;
			}
			else if (count == 3 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerOut), typeof(long[]), typeof(short))))
			{
				Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.ToObject(L, 1);
				long[] arg0 = LuaInterface.ToLua.CheckNumberArray<long>(L, 2);
				// The short comes from lua_tonumber with the same truncating cast, so 12.9 arrives
				// as 12.
				short arg1 = (short)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				obj.Handle(ref arg0, arg1);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 3 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerOut), typeof(uint[]), typeof(short))))
			{
				Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.ToObject(L, 1);
				uint[] arg0 = LuaInterface.ToLua.CheckNumberArray<uint>(L, 2);
				short arg1 = (short)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				obj.Handle(ref arg0, arg1);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 3 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerOut), typeof(ulong[]), typeof(short))))
			{
				Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.ToObject(L, 1);
				ulong[] arg0 = LuaInterface.ToLua.CheckNumberArray<ulong>(L, 2);
				short arg1 = (short)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				obj.Handle(ref arg0, arg1);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 3 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerOut), typeof(double[]), typeof(short))))
			{
				Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.ToObject(L, 1);
				double[] arg0 = LuaInterface.ToLua.CheckNumberArray<double>(L, 2);
				short arg1 = (short)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				obj.Handle(ref arg0, arg1);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 3 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerOut), typeof(float[]), typeof(short))))
			{
				Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.ToObject(L, 1);
				float[] arg0 = LuaInterface.ToLua.CheckNumberArray<float>(L, 2);
				short arg1 = (short)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				obj.Handle(ref arg0, arg1);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 3 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerOut), typeof(int[]), typeof(short))))
			{
				Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.ToObject(L, 1);
				int[] arg0 = LuaInterface.ToLua.CheckNumberArray<int>(L, 2);
				short arg1 = (short)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				obj.Handle(ref arg0, arg1);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 3 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerOut), typeof(string), typeof(short))))
			{
				Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.ToObject(L, 1);
				// String with short: the string is passed by ref and returned, and the short only
				// goes into the call.
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				short arg1 = (short)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				obj.Handle(ref arg0, arg1);
				LuaInterface.LuaDLL.lua_pushstring(L, arg0);
				return 1;
			}
			else if (count == 3 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerOut), typeof(byte[]), typeof(short))))
			{
				Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.ToObject(L, 1);
				// Byte buffer conversion as in the two-value byte[] branch, plus the short.
				byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 2);
				short arg1 = (short)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				obj.Handle(ref arg0, arg1);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 3 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerOut), typeof(char[]), typeof(short))))
			{
				Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.ToObject(L, 1);
				// Char buffer conversion as in the two-value char[] branch, plus the short.
				char[] arg0 = LuaInterface.ToLua.CheckCharBuffer(L, 2);
				short arg1 = (short)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				obj.Handle(ref arg0, arg1);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 3 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerOut), typeof(ushort[]), typeof(short))))
			{
				Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.ToObject(L, 1);
				ushort[] arg0 = LuaInterface.ToLua.CheckNumberArray<ushort>(L, 2);
				short arg1 = (short)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				obj.Handle(ref arg0, arg1);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 3 && (LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerOut), typeof(short[]), typeof(short))))
			{
				Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.ToObject(L, 1);
				short[] arg0 = LuaInterface.ToLua.CheckNumberArray<short>(L, 2);
				short arg1 = (short)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				obj.Handle(ref arg0, arg1);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else
			{
				// Reached when the count is neither 2 nor 3, or when no type combination matched.
				// For example, obj:Handle() gives count 1 and raises this error.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Network.Net.LYBSerializerOut.Handle");
			}
		}
		catch (System.Exception e)
		{
			// Exceptions from the conversions or from any Handle overload surface in Lua as
			// errors.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Skip(System.IntPtr L)
	{
		try
		{
			// Requires exactly two stack values, the instance and the amount, as in obj:Skip(n).
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Network.Net.LYBSerializerOut obj = (Network.Net.LYBSerializerOut)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.LYBSerializerOut));
			// luaL_checknumber raises a Lua error when slot 2 is not a number. The int cast then
			// truncates, so 4.9 passes 4 to Skip.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Skip(arg0);
			// Skip returns nothing to Lua, so zero results are reported.
			return 0;
		}
		catch (System.Exception e)
		{
			// Converts a managed exception from Skip or the argument checks into a Lua error.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
