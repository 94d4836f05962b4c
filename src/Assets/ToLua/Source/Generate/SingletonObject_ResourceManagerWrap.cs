/*
 * Exposes SingletonObject<ResourceManager> to Lua under the name SingletonObject_ResourceManager,
 * with a zero-argument New and a read-only Instance property.
 */
using System;
using LuaInterface;

public class SingletonObject_ResourceManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SingletonObject<ResourceManager>), typeof(object), "SingletonObject_ResourceManager");
		L.RegFunction("New", new LuaCSFunction(SingletonObject_ResourceManagerWrap._CreateSingletonObject_ResourceManager));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// A null setter makes Instance read-only from Lua.
		L.RegVar("Instance", new LuaCSFunction(SingletonObject_ResourceManagerWrap.get_Instance), null);
		L.EndClass();
	}

	/// <summary>
	/// New accepts only an empty argument list. Any argument at all raises "invalid arguments"
	/// instead of being ignored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateSingletonObject_ResourceManager(IntPtr L)
	{
		int result;
		int num;
		try
		{
			num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				SingletonObject<ResourceManager> o = new SingletonObject<ResourceManager>();
				ToLua.PushObject(L, o);
				result = 1;
				return result;
			}
			result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SingletonObject<ResourceManager>.New");
			return result;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Instance(IntPtr L)
	{
		int result;
		try
		{
			// Instance is static, so no receiver is read from the stack.
			ToLua.PushObject(L, SingletonObject<ResourceManager>.Instance);
			result = 1;
			return result;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
