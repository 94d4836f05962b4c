/// <summary>
/// Exposes Network.Net.LYBStreamIn to Lua through the ToLua runtime. Register builds the Lua class
/// table. Each private static callback reads its arguments from the Lua stack, calls the matching
/// C# member, pushes any result back, and returns how many values it pushed. Overloaded members are
/// resolved at call time by checking the argument count and the runtime types on the stack in a
/// fixed order. Single-signature members validate strictly and raise a Lua error on mismatch. Every
/// callback turns a C# exception into a Lua error, and Register must run against a LuaState before
/// any script uses the class.
/// </summary>
public class Network_Net_LYBStreamInWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Naming LYBStream as the base type links this class table to the base one, so members not
		// registered below are looked up there. BeginClass and EndClass must bracket all the
		// registrations.
		L.BeginClass(typeof(Network.Net.LYBStreamIn), typeof(Network.Net.LYBStream));
		L.RegFunction("Reset", new LuaInterface.LuaCSFunction(Reset));
		L.RegFunction("ResetToContinue", new LuaInterface.LuaCSFunction(ResetToContinue));
		L.RegFunction("HandleNull", new LuaInterface.LuaCSFunction(HandleNull));
		L.RegFunction("HandleRpcOP", new LuaInterface.LuaCSFunction(HandleRpcOP));
		L.RegFunction("Handle", new LuaInterface.LuaCSFunction(Handle));
		L.RegFunction("Skip", new LuaInterface.LuaCSFunction(Skip));
		L.RegFunction("SkipVariant", new LuaInterface.LuaCSFunction(SkipVariant));
		L.RegFunction("WriteBinaryAlign4B", new LuaInterface.LuaCSFunction(WriteBinaryAlign4B));
		L.RegFunction("WriteStringAlign4B", new LuaInterface.LuaCSFunction(WriteStringAlign4B));
		// Lua scripts construct instances through New, which maps only to the parameterless
		// constructor.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateNetwork_Net_LYBStreamIn));
		// Converting an instance to a string from Lua goes through the shared ToLua helper rather
		// than a callback of this class.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// RegVar pairs a getter with a setter, so each Lua read of the property and each
		// assignment to it goes through one callback.
		L.RegVar("StreamSize", new LuaInterface.LuaCSFunction(get_StreamSize), new LuaInterface.LuaCSFunction(set_StreamSize));
		L.RegVar("StreamMaxSize", new LuaInterface.LuaCSFunction(get_StreamMaxSize), new LuaInterface.LuaCSFunction(set_StreamMaxSize));
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a callback that native Lua code invokes through a function
	/// pointer, which ahead-of-time compiled platforms need in order to keep a reverse-call path
	/// for it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateNetwork_Net_LYBStreamIn(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments on the stack. Calling New with dot syntax
			// passes none and gets count 0. Colon syntax passes the class table as an argument,
			// which makes count 1 and raises the error below.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				Network.Net.LYBStreamIn obj = new Network.Net.LYBStreamIn();
				// Returning 1 tells Lua that one value, the new wrapped object, was left on the
				// stack.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// luaL_throw raises a Lua error with this message; its int return only satisfies
				// the callback signature.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Network.Net.LYBStreamIn.New");
			}
		}
		catch (System.Exception e)
		{
			// Catching here turns any managed exception into a Lua error, so it does not propagate
			// through the native Lua frames.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Reset(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Overloads are chosen by exact argument count plus the types of the stack slots
			// starting at index 1, the receiver included; the first branch whose checks pass wins.
			if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn)))
			{
				// The following call goes through a TMemoryBufferEx reference, so it resolves
				// among that type's Reset overloads.
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				((Network.Net.TMemoryBufferEx)obj).Reset();
				// Reset returns nothing to Lua, so no values are pushed.
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn), typeof(Network.Net.TMemoryBufferEx)))
			{
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				// ToObject is used without a further type check because CheckTypes for this branch
				// has already verified slot 2.
				Network.Net.TMemoryBufferEx arg0 = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 2);
				((Network.Net.TMemoryBufferEx)obj).Reset(arg0);
				return 0;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn), typeof(byte[]), typeof(int), typeof(int)))
			{
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 2);
				// lua_tonumber yields a double and the cast truncates toward zero, so a Lua value
				// of 7.9 reaches Reset as 7. The two ints follow the byte buffer in the order Lua
				// passed them.
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				int arg2 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 4);
				((Network.Net.TMemoryBufferEx)obj).Reset(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				// Any other count or type combination, for example three arguments, ends here as a
				// Lua error.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Network.Net.LYBStreamIn.Reset");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ResetToContinue(System.IntPtr L)
	{
		try
		{
			// CheckArgsCount requires exactly two arguments, the receiver and the buffer, and
			// raises a Lua error otherwise.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// CheckObject raises a Lua error when the slot does not hold the named type, so
			// mismatched arguments never reach ResetToContinue.
			Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.LYBStreamIn));
			Network.Net.TMemoryBufferEx arg0 = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.CheckObject(L, 2, typeof(Network.Net.TMemoryBufferEx));
			obj.ResetToContinue(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int HandleNull(System.IntPtr L)
	{
		try
		{
			// Only the receiver is accepted. HandleNull takes no further input and returns nothing
			// to Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.LYBStreamIn));
			obj.HandleNull();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int HandleRpcOP(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.LYBStreamIn));
			// luaL_checknumber raises a Lua error if slot 2 is not a number; the double is then
			// cast to uint.
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.HandleRpcOP(ref arg0);
			// Lua numbers are copied, so the value HandleRpcOP wrote through its ref parameter
			// reaches the caller only as this return value, as in op = s:HandleRpcOP(op).
			LuaInterface.LuaDLL.lua_pushnumber(L, arg0);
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
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Every Handle overload takes its argument by ref, and each branch pushes the possibly
			// replaced value back. Lua code must therefore use the returned value instead of
			// relying on its own variable being updated.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn), typeof(short[])))
			{
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				// CheckNumberArray converts the Lua argument into a managed short array, and that
				// array is what Handle receives.
				System.Int16[] arg0 = LuaInterface.ToLua.CheckNumberArray<System.Int16>(L, 2);
				obj.Handle(ref arg0);
				// Pushing arg0 returns whatever array Handle left in the ref parameter, which may
				// be a different instance from the one passed in.
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn), typeof(ushort[])))
			{
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				System.UInt16[] arg0 = LuaInterface.ToLua.CheckNumberArray<System.UInt16>(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn), typeof(int[])))
			{
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				System.Int32[] arg0 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn), typeof(byte[])))
			{
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn), typeof(Network.Net.TBinaryData)))
			{
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				Network.Net.TBinaryData arg0 = (Network.Net.TBinaryData)LuaInterface.ToLua.ToObject(L, 2);
				obj.Handle(ref arg0);
				// If Handle assigned a new TBinaryData to the ref parameter, the Lua caller
				// receives that new object rather than its original.
				LuaInterface.ToLua.PushObject(L, arg0);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn), typeof(Network.Net.LYBStream)))
			{
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				Network.Net.LYBStream arg0 = (Network.Net.LYBStream)LuaInterface.ToLua.ToObject(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.ToLua.PushObject(L, arg0);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn), typeof(float[])))
			{
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				System.Single[] arg0 = LuaInterface.ToLua.CheckNumberArray<System.Single>(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn), typeof(double[])))
			{
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				System.Double[] arg0 = LuaInterface.ToLua.CheckNumberArray<System.Double>(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn), typeof(Network.Serialize.BaseVariant)))
			{
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				Network.Serialize.BaseVariant arg0 = (Network.Serialize.BaseVariant)LuaInterface.ToLua.ToObject(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.ToLua.PushValue(L, arg0);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn), typeof(uint[])))
			{
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				System.UInt32[] arg0 = LuaInterface.ToLua.CheckNumberArray<System.UInt32>(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn), typeof(long[])))
			{
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				System.Int64[] arg0 = LuaInterface.ToLua.CheckNumberArray<System.Int64>(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn), typeof(ulong[])))
			{
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				System.UInt64[] arg0 = LuaInterface.ToLua.CheckNumberArray<System.UInt64>(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn), typeof(char[])))
			{
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				char[] arg0 = LuaInterface.ToLua.CheckCharBuffer(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn), typeof(ushort)))
			{
				// All array branches are tested before these scalar ones. The scalar order matters
				// too: a Lua number goes to the first of ushort, int, uint, sbyte, byte, short and
				// double that TypeChecker accepts for it. Reordering these branches can therefore
				// change which Handle overload runs.
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				// The double from Lua is cast straight to ushort with no range check, so it passes
				// unchanged only when it already fits the type.
				System.UInt16 arg0 = (System.UInt16)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.LuaDLL.lua_pushnumber(L, arg0);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn), typeof(int)))
			{
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				obj.Handle(ref arg0);
				// This branch is the only scalar one that pushes its result with lua_pushinteger;
				// the others push a plain Lua number.
				LuaInterface.LuaDLL.lua_pushinteger(L, arg0);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn), typeof(uint)))
			{
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				System.UInt32 arg0 = (System.UInt32)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.LuaDLL.lua_pushnumber(L, arg0);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn), typeof(sbyte)))
			{
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				System.SByte arg0 = (System.SByte)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.LuaDLL.lua_pushnumber(L, arg0);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn), typeof(byte)))
			{
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				byte arg0 = (byte)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.LuaDLL.lua_pushnumber(L, arg0);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn), typeof(short)))
			{
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				System.Int16 arg0 = (System.Int16)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.LuaDLL.lua_pushnumber(L, arg0);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn), typeof(double)))
			{
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				System.Double arg0 = (System.Double)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.LuaDLL.lua_pushnumber(L, arg0);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn), typeof(bool)))
			{
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				// lua_toboolean follows Lua truthiness, so only nil and false read as false.
				bool arg0 = LuaInterface.LuaDLL.lua_toboolean(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, arg0);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn), typeof(string)))
			{
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				// ToString here is a conversion, not a check; the type test for this branch has
				// already decided that slot 2 qualifies.
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.LuaDLL.lua_pushstring(L, arg0);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn), typeof(long)))
			{
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				// 64-bit integers go through the tolua int64 helpers instead of lua_tonumber. A
				// double represents integers exactly only up to 2^53, so larger values would lose
				// their low digits.
				System.Int64 arg0 = LuaInterface.LuaDLL.tolua_toint64(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.LuaDLL.tolua_pushint64(L, arg0);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn), typeof(ulong)))
			{
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				System.UInt64 arg0 = LuaInterface.LuaDLL.tolua_touint64(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.LuaDLL.tolua_pushuint64(L, arg0);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn), typeof(float)))
			{
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				System.Single arg0 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				obj.Handle(ref arg0);
				LuaInterface.LuaDLL.lua_pushnumber(L, arg0);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn), typeof(ulong[]), typeof(short)))
			{
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				System.UInt64[] arg0 = LuaInterface.ToLua.CheckNumberArray<System.UInt64>(L, 2);
				// In the three-argument forms only the array is passed by ref and returned. The
				// short third argument is passed by value and is not pushed back.
				System.Int16 arg1 = (System.Int16)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				obj.Handle(ref arg0, arg1);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn), typeof(long[]), typeof(short)))
			{
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				System.Int64[] arg0 = LuaInterface.ToLua.CheckNumberArray<System.Int64>(L, 2);
				System.Int16 arg1 = (System.Int16)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				obj.Handle(ref arg0, arg1);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn), typeof(double[]), typeof(short)))
			{
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				System.Double[] arg0 = LuaInterface.ToLua.CheckNumberArray<System.Double>(L, 2);
				short arg1 = (short)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				obj.Handle(ref arg0, arg1);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn), typeof(float[]), typeof(short)))
			{
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				System.Single[] arg0 = LuaInterface.ToLua.CheckNumberArray<System.Single>(L, 2);
				System.Int16 arg1 = (System.Int16)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				obj.Handle(ref arg0, arg1);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn), typeof(short[]), typeof(short)))
			{
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				System.Int16[] arg0 = LuaInterface.ToLua.CheckNumberArray<System.Int16>(L, 2);
				short arg1 = (short)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				obj.Handle(ref arg0, arg1);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn), typeof(byte[]), typeof(short)))
			{
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 2);
				System.Int16 arg1 = (System.Int16)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				obj.Handle(ref arg0, arg1);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn), typeof(ushort[]), typeof(short)))
			{
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				System.UInt16[] arg0 = LuaInterface.ToLua.CheckNumberArray<System.UInt16>(L, 2);
				System.Int16 arg1 = (System.Int16)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				obj.Handle(ref arg0, arg1);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn), typeof(uint[]), typeof(short)))
			{
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				System.UInt32[] arg0 = LuaInterface.ToLua.CheckNumberArray<System.UInt32>(L, 2);
				short arg1 = (short)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				obj.Handle(ref arg0, arg1);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBStreamIn), typeof(int[]), typeof(short)))
			{
				Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.ToObject(L, 1);
				System.Int32[] arg0 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 2);
				short arg1 = (short)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				obj.Handle(ref arg0, arg1);
				LuaInterface.ToLua.Push(L, arg0);
				return 1;
			}
			else
			{
				// A call that matches none of the branches, such as Handle with four arguments,
				// raises this Lua error.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Network.Net.LYBStreamIn.Handle");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Skip(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.LYBStreamIn));
			// luaL_checknumber raises a Lua error for a non-number, and the cast truncates toward
			// zero, so Skip(3.7) passes 3.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Skip(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SkipVariant(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.LYBStreamIn));
			// SkipVariant reads no arguments besides the receiver and leaves nothing on the Lua
			// stack.
			obj.SkipVariant();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int WriteBinaryAlign4B(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.LYBStreamIn));
			// The second argument must hold a TBinaryData; CheckObject raises a Lua error for
			// anything else.
			Network.Net.TBinaryData arg0 = (Network.Net.TBinaryData)LuaInterface.ToLua.CheckObject(L, 2, typeof(Network.Net.TBinaryData));
			obj.WriteBinaryAlign4B(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int WriteStringAlign4B(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.LYBStreamIn));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// The short comes from luaL_checknumber, so a non-number in slot 3 raises a Lua error
			// before WriteStringAlign4B runs.
			System.Int16 arg1 = (System.Int16)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.WriteStringAlign4B(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_StreamSize(System.IntPtr L)
	{
		// o is declared outside the try so the catch block can tell a nil receiver apart from a
		// failure inside the property itself.
		object o = null;

		try
		{
			// No Lua-side type check precedes this cast. If ToObject yields null for a nil
			// receiver, o stays null, reading the property throws, and the catch reports an index
			// on a nil value.
			o = LuaInterface.ToLua.ToObject(L, 1);
			Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)o;
			int ret = obj.StreamSize;
			// StreamSize is returned to Lua as an integer, giving one pushed value.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// When o is null, a message naming the property replaces the exception text, so a
			// script that indexes StreamSize on nil sees a Lua-style message. Otherwise the
			// exception's own message is reported.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StreamSize on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_StreamMaxSize(System.IntPtr L)
	{
		// Same pattern as get_StreamSize: o sits outside the try so the catch can report a nil
		// receiver.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)o;
			// StreamMaxSize is read only after the cast, so a null receiver fails here and is
			// caught below.
			int ret = obj.StreamMaxSize;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// A null o yields the nil-index message for StreamMaxSize; any other failure keeps the
			// exception's message.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StreamMaxSize on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_StreamSize(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)o;
			// The new size is read after the receiver. A non-number raises through
			// luaL_checknumber, and a fractional value is truncated, so 10.5 becomes 10.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.StreamSize = arg0;
			// Setters push nothing, hence the return of 0.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StreamSize on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_StreamMaxSize(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Network.Net.LYBStreamIn obj = (Network.Net.LYBStreamIn)o;
			// The maximum size is converted the same way as in set_StreamSize: checked as a
			// number, then truncated to int.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.StreamMaxSize = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			// This uses the same nil-receiver reporting as the getters, with the message naming
			// StreamMaxSize.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StreamMaxSize on a nil value" : e.Message);
		}
	}
}
