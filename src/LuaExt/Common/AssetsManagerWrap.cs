/// <summary>
/// Exposes the AssetsManager MonoBehaviour to Lua. Its callbacks cover text lookup and validation,
/// sprite lookup by string, the static Get accessor and the assetList field. Get is the one
/// callback that takes no instance. The others expect the manager as argument 1, so a result of Get
/// can be used with colon syntax, for example AssetsManager.Get():GetSprite(name). Wrong argument
/// counts and types, like any thrown exception, reach Lua as errors through toluaL_exception.
/// </summary>
public class AssetsManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(AssetsManager), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("GetCText", new LuaInterface.LuaCSFunction(GetCText));
		L.RegFunction("ValidateText", new LuaInterface.LuaCSFunction(ValidateText));
		L.RegFunction("ValidateTextBool", new LuaInterface.LuaCSFunction(ValidateTextBool));
		L.RegFunction("GetSprite", new LuaInterface.LuaCSFunction(GetSprite));
		L.RegFunction("Get", new LuaInterface.LuaCSFunction(Get));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// The Lua name a maps to the assetList field, and assetList itself is not registered, so
		// scripts must use a.
		L.RegVar("a", new LuaInterface.LuaCSFunction(get_a), new LuaInterface.LuaCSFunction(set_a));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetCText(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			AssetsManager obj = (AssetsManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(AssetsManager));
			// The string array returned by GetCText is handed to Lua through ToLua.Push.
			string[] o = obj.GetCText();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ValidateText(System.IntPtr L)
	{
		try
		{
			// Exactly two values are required, so calling ValidateText with dot syntax and no
			// instance fails this count check.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			AssetsManager obj = (AssetsManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(AssetsManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string o = obj.ValidateText(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ValidateTextBool(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			AssetsManager obj = (AssetsManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(AssetsManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// This variant takes the same string but pushes a Lua boolean in place of a string.
			bool o = obj.ValidateTextBool(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetSprite(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			AssetsManager obj = (AssetsManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(AssetsManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.Sprite o = obj.GetSprite(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Get(System.IntPtr L)
	{
		try
		{
			// Get is static and needs zero arguments. AssetsManager:Get() with colon syntax passes
			// the class as an extra argument and fails this check.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			AssetsManager o = AssetsManager.Get();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object obj1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's overloaded == is used, so a destroyed manager compares equal to nil.
			bool o = obj1 == obj2;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_a(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			AssetsManager obj = (AssetsManager)o;
			System.Collections.Generic.List<AssetsData> ret = obj.assetList;
			// PushObject pushes the List<AssetsData> as a C# object, not as a Lua table.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index a on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_a(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			AssetsManager obj = (AssetsManager)o;
			// The new value must be a List<AssetsData> object. CheckObject raises otherwise, so a
			// plain Lua table of AssetsData entries is not accepted, and assetList is then left as
			// it was.
			System.Collections.Generic.List<AssetsData> arg0 = (System.Collections.Generic.List<AssetsData>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<AssetsData>));
			obj.assetList = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index a on a nil value" : e.Message);
		}
	}
}
