/*
 * Exposes Thrift's TTransport to Lua. Register builds the class table, and each callback validates
 * the receiver and arguments on the Lua stack, forwards to the TTransport member, pushes any
 * result and returns the count of pushed values. Any exception thrown by the transport or the
 * checks is caught and raised as a Lua error. BeginFlush and EndFlush work as a pair: the
 * IAsyncResult that BeginFlush pushes to Lua is the handle Lua must later pass back to EndFlush.
 */
using System;
using System.Runtime.CompilerServices;
using Thrift.Transport;
using LuaInterface;

public class Thrift_Transport_TTransportWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TTransport), typeof(object), null);
		L.RegFunction("Peek", new LuaCSFunction(Thrift_Transport_TTransportWrap.Peek));
		L.RegFunction("Open", new LuaCSFunction(Thrift_Transport_TTransportWrap.Open));
		L.RegFunction("Close", new LuaCSFunction(Thrift_Transport_TTransportWrap.Close));
		L.RegFunction("Read", new LuaCSFunction(Thrift_Transport_TTransportWrap.Read));
		L.RegFunction("ReadAll", new LuaCSFunction(Thrift_Transport_TTransportWrap.ReadAll));
		L.RegFunction("Write", new LuaCSFunction(Thrift_Transport_TTransportWrap.Write));
		L.RegFunction("Flush", new LuaCSFunction(Thrift_Transport_TTransportWrap.Flush));
		L.RegFunction("BeginFlush", new LuaCSFunction(Thrift_Transport_TTransportWrap.BeginFlush));
		L.RegFunction("EndFlush", new LuaCSFunction(Thrift_Transport_TTransportWrap.EndFlush));
		L.RegFunction("Dispose", new LuaCSFunction(Thrift_Transport_TTransportWrap.Dispose));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// IsOpen has no setter, so Lua can read it but not assign it.
		L.RegVar("IsOpen", new LuaCSFunction(Thrift_Transport_TTransportWrap.get_IsOpen), null);
		L.EndClass();
	}

	/// <summary>
	/// Peek(self) allows exactly one stack value and pushes the transport's boolean result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Peek(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TTransport tTransport = (TTransport)ToLua.CheckObject(L, 1, typeof(TTransport));
			bool b = tTransport.Peek();
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
			return result;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Open(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TTransport tTransport = (TTransport)ToLua.CheckObject(L, 1, typeof(TTransport));
			tTransport.Open();
			result = 0;
			return result;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Close(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TTransport tTransport = (TTransport)ToLua.CheckObject(L, 1, typeof(TTransport));
			tTransport.Close();
			result = 0;
			return result;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Read(self, buffer, off, len) requires all four arguments. off and len are truncated to int,
	/// and the pushed integer is the value TTransport.Read returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Read(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			TTransport tTransport = (TTransport)ToLua.CheckObject(L, 1, typeof(TTransport));
			byte[] buffer = ToLua.CheckByteBuffer(L, 2);
			int off = (int)LuaDLL.luaL_checknumber(L, 3);
			int len = (int)LuaDLL.luaL_checknumber(L, 4);
			int num = tTransport.Read(buffer, off, len);
			LuaDLL.lua_pushinteger(L, num);
			result = 1;
			return result;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// ReadAll takes the same four arguments as Read and likewise pushes the returned integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReadAll(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			TTransport tTransport = (TTransport)ToLua.CheckObject(L, 1, typeof(TTransport));
			byte[] buf = ToLua.CheckByteBuffer(L, 2);
			int off = (int)LuaDLL.luaL_checknumber(L, 3);
			int len = (int)LuaDLL.luaL_checknumber(L, 4);
			int num = tTransport.ReadAll(buf, off, len);
			LuaDLL.lua_pushinteger(L, num);
			result = 1;
			return result;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Write has two C# overloads, so it dispatches on stack size. Two values call Write(buf), and
	/// four call Write(buf, off, len). Both branches also require matching types via CheckTypes.
	/// Anything else, such as three arguments, raises "invalid arguments".
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Write(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2 && TypeChecker.CheckTypes(L, 1, typeof(TTransport), typeof(byte[])))
			{
				TTransport tTransport = (TTransport)ToLua.ToObject(L, 1);
				byte[] buf = ToLua.CheckByteBuffer(L, 2);
				tTransport.Write(buf);
				result = 0;
				return result;
			}
			if (num == 4 && TypeChecker.CheckTypes(L, 1, typeof(TTransport), typeof(byte[]), typeof(int), typeof(int)))
			{
				TTransport tTransport2 = (TTransport)ToLua.ToObject(L, 1);
				byte[] buf2 = ToLua.CheckByteBuffer(L, 2);
				// CheckTypes has already confirmed numbers here, so the unchecked lua_tonumber is
				// enough. The cast truncates, so 2.5 becomes 2.
				int off = (int)LuaDLL.lua_tonumber(L, 3);
				int len = (int)LuaDLL.lua_tonumber(L, 4);
				tTransport2.Write(buf2, off, len);
				result = 0;
				return result;
			}
			result = LuaDLL.luaL_throw(L, "invalid arguments to method: Thrift.Transport.TTransport.Write");
			return result;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Flush(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TTransport tTransport = (TTransport)ToLua.CheckObject(L, 1, typeof(TTransport));
			tTransport.Flush();
			result = 0;
			return result;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// BeginFlush(self, callback, state): a Lua function as callback is wrapped into an
	/// AsyncCallback delegate through DelegateFactory. Any other value must already be an
	/// AsyncCallback object. state may be any Lua value and is passed through.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BeginFlush(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			TTransport tTransport = (TTransport)ToLua.CheckObject(L, 1, typeof(TTransport));
			AsyncCallback callback = null;
			LuaTypes luaTypes = LuaDLL.lua_type(L, 2);
			if (luaTypes != LuaTypes.LUA_TFUNCTION)
			{
				callback = (AsyncCallback)ToLua.CheckObject(L, 2, typeof(AsyncCallback));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				callback = (DelegateFactory.CreateDelegate(typeof(AsyncCallback), func) as AsyncCallback);
			}
			object state = ToLua.ToVarObject(L, 3);
			IAsyncResult o = tTransport.BeginFlush(callback, state);
			// The IAsyncResult is pushed as an object so Lua can later hand it to EndFlush.
			ToLua.PushObject(L, o);
			result = 1;
			return result;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// EndFlush(self, asyncResult) expects the object BeginFlush returned and checks that it is an
	/// IAsyncResult. Anything the transport throws while completing the flush becomes a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EndFlush(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TTransport tTransport = (TTransport)ToLua.CheckObject(L, 1, typeof(TTransport));
			IAsyncResult result2 = (IAsyncResult)ToLua.CheckObject(L, 2, typeof(IAsyncResult));
			tTransport.EndFlush(result2);
			result = 0;
			return result;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Dispose(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TTransport tTransport = (TTransport)ToLua.CheckObject(L, 1, typeof(TTransport));
			tTransport.Dispose();
			result = 0;
			return result;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IsOpen(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TTransport tTransport = (TTransport)obj;
			bool isOpen = tTransport.IsOpen;
			LuaDLL.lua_pushboolean(L, isOpen);
			result = 1;
			return result;
		}
		catch (Exception e)
		{
			// A nil receiver casts to null and fails on the IsOpen access. obj being null then
			// selects the nil-index message over e.Message.
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index IsOpen on a nil value");
		}
		return result;
	}
}
