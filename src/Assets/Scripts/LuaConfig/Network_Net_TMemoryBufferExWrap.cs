/// <summary>
/// Exposes Network.Net.TMemoryBufferEx to Lua scripts through the ToLua binding layer. Register
/// creates a Lua class with TTransport as its base and binds each Lua-visible name to one of the
/// static callbacks below, or to a getter/setter pair for properties. Every callback uses the same
/// protocol: it reads the receiver and arguments from the Lua stack starting at index 1, calls the
/// matching C# member, pushes any results, and returns the number of values it pushed. Overloaded
/// members are resolved at call time by argument count and TypeChecker.CheckTypes, tried in a fixed
/// order. Calls that match no overload, and every exception the buffer throws, become Lua errors
/// instead of crossing the native boundary.
/// </summary>
public class Network_Net_TMemoryBufferExWrap
{
	/// <summary>
	/// Must run against a LuaState before any script touches the type. Every RegFunction and RegVar
	/// call sits between BeginClass and EndClass, so each name is attached to the TMemoryBufferEx
	/// class table that BeginClass opened.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Passing TTransport as the second type links this class to TTransport's Lua class as its
		// base.
		L.BeginClass(typeof(Network.Net.TMemoryBufferEx), typeof(Thrift.Transport.TTransport));
		// The string is the name Lua code calls, for example buf:Clone(other). The delegate is the
		// static callback below that unpacks the stack for that call. Several names stand for
		// overloaded C# members, and their callbacks choose the overload themselves.
		L.RegFunction("Clone", new LuaInterface.LuaCSFunction(Clone));
		L.RegFunction("Read", new LuaInterface.LuaCSFunction(Read));
		L.RegFunction("WriteBytes", new LuaInterface.LuaCSFunction(WriteBytes));
		L.RegFunction("WriteByte", new LuaInterface.LuaCSFunction(WriteByte));
		L.RegFunction("WriteSByte", new LuaInterface.LuaCSFunction(WriteSByte));
		L.RegFunction("WriteShort", new LuaInterface.LuaCSFunction(WriteShort));
		L.RegFunction("WriteUShort", new LuaInterface.LuaCSFunction(WriteUShort));
		L.RegFunction("WriteInt", new LuaInterface.LuaCSFunction(WriteInt));
		L.RegFunction("WriteUInt", new LuaInterface.LuaCSFunction(WriteUInt));
		L.RegFunction("WriteInt64", new LuaInterface.LuaCSFunction(WriteInt64));
		L.RegFunction("WriteUInt64", new LuaInterface.LuaCSFunction(WriteUInt64));
		L.RegFunction("WriteFloat", new LuaInterface.LuaCSFunction(WriteFloat));
		L.RegFunction("WriteDouble", new LuaInterface.LuaCSFunction(WriteDouble));
		L.RegFunction("ReadSByte", new LuaInterface.LuaCSFunction(ReadSByte));
		L.RegFunction("ReadByte", new LuaInterface.LuaCSFunction(ReadByte));
		L.RegFunction("ReadShort", new LuaInterface.LuaCSFunction(ReadShort));
		L.RegFunction("ReadUShort", new LuaInterface.LuaCSFunction(ReadUShort));
		L.RegFunction("ReadInt", new LuaInterface.LuaCSFunction(ReadInt));
		L.RegFunction("ReadUInt", new LuaInterface.LuaCSFunction(ReadUInt));
		L.RegFunction("ReadInt64", new LuaInterface.LuaCSFunction(ReadInt64));
		L.RegFunction("ReadUInt64", new LuaInterface.LuaCSFunction(ReadUInt64));
		L.RegFunction("ReadFloat", new LuaInterface.LuaCSFunction(ReadFloat));
		L.RegFunction("ReadDouble", new LuaInterface.LuaCSFunction(ReadDouble));
		L.RegFunction("Reserve", new LuaInterface.LuaCSFunction(Reserve));
		L.RegFunction("Reset", new LuaInterface.LuaCSFunction(Reset));
		L.RegFunction("Fill", new LuaInterface.LuaCSFunction(Fill));
		// Write is one Lua name for two TTransport overloads, which the Write callback tells apart
		// by argument count.
		L.RegFunction("Write", new LuaInterface.LuaCSFunction(Write));
		L.RegFunction("ReadUntil", new LuaInterface.LuaCSFunction(ReadUntil));
		L.RegFunction("WriteString", new LuaInterface.LuaCSFunction(WriteString));
		L.RegFunction("WriteStringUtf8", new LuaInterface.LuaCSFunction(WriteStringUtf8));
		L.RegFunction("WriteStringGBK", new LuaInterface.LuaCSFunction(WriteStringGBK));
		L.RegFunction("ReadString", new LuaInterface.LuaCSFunction(ReadString));
		L.RegFunction("ReadStringGBK", new LuaInterface.LuaCSFunction(ReadStringGBK));
		L.RegFunction("ReadStringUtf8", new LuaInterface.LuaCSFunction(ReadStringUtf8));
		L.RegFunction("ReadChars", new LuaInterface.LuaCSFunction(ReadChars));
		L.RegFunction("ReadCharsGBK", new LuaInterface.LuaCSFunction(ReadCharsGBK));
		L.RegFunction("ReadCharsUtf8", new LuaInterface.LuaCSFunction(ReadCharsUtf8));
		L.RegFunction("GetBuffer", new LuaInterface.LuaCSFunction(GetBuffer));
		L.RegFunction("ToByteArray", new LuaInterface.LuaCSFunction(ToByteArray));
		L.RegFunction("Open", new LuaInterface.LuaCSFunction(Open));
		L.RegFunction("Close", new LuaInterface.LuaCSFunction(Close));
		L.RegFunction("GetSizeBegin", new LuaInterface.LuaCSFunction(GetSizeBegin));
		L.RegFunction("GetSizeEnd", new LuaInterface.LuaCSFunction(GetSizeEnd));
		L.RegFunction("MoveDataToBegin", new LuaInterface.LuaCSFunction(MoveDataToBegin));
		// New is bound to the constructor dispatcher, so Lua builds instances with
		// TMemoryBufferEx.New(...) and the argument list selects one of four constructors.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateNetwork_Net_TMemoryBufferEx));
		// tostring(buf) in Lua is routed through ToLua.op_ToString via the __tostring metamethod.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Registering both a getter and a setter makes the two delegate properties assignable from
		// Lua. Assigning a Lua function wraps it into an Action<int> in set_OnReadPosChange or
		// set_OnWritePosChange.
		L.RegVar("OnReadPosChange", new LuaInterface.LuaCSFunction(get_OnReadPosChange), new LuaInterface.LuaCSFunction(set_OnReadPosChange));
		L.RegVar("OnWritePosChange", new LuaInterface.LuaCSFunction(get_OnWritePosChange), new LuaInterface.LuaCSFunction(set_OnWritePosChange));
		// A null setter makes Buff read-only from Lua, and the same holds for WritePos, Size,
		// Capacity, Space, PreSpace and IsOpen. ReadPos is the only non-delegate property Lua can
		// assign.
		L.RegVar("Buff", new LuaInterface.LuaCSFunction(get_Buff), null);
		L.RegVar("ReadPos", new LuaInterface.LuaCSFunction(get_ReadPos), new LuaInterface.LuaCSFunction(set_ReadPos));
		L.RegVar("WritePos", new LuaInterface.LuaCSFunction(get_WritePos), null);
		L.RegVar("Size", new LuaInterface.LuaCSFunction(get_Size), null);
		L.RegVar("Capacity", new LuaInterface.LuaCSFunction(get_Capacity), null);
		L.RegVar("Space", new LuaInterface.LuaCSFunction(get_Space), null);
		L.RegVar("PreSpace", new LuaInterface.LuaCSFunction(get_PreSpace), null);
		L.RegVar("IsOpen", new LuaInterface.LuaCSFunction(get_IsOpen), null);
		L.EndClass();
	}

	/// <summary>
	/// This attribute lets the Lua VM call the static method as a native callback on AOT-compiled
	/// platforms. Every callback in the class carries it, and a new one needs it too.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateNetwork_Net_TMemoryBufferEx(System.IntPtr L)
	{
		try
		{
			// New has no receiver, so the stack holds only constructor arguments and a count of 0
			// selects the parameterless constructor.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Network.Net.TMemoryBufferEx obj = new Network.Net.TMemoryBufferEx();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(byte[])))
			{
				// This branch is tried before the Int32 branch, so a single argument that passes
				// the byte[] check always reaches the byte-array constructor.
				byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 1);
				Network.Net.TMemoryBufferEx obj = new Network.Net.TMemoryBufferEx(arg0);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Int32)))
			{
				// Casting the Lua double to int truncates toward zero, so New(16.9) constructs
				// with 16 and New(-0.5) with 0.
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				Network.Net.TMemoryBufferEx obj = new Network.Net.TMemoryBufferEx(arg0);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(byte[]), typeof(int), typeof(int)))
			{
				// The three-argument form takes a byte array followed by two numbers, passed to
				// the constructor in that order. Each number is truncated, so New(bytes, 2.9, 10)
				// passes 2 and 10.
				byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				Network.Net.TMemoryBufferEx obj = new Network.Net.TMemoryBufferEx(arg0, arg1, arg2);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			// Reached when no branch matches, for example New("abc") or New(1, 2). It raises a Lua
			// error with this message instead of returning nil.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Network.Net.TMemoryBufferEx.New");
		}
		catch (System.Exception e)
		{
			// A C# exception thrown by any constructor becomes a Lua error through
			// toluaL_exception, whose return value is handed back to the VM.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Clone(System.IntPtr L)
	{
		try
		{
			// Exactly two stack values are required: the receiver, which buf:Clone(other) places
			// at index 1, and the other buffer. A dot call without the receiver fails here with an
			// argument-count error.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// CheckObject raises a Lua error when index 1 is not a TMemoryBufferEx. This differs
			// from the overload dispatchers, which have already checked types and use ToObject.
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.TMemoryBufferEx));
			Network.Net.TMemoryBufferEx arg0 = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.CheckObject(L, 2, typeof(Network.Net.TMemoryBufferEx));
			obj.Clone(arg0);
			// Clone's C# call has no value to push, so Lua receives nothing.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Read(System.IntPtr L)
	{
		try
		{
			// Four values are required: the receiver, a destination byte array, then two numbers,
			// with each number truncated to int.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.TMemoryBufferEx));
			// If CheckByteBuffer builds a new array from a Lua string, the bytes Read places in it
			// stay on the C# side. Pass a C# byte[] object when the caller needs the filled bytes.
			byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			// The cast to TTransport picks Read as declared there, and virtual dispatch still
			// reaches an override in TMemoryBufferEx. The int result is pushed as the single
			// return value.
			int o = ((Thrift.Transport.TTransport)obj).Read(arg0, arg1, arg2);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteBytes(System.IntPtr L)
	{
		try
		{
			// WriteBytes takes the receiver plus two numbers, and both are truncated to int before
			// the call.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.TMemoryBufferEx));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.WriteBytes(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteByte(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.TMemoryBufferEx));
			// The Lua number is truncated into a byte, so buf:WriteByte(65.9) writes 65. Values
			// meant for this call should already lie within 0 to 255.
			byte arg0 = (byte)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.WriteByte(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteSByte(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.TMemoryBufferEx));
			// The sbyte cast also truncates toward zero, so -3.7 is passed as -3.
			sbyte arg0 = (sbyte)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.WriteSByte(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteShort(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.TMemoryBufferEx));
			// The short cast truncates the same way, so 1234.5 is passed as 1234.
			short arg0 = (short)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.WriteShort(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteUShort(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.TMemoryBufferEx));
			// The ushort cast lets values from 32768 to 65535, such as 40000, pass without going
			// negative.
			ushort arg0 = (ushort)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.WriteUShort(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteInt(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.TMemoryBufferEx));
			// Going through luaL_checknumber means a non-number argument raises a Lua error before
			// anything is written.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.WriteInt(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteUInt(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.TMemoryBufferEx));
			// Casting the double straight to uint keeps values above int range, so 3000000000 is
			// passed unchanged.
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.WriteUInt(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteInt64(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.TMemoryBufferEx));
			// tolua_checkint64 reads the argument as a 64-bit integer instead of through
			// luaL_checknumber and a double. Supplied as a ToLua int64 value, a number above 2^53
			// such as 9007199254740993 therefore reaches WriteInt64 exactly.
			long arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 2);
			obj.WriteInt64(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteUInt64(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.TMemoryBufferEx));
			// Same as WriteInt64 but unsigned, so values up to 18446744073709551615 can be passed
			// when supplied as a ToLua uint64 value.
			ulong arg0 = LuaInterface.LuaDLL.tolua_checkuint64(L, 2);
			obj.WriteUInt64(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteFloat(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.TMemoryBufferEx));
			// Narrowing the Lua double to float rounds to the nearest float, so 0.1 is written as
			// roughly 0.100000001.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.WriteFloat(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteDouble(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.TMemoryBufferEx));
			// No narrowing happens here, so the Lua number reaches WriteDouble as-is.
			double arg0 = (double)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.WriteDouble(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadSByte(System.IntPtr L)
	{
		try
		{
			// Every typed reader takes only the receiver, and any extra argument fails this count
			// check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.TMemoryBufferEx));
			System.SByte o = obj.ReadSByte();
			// An sbyte widens exactly into a Lua number, so -128 comes back as -128.
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadByte(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.TMemoryBufferEx));
			// The byte result is pushed as a number from 0 to 255.
			System.Byte o = obj.ReadByte();
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadShort(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.TMemoryBufferEx));
			// lua_pushnumber receives the short widened to double, which holds every short
			// exactly.
			System.Int16 o = obj.ReadShort();
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadUShort(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.TMemoryBufferEx));
			// A ushort also widens exactly, so 65535 comes back as 65535.
			System.UInt16 o = obj.ReadUShort();
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadInt(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.TMemoryBufferEx));
			System.Int32 o = obj.ReadInt();
			// ReadInt pushes with lua_pushinteger, while ReadUInt, the 16-bit and the byte readers
			// use lua_pushnumber. Keep the push matched to the value range when changing a return
			// type.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadUInt(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.TMemoryBufferEx));
			System.UInt32 o = obj.ReadUInt();
			// Every uint converts exactly to double, so 4294967295 reaches Lua unchanged instead
			// of wrapping negative.
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadInt64(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.TMemoryBufferEx));
			System.Int64 o = obj.ReadInt64();
			// tolua_pushint64 pushes a ToLua 64-bit value instead of a double, so a result such as
			// 9223372036854775807 is not rounded. Lua code receives that 64-bit type, not a plain
			// number.
			LuaInterface.LuaDLL.tolua_pushint64(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadUInt64(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.TMemoryBufferEx));
			System.UInt64 o = obj.ReadUInt64();
			// The unsigned counterpart, pushed with tolua_pushuint64 so every value up to
			// 18446744073709551615 is preserved.
			LuaInterface.LuaDLL.tolua_pushuint64(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadFloat(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.TMemoryBufferEx));
			System.Single o = obj.ReadFloat();
			// Widening the float to double is exact but keeps the float's rounding, so a stored
			// 0.1f reads back as about 0.100000001490116.
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadDouble(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.TMemoryBufferEx));
			System.Double o = obj.ReadDouble();
			// A double needs no conversion and is pushed as-is.
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Reserve(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.TMemoryBufferEx));
			// The reserve size is truncated to int, so buf:Reserve(100.7) passes 100.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Reserve(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Reset(System.IntPtr L)
	{
		try
		{
			// The argument count picks the overload: 1 calls Reset(), 2 calls Reset(other buffer),
			// 4 calls Reset(bytes, int, int). A count of 3 matches nothing and ends in the error
			// below.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx)))
			{
				// ToObject is enough here because CheckTypes has already confirmed the type at
				// index 1, so no second check is made.
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				obj.Reset();
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx), typeof(Network.Net.TMemoryBufferEx)))
			{
				// Both stack values must be TMemoryBufferEx instances, and the second is handed to
				// Reset as its argument.
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				Network.Net.TMemoryBufferEx arg0 = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 2);
				obj.Reset(arg0);
				return 0;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx), typeof(byte[]), typeof(int), typeof(int)))
			{
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 2);
				// lua_tonumber is used instead of luaL_checknumber because CheckTypes has already
				// confirmed numbers at indices 3 and 4. The cast still truncates, so 7.9 becomes
				// 7.
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				int arg2 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 4);
				obj.Reset(arg0, arg1, arg2);
				return 0;
			}
			// Reached for calls such as buf:Reset(5) or buf:Reset(bytes, 0), whose types or counts
			// fit no branch.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Network.Net.TMemoryBufferEx.Reset");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Fill(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.TMemoryBufferEx));
			// Fill takes a byte value and an int count, both truncated from Lua numbers, so
			// buf:Fill(255.5, 3.2) passes 255 and 3.
			byte arg0 = (byte)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.Fill(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Write(System.IntPtr L)
	{
		try
		{
			// Write accepts two shapes: the receiver with a byte array, or the receiver with a
			// byte array and two numbers. Three arguments, as in buf:Write(bytes, 0), match
			// neither and raise the error below.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx), typeof(byte[])))
			{
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				// Both branches call Write through the TTransport cast, so the overloads declared
				// on TTransport are selected and overrides in TMemoryBufferEx still run. Neither
				// branch pushes a result.
				byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 2);
				((Thrift.Transport.TTransport)obj).Write(arg0);
				return 0;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx), typeof(byte[]), typeof(int), typeof(int)))
			{
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 2);
				// The two numbers are truncated to int and passed in stack order after the array.
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				int arg2 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 4);
				((Thrift.Transport.TTransport)obj).Write(arg0, arg1, arg2);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Network.Net.TMemoryBufferEx.Write");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadUntil(System.IntPtr L)
	{
		try
		{
			// ReadUntil takes the receiver and one number, truncated into the byte passed to the
			// C# method.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.TMemoryBufferEx));
			byte arg0 = (byte)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			Network.Net.TMemoryBufferEx o = obj.ReadUntil(arg0);
			// The returned TMemoryBufferEx is pushed as a userdata object, so Lua can call these
			// same bound methods on it.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteString(System.IntPtr L)
	{
		try
		{
			// WriteString has four overloads chosen by count and type. The string branches are
			// tested before the char[] branches, so a Lua string always takes the string path, and
			// the char[] path is reached only with a C# char array object.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx), typeof(string)))
			{
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				// The int returned by WriteString is pushed as Lua's single result.
				int o = obj.WriteString(arg0);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx), typeof(char[])))
			{
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				// CheckCharBuffer turns the second argument into the char[] passed to WriteString.
				char[] arg0 = LuaInterface.ToLua.CheckCharBuffer(L, 2);
				int o = obj.WriteString(arg0);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx), typeof(string), typeof(int)))
			{
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				// The trailing number is truncated to int before it is passed as the second
				// argument.
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				int o = obj.WriteString(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx), typeof(char[]), typeof(int)))
			{
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				char[] arg0 = LuaInterface.ToLua.CheckCharBuffer(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				int o = obj.WriteString(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Network.Net.TMemoryBufferEx.WriteString");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteStringUtf8(System.IntPtr L)
	{
		try
		{
			// Overloads are chosen exactly as in WriteString: 2 or 3 arguments, with string tried
			// before char[] at each count.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx), typeof(string)))
			{
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				// The int result of WriteStringUtf8 goes back to Lua as one value.
				int o = obj.WriteStringUtf8(arg0);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx), typeof(char[])))
			{
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				char[] arg0 = LuaInterface.ToLua.CheckCharBuffer(L, 2);
				int o = obj.WriteStringUtf8(arg0);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx), typeof(string), typeof(int)))
			{
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				int o = obj.WriteStringUtf8(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx), typeof(char[]), typeof(int)))
			{
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				char[] arg0 = LuaInterface.ToLua.CheckCharBuffer(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				// The char[] and int form also returns its int result as a single Lua value.
				int o = obj.WriteStringUtf8(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Network.Net.TMemoryBufferEx.WriteStringUtf8");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteStringGBK(System.IntPtr L)
	{
		try
		{
			// Same four-way dispatch as WriteString and WriteStringUtf8, ending in this method's
			// own error message.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx), typeof(string)))
			{
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				int o = obj.WriteStringGBK(arg0);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx), typeof(char[])))
			{
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				char[] arg0 = LuaInterface.ToLua.CheckCharBuffer(L, 2);
				int o = obj.WriteStringGBK(arg0);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx), typeof(string), typeof(int)))
			{
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				int o = obj.WriteStringGBK(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx), typeof(char[]), typeof(int)))
			{
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				char[] arg0 = LuaInterface.ToLua.CheckCharBuffer(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				// Each of the four branches pushes one integer and returns 1.
				int o = obj.WriteStringGBK(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Network.Net.TMemoryBufferEx.WriteStringGBK");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadString(System.IntPtr L)
	{
		try
		{
			// Three forms exist: the receiver alone, the receiver plus a number, or the receiver
			// plus a LuaOut<int> marker. The int check comes first, so a plain number selects
			// ReadString(n) and only the marker object selects the out overload.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx)))
			{
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				// The string result is handed to lua_pushstring.
				string o = obj.ReadString();
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx), typeof(int)))
			{
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				// The length-style argument is truncated to int, so buf:ReadString(4.9) passes 4.
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				string o = obj.ReadString(arg0);
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx), typeof(LuaInterface.LuaOut<int>)))
			{
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				int arg0;
				// The out value is not written back into the marker. It becomes a second return
				// value, so Lua receives the string and the int and the callback returns 2.
				string o = obj.ReadString(out arg0);
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				LuaInterface.LuaDLL.lua_pushinteger(L, arg0);
				return 2;
			}
			// A call such as buf:ReadString("x") fits no branch and ends here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Network.Net.TMemoryBufferEx.ReadString");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadStringGBK(System.IntPtr L)
	{
		try
		{
			// Dispatch matches ReadString: no extra argument, a number, or a LuaOut<int> marker,
			// tested in that order.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx)))
			{
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				string o = obj.ReadStringGBK();
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx), typeof(int)))
			{
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				string o = obj.ReadStringGBK(arg0);
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx), typeof(LuaInterface.LuaOut<int>)))
			{
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				int arg0;
				// The out int is returned as the second Lua value after the string.
				string o = obj.ReadStringGBK(out arg0);
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				LuaInterface.LuaDLL.lua_pushinteger(L, arg0);
				return 2;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Network.Net.TMemoryBufferEx.ReadStringGBK");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadStringUtf8(System.IntPtr L)
	{
		try
		{
			// Same three-way dispatch as ReadString and ReadStringGBK.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx)))
			{
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				string o = obj.ReadStringUtf8();
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx), typeof(int)))
			{
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				string o = obj.ReadStringUtf8(arg0);
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx), typeof(LuaInterface.LuaOut<int>)))
			{
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				int arg0;
				// The string and the out int are pushed in that order, so Lua receives (text, n).
				string o = obj.ReadStringUtf8(out arg0);
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				LuaInterface.LuaDLL.lua_pushinteger(L, arg0);
				return 2;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Network.Net.TMemoryBufferEx.ReadStringUtf8");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadChars(System.IntPtr L)
	{
		try
		{
			// Dispatch matches ReadString, but the result is a char[] pushed with ToLua.Push
			// instead of a Lua string.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx)))
			{
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				char[] o = obj.ReadChars();
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx), typeof(int)))
			{
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				char[] o = obj.ReadChars(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx), typeof(LuaInterface.LuaOut<int>)))
			{
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				int arg0;
				// The out form pushes the char array first and then the int, returning 2 values.
				char[] o = obj.ReadChars(out arg0);
				LuaInterface.ToLua.Push(L, o);
				LuaInterface.LuaDLL.lua_pushinteger(L, arg0);
				return 2;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Network.Net.TMemoryBufferEx.ReadChars");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadCharsGBK(System.IntPtr L)
	{
		try
		{
			// Same three forms as ReadChars: no argument, a number, or a LuaOut<int> marker.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx)))
			{
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				char[] o = obj.ReadCharsGBK();
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx), typeof(int)))
			{
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				char[] o = obj.ReadCharsGBK(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx), typeof(LuaInterface.LuaOut<int>)))
			{
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				int arg0;
				char[] o = obj.ReadCharsGBK(out arg0);
				LuaInterface.ToLua.Push(L, o);
				LuaInterface.LuaDLL.lua_pushinteger(L, arg0);
				return 2;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Network.Net.TMemoryBufferEx.ReadCharsGBK");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadCharsUtf8(System.IntPtr L)
	{
		try
		{
			// Same three forms as ReadChars, with a LuaOut<int> marker again adding a second
			// return value.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx)))
			{
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				char[] o = obj.ReadCharsUtf8();
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx), typeof(int)))
			{
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				char[] o = obj.ReadCharsUtf8(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx), typeof(LuaInterface.LuaOut<int>)))
			{
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				int arg0;
				char[] o = obj.ReadCharsUtf8(out arg0);
				LuaInterface.ToLua.Push(L, o);
				LuaInterface.LuaDLL.lua_pushinteger(L, arg0);
				return 2;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Network.Net.TMemoryBufferEx.ReadCharsUtf8");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetBuffer(System.IntPtr L)
	{
		try
		{
			// GetBuffer takes only the receiver, and its byte[] result is pushed with ToLua.Push.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.TMemoryBufferEx));
			byte[] o = obj.GetBuffer();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ToByteArray(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// ToByteArray takes either the receiver alone or the receiver with one number,
			// truncated to int for the second overload.
			if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx)))
			{
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				byte[] o = obj.ToByteArray();
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Network.Net.TMemoryBufferEx), typeof(int)))
			{
				Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.ToObject(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				byte[] o = obj.ToByteArray(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			// Any other shape, such as two numbers, raises this error.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Network.Net.TMemoryBufferEx.ToByteArray");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Open(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Open and Close both call through the TTransport cast, so the transport-level methods
			// are invoked and nothing is pushed back.
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.TMemoryBufferEx));
			((Thrift.Transport.TTransport)obj).Open();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Close(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// As with Open, Close needs exactly the receiver and returns no values to Lua.
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.TMemoryBufferEx));
			((Thrift.Transport.TTransport)obj).Close();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetSizeBegin(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.TMemoryBufferEx));
			// GetSizeBegin takes only the receiver and pushes nothing back, so Lua gets no values
			// from it.
			obj.GetSizeBegin();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetSizeEnd(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.TMemoryBufferEx));
			// GetSizeEnd's int result is pushed as the one return value.
			int o = obj.GetSizeEnd();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int MoveDataToBegin(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)LuaInterface.ToLua.CheckObject(L, 1, typeof(Network.Net.TMemoryBufferEx));
			// MoveDataToBegin takes only the receiver and returns nothing to Lua.
			obj.MoveDataToBegin();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OnReadPosChange(System.IntPtr L)
	{
		// o is declared before the try so the catch can tell a nil receiver from other failures
		// when it picks the error message.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// Casting a null object succeeds, so a nil receiver fails at the member access below,
			// and the catch then reports "attempt to index ... on a nil value". A non-null object
			// of another type throws InvalidCastException here, and its own message is kept.
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)o;
			System.Action<int> ret = obj.OnReadPosChange;
			// The stored Action<int> is pushed as a C# delegate object, not as the Lua function
			// that may have been assigned.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OnReadPosChange on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OnWritePosChange(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)o;
			// The same getter pattern as OnReadPosChange, reading the write-position delegate.
			System.Action<int> ret = obj.OnWritePosChange;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OnWritePosChange on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Buff(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)o;
			// Buff is read directly from the property and pushed with ToLua.Push.
			byte[] ret = obj.Buff;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Buff on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ReadPos(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)o;
			// The int property is pushed with lua_pushinteger, so Lua receives the current value.
			int ret = obj.ReadPos;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ReadPos on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_WritePos(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)o;
			// WritePos has no setter registered, so Lua can read it here but cannot assign it.
			int ret = obj.WritePos;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index WritePos on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Size(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)o;
			// Size, Capacity, Space and PreSpace each use this same read-only getter pattern with
			// an int pushed as the result.
			int ret = obj.Size;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Size on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Capacity(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)o;
			int ret = obj.Capacity;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Capacity on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Space(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)o;
			int ret = obj.Space;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Space on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_PreSpace(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)o;
			int ret = obj.PreSpace;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PreSpace on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsOpen(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)o;
			// IsOpen is read through the TTransport cast and pushed as a Lua boolean.
			bool ret = ((Thrift.Transport.TTransport)obj).IsOpen;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsOpen on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_OnReadPosChange(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)o;
			// arg0 starts null and is filled by whichever branch below matches the value's Lua
			// type.
			System.Action<int> arg0 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			// A value that is not a Lua function must already be an Action<int> object, and
			// CheckObject raises a Lua error for any other type.
			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (System.Action<int>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Action<int>));
			}
			else
			{
				// A Lua function is turned into an Action<int> by DelegateFactory, and invoking
				// that delegate calls back into the Lua function.
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(System.Action<int>), func) as System.Action<int>;
			}

			// Lua assignment maps to a plain C# assignment, not +=.
			obj.OnReadPosChange = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OnReadPosChange on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_OnWritePosChange(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)o;
			System.Action<int> arg0 = null;
			// The same two cases as set_OnReadPosChange: an Action<int> object is taken as-is, and
			// a Lua function is wrapped by DelegateFactory.
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (System.Action<int>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Action<int>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(System.Action<int>), func) as System.Action<int>;
			}

			// Assigning from Lua sets the property with plain =, the same as OnReadPosChange.
			obj.OnWritePosChange = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OnWritePosChange on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ReadPos(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Network.Net.TMemoryBufferEx obj = (Network.Net.TMemoryBufferEx)o;
			// The new position is truncated to int, so buf.ReadPos = 10.8 sets 10. A non-number
			// value raises a Lua error before the property is touched.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.ReadPos = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ReadPos on a nil value" : e.Message);
		}
	}
}
