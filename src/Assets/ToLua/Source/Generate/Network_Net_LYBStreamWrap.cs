/*
 * Exposes LYBStream to Lua, registered with TBinaryData as its base, with a New constructor and
 * tostring. Register must run before Lua code can use the class, and C# exceptions are turned into
 * Lua errors.
 */
using System;
using LuaInterface;
using Network.Net;
public class Network_Net_LYBStreamWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LYBStream), typeof(TBinaryData));
		L.RegFunction("New", _CreateNetwork_Net_LYBStream);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetwork_Net_LYBStream(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments builds a stream; any other count raises a Lua error.
			if (count == 0)
			{
				LYBStream obj = new LYBStream();
				ToLua.PushObject(L, obj);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Network.Net.LYBStream.New");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
