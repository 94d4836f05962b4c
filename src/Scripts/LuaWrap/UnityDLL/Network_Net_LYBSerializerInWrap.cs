/*
 * Exposes a network deserializer class to Lua through ToLua. Register declares the class with
 * TBinaryData as its base and binds each Lua-visible name to a static callback. Each callback
 * reads its arguments from the Lua stack starting at index 1, which holds the instance for method
 * calls. It then calls the matching C# member, pushes any result, and returns the number of values
 * it pushed. Handle picks one of many overloads by argument count and Lua types, and pushes the
 * ref argument back, so Lua must take the return value to see what was read. Every callback
 * catches exceptions and turns them into Lua errors.
 */
using System;
using LuaInterface;

public class Network_Net_LYBSerializerInWrap
{
	/// <summary>
	/// Names registered between BeginClass and EndClass become members of the Lua class table, so
	/// every RegFunction call must stay inside that pair. "New" is the constructor entry, and
	/// "__tostring" lets Lua's tostring(obj) go through ToLua.op_ToString.
	/// </summary>
	public static void Register(LuaState L)
	{
		// The second argument registers TBinaryData as the base type, so the Lua class is set up
		// as derived from that wrapped type.
		L.BeginClass(typeof(Network.Net.LYBSerializerIn), typeof(Network.Net.TBinaryData), null);
		L.RegFunction("ResetStream", ResetStream);
		L.RegFunction("GetStream", GetStream);
		L.RegFunction("Handle", Handle);
		L.RegFunction("Skip", Skip);
		L.RegFunction("New", _CreateNetwork_Net_LYBSerializerIn);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks this static method as callable from native Lua code under Mono's AOT
	/// compilation; every callback here carries it for that reason.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateNetwork_Net_LYBSerializerIn(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments builds an object. Calling with a colon, as
			// LYBSerializerIn:New(), passes the class table as an argument, so count is 1 and the
			// else branch raises a Lua error.
			if (count == 0)
			{
				Network.Net.LYBSerializerIn obj = new Network.Net.LYBSerializerIn();
				ToLua.PushObject(L, obj);
				// The return value tells Lua how many results were pushed; here it is the one new
				// object.
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Network.Net.LYBSerializerIn.New");
			}
		}
		catch (Exception e)
		{
			// toluaL_exception converts the C# exception into a Lua error, so Lua code sees a
			// normal error instead of the exception crossing into native code.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ResetStream(IntPtr L)
	{
		try
		{
			// The single required argument is the instance itself, so Lua must call
			// obj:ResetStream(). A dot call with no arguments gives a count of 0 and fails the
			// check.
			ToLua.CheckArgsCount(L, 1);
			Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.CheckObject(L, 1, typeof(Network.Net.LYBSerializerIn));
			obj.ResetStream();
			// Nothing is pushed, so the Lua call returns no values.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetStream(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.CheckObject(L, 1, typeof(Network.Net.LYBSerializerIn));
			// The result is typed as an interface, and PushObject wraps whatever object Handle's
			// stream currently is.
			Network.Net.ILYBStreamSerializerBase o = obj.GetStream();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Handle(IntPtr L)
	{
		try
		{
			// Branches are tested top to bottom and the first match wins, so order decides which
			// C# overload runs. If TypeChecker accepts a plain Lua number for several numeric
			// types, the ushort branch is reached first. Moving a branch can therefore change how
			// the same Lua call is read.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerIn), typeof(Network.Net.LYBStream)))
			{
				Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.ToObject(L, 1);
				Network.Net.LYBStream arg0 = (Network.Net.LYBStream)ToLua.ToObject(L, 2);
				// Handle takes its argument by ref and may replace it. The value in arg0 after the
				// call is the one pushed, so Lua code must write v = obj:Handle(v) to keep the
				// result.
				obj.Handle(ref arg0);
				ToLua.PushObject(L, arg0);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerIn), typeof(short[])))
			{
				Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.ToObject(L, 1);
				// The checked array is passed by ref, and the array left in arg0 afterwards,
				// possibly a different one, is what Lua receives back.
				short[] arg0 = ToLua.CheckNumberArray<short>(L, 2);
				obj.Handle(ref arg0);
				ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerIn), typeof(ushort[])))
			{
				Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.ToObject(L, 1);
				ushort[] arg0 = ToLua.CheckNumberArray<ushort>(L, 2);
				obj.Handle(ref arg0);
				ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerIn), typeof(char[])))
			{
				Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.ToObject(L, 1);
				// char and byte arrays use ToLua's dedicated buffer readers instead of
				// CheckNumberArray.
				char[] arg0 = ToLua.CheckCharBuffer(L, 2);
				obj.Handle(ref arg0);
				ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerIn), typeof(byte[])))
			{
				Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.ToObject(L, 1);
				byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
				obj.Handle(ref arg0);
				ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerIn), typeof(Network.Net.TBinaryData)))
			{
				Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.ToObject(L, 1);
				Network.Net.TBinaryData arg0 = (Network.Net.TBinaryData)ToLua.ToObject(L, 2);
				obj.Handle(ref arg0);
				ToLua.PushObject(L, arg0);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerIn), typeof(ulong[])))
			{
				Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.ToObject(L, 1);
				ulong[] arg0 = ToLua.CheckNumberArray<ulong>(L, 2);
				obj.Handle(ref arg0);
				ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerIn), typeof(float[])))
			{
				Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.ToObject(L, 1);
				float[] arg0 = ToLua.CheckNumberArray<float>(L, 2);
				obj.Handle(ref arg0);
				ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerIn), typeof(double[])))
			{
				Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.ToObject(L, 1);
				double[] arg0 = ToLua.CheckNumberArray<double>(L, 2);
				obj.Handle(ref arg0);
				ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerIn), typeof(int[])))
			{
				Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.ToObject(L, 1);
				int[] arg0 = ToLua.CheckNumberArray<int>(L, 2);
				obj.Handle(ref arg0);
				ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerIn), typeof(uint[])))
			{
				Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.ToObject(L, 1);
				uint[] arg0 = ToLua.CheckNumberArray<uint>(L, 2);
				obj.Handle(ref arg0);
				ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerIn), typeof(long[])))
			{
				Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.ToObject(L, 1);
				long[] arg0 = ToLua.CheckNumberArray<long>(L, 2);
				obj.Handle(ref arg0);
				ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerIn), typeof(ushort)))
			{
				Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.ToObject(L, 1);
				// Casting a Lua number to an integral type truncates toward zero, so 3.7 becomes 3
				// before Handle sees it. Values outside ushort's range give no defined result
				// under C#'s unchecked conversion.
				ushort arg0 = (ushort)LuaDLL.lua_tonumber(L, 2);
				obj.Handle(ref arg0);
				LuaDLL.lua_pushnumber(L, arg0);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerIn), typeof(int)))
			{
				Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.ToObject(L, 1);
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				obj.Handle(ref arg0);
				// Unlike the other scalar branches, the int result is pushed with lua_pushinteger,
				// not lua_pushnumber.
				LuaDLL.lua_pushinteger(L, arg0);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerIn), typeof(uint)))
			{
				Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.ToObject(L, 1);
				uint arg0 = (uint)LuaDLL.lua_tonumber(L, 2);
				obj.Handle(ref arg0);
				LuaDLL.lua_pushnumber(L, arg0);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerIn), typeof(sbyte)))
			{
				Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.ToObject(L, 1);
				sbyte arg0 = (sbyte)LuaDLL.lua_tonumber(L, 2);
				obj.Handle(ref arg0);
				LuaDLL.lua_pushnumber(L, arg0);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerIn), typeof(byte)))
			{
				Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.ToObject(L, 1);
				byte arg0 = (byte)LuaDLL.lua_tonumber(L, 2);
				obj.Handle(ref arg0);
				LuaDLL.lua_pushnumber(L, arg0);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerIn), typeof(short)))
			{
				Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.ToObject(L, 1);
				short arg0 = (short)LuaDLL.lua_tonumber(L, 2);
				obj.Handle(ref arg0);
				LuaDLL.lua_pushnumber(L, arg0);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerIn), typeof(double)))
			{
				Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.ToObject(L, 1);
				double arg0 = (double)LuaDLL.lua_tonumber(L, 2);
				obj.Handle(ref arg0);
				LuaDLL.lua_pushnumber(L, arg0);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerIn), typeof(bool)))
			{
				Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.ToObject(L, 1);
				// lua_toboolean follows Lua truthiness: only nil and false become false, so 0
				// becomes true.
				bool arg0 = LuaDLL.lua_toboolean(L, 2);
				obj.Handle(ref arg0);
				LuaDLL.lua_pushboolean(L, arg0);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerIn), typeof(string)))
			{
				Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.ToObject(L, 1);
				string arg0 = ToLua.ToString(L, 2);
				obj.Handle(ref arg0);
				LuaDLL.lua_pushstring(L, arg0);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerIn), typeof(long)))
			{
				Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.ToObject(L, 1);
				// The 64-bit branches use tolua's int64 reader and pusher instead of lua_tonumber.
				// A double holds integers exactly only up to 2^53, so 2^53+1 would not survive a
				// round trip through it.
				long arg0 = LuaDLL.tolua_toint64(L, 2);
				obj.Handle(ref arg0);
				LuaDLL.tolua_pushint64(L, arg0);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerIn), typeof(ulong)))
			{
				Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.ToObject(L, 1);
				ulong arg0 = LuaDLL.tolua_touint64(L, 2);
				obj.Handle(ref arg0);
				LuaDLL.tolua_pushuint64(L, arg0);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerIn), typeof(float)))
			{
				Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.ToObject(L, 1);
				// The float branch narrows the Lua double, so values with more precision than a
				// float can hold are rounded before Handle sees them.
				float arg0 = (float)LuaDLL.lua_tonumber(L, 2);
				obj.Handle(ref arg0);
				LuaDLL.lua_pushnumber(L, arg0);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerIn), typeof(long[]), typeof(short)))
			{
				Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.ToObject(L, 1);
				long[] arg0 = ToLua.CheckNumberArray<long>(L, 2);
				short arg1 = (short)LuaDLL.lua_tonumber(L, 3);
				obj.Handle(ref arg0, arg1);
				ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerIn), typeof(uint[]), typeof(short)))
			{
				Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.ToObject(L, 1);
				uint[] arg0 = ToLua.CheckNumberArray<uint>(L, 2);
				short arg1 = (short)LuaDLL.lua_tonumber(L, 3);
				obj.Handle(ref arg0, arg1);
				ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerIn), typeof(ulong[]), typeof(short)))
			{
				Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.ToObject(L, 1);
				ulong[] arg0 = ToLua.CheckNumberArray<ulong>(L, 2);
				short arg1 = (short)LuaDLL.lua_tonumber(L, 3);
				obj.Handle(ref arg0, arg1);
				ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerIn), typeof(double[]), typeof(short)))
			{
				Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.ToObject(L, 1);
				double[] arg0 = ToLua.CheckNumberArray<double>(L, 2);
				short arg1 = (short)LuaDLL.lua_tonumber(L, 3);
				obj.Handle(ref arg0, arg1);
				ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerIn), typeof(float[]), typeof(short)))
			{
				Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.ToObject(L, 1);
				float[] arg0 = ToLua.CheckNumberArray<float>(L, 2);
				short arg1 = (short)LuaDLL.lua_tonumber(L, 3);
				obj.Handle(ref arg0, arg1);
				ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerIn), typeof(int[]), typeof(short)))
			{
				Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.ToObject(L, 1);
				int[] arg0 = ToLua.CheckNumberArray<int>(L, 2);
				short arg1 = (short)LuaDLL.lua_tonumber(L, 3);
				obj.Handle(ref arg0, arg1);
				ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerIn), typeof(char[]), typeof(short)))
			{
				Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.ToObject(L, 1);
				char[] arg0 = ToLua.CheckCharBuffer(L, 2);
				short arg1 = (short)LuaDLL.lua_tonumber(L, 3);
				obj.Handle(ref arg0, arg1);
				ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerIn), typeof(string), typeof(short)))
			{
				Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.ToObject(L, 1);
				// A string can arrive here as well as in the two-argument string branch. Which one
				// runs depends only on whether a third argument is present.
				string arg0 = ToLua.ToString(L, 2);
				short arg1 = (short)LuaDLL.lua_tonumber(L, 3);
				obj.Handle(ref arg0, arg1);
				LuaDLL.lua_pushstring(L, arg0);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerIn), typeof(byte[]), typeof(short)))
			{
				Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.ToObject(L, 1);
				byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
				short arg1 = (short)LuaDLL.lua_tonumber(L, 3);
				obj.Handle(ref arg0, arg1);
				ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerIn), typeof(ushort[]), typeof(short)))
			{
				Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.ToObject(L, 1);
				ushort[] arg0 = ToLua.CheckNumberArray<ushort>(L, 2);
				short arg1 = (short)LuaDLL.lua_tonumber(L, 3);
				obj.Handle(ref arg0, arg1);
				ToLua.Push(L, arg0);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(Network.Net.LYBSerializerIn), typeof(short[]), typeof(short)))
			{
				Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.ToObject(L, 1);
				short[] arg0 = ToLua.CheckNumberArray<short>(L, 2);
				short arg1 = (short)LuaDLL.lua_tonumber(L, 3);
				obj.Handle(ref arg0, arg1);
				ToLua.Push(L, arg0);
				return 1;
			}
			else
			{
				// This branch is reached when the count is neither 2 nor 3, or when no type
				// pattern matches. For example, obj:Handle() gives a count of 1 and lands here as
				// a Lua error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Network.Net.LYBSerializerIn.Handle");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Skip(IntPtr L)
	{
		try
		{
			// Skip needs exactly the instance and one value. luaL_checknumber raises a Lua error
			// if the second argument is not a number. Otherwise it is truncated to int, so 4.9
			// skips 4.
			ToLua.CheckArgsCount(L, 2);
			Network.Net.LYBSerializerIn obj = (Network.Net.LYBSerializerIn)ToLua.CheckObject(L, 1, typeof(Network.Net.LYBSerializerIn));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Skip(arg0);
			// Skip pushes nothing, so the Lua call returns no values.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
