/// <summary>
/// Gives Lua a constructor and read-write access to the name and sprite fields of AssetsData, a
/// plain C# class whose lists AssetsManager exposes. Register creates the class table with object
/// as the base, and each accessor takes the instance as argument 1.
/// </summary>
public class AssetsDataWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(AssetsData), typeof(object), null);
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateAssetsData));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("name", new LuaInterface.LuaCSFunction(get_name), new LuaInterface.LuaCSFunction(set_name));
		L.RegVar("sprite", new LuaInterface.LuaCSFunction(get_sprite), new LuaInterface.LuaCSFunction(set_sprite));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateAssetsData(System.IntPtr L)
	{
		try
		{
			// New accepts only a call with no arguments, so AssetsData.New(x) reaches the error
			// below.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				AssetsData obj = new AssetsData();
				// PushObject wraps the new instance so the name and sprite accessors can read it
				// back with ToObject.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}

			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: AssetsData.New");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_name(System.IntPtr L)
	{
		object o = null;

		try
		{
			// If ToObject gives null, the field read throws and the catch turns it into an
			// "attempt to index name on a nil value" error.
			o = LuaInterface.ToLua.ToObject(L, 1);
			AssetsData obj = (AssetsData)o;
			string ret = obj.name;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index name on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_sprite(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			AssetsData obj = (AssetsData)o;
			UnityEngine.Sprite ret = obj.sprite;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index sprite on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_name(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			AssetsData obj = (AssetsData)o;
			// A failed CheckString raises before the assignment, leaving name unchanged.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.name = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index name on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_sprite(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			AssetsData obj = (AssetsData)o;
			// CheckUnityObject requires a Sprite at argument 2 and raises a Lua error otherwise,
			// before the field is touched.
			UnityEngine.Sprite arg0 = (UnityEngine.Sprite)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Sprite));
			obj.sprite = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index sprite on a nil value" : e.Message);
		}
	}
}
