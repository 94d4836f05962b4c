/*
 * Exposes TBinaryData to Lua, registered with TMemoryBufferEx as its base. Its New takes either no
 * arguments or one integer, and its IsEmpty reports the wrapped object's state. Each callback
 * catches C# exceptions and turns them into Lua errors.
 */
using System;
using LuaInterface;
using Network.Net;
public class Network_Net_TBinaryDataWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TBinaryData), typeof(TMemoryBufferEx));
		L.RegFunction("IsEmpty", IsEmpty);
		L.RegFunction("New", _CreateNetwork_Net_TBinaryData);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetwork_Net_TBinaryData(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				TBinaryData obj = new TBinaryData();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(Int32)))
			{
				// Lua numbers arrive as doubles, so the cast drops any fraction, for example 16.9
				// becomes 16.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				var obj = new TBinaryData(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Network.Net.TBinaryData.New");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsEmpty(IntPtr L)
    {
		try
		{
			// Exactly one argument is needed, the TBinaryData receiver, as when Lua calls
			// buf:IsEmpty().
			ToLua.CheckArgsCount(L, 1);
			TBinaryData obj = (TBinaryData)ToLua.CheckObject(L, 1, typeof(TBinaryData));
			System.Boolean o = obj.IsEmpty();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
    }
}
