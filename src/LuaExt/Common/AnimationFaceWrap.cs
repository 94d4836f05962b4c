/// <summary>
/// Exposes AnimationFace, a UnityEngine.UI.Image subclass, to Lua through ToLua. Register builds
/// the class table. Each static callback reads its arguments off the Lua stack, calls the matching
/// AnimationFace member, pushes any result and returns how many values it pushed. Lua passes the
/// instance as argument 1, so instance methods are called with colon syntax. Wherever a
/// LoadFunction is taken, a raw Lua function is wrapped into that delegate type through
/// DelegateFactory, while an existing delegate object is used as is. Every exception is caught and
/// passed to toluaL_exception, so it surfaces as a Lua error instead of leaving the callback.
/// </summary>
public class AnimationFaceWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// With Image as the base type, Lua lookups that AnimationFace does not register can
		// resolve to Image's registered members. Every RegFunction and RegVar call below must stay
		// between BeginClass and EndClass, which bracket the table being filled.
		L.BeginClass(typeof(AnimationFace), typeof(UnityEngine.UI.Image), null);
		L.RegFunction("Init2", new LuaInterface.LuaCSFunction(Init2));
		L.RegFunction("Init", new LuaInterface.LuaCSFunction(Init));
		L.RegFunction("ReFresh", new LuaInterface.LuaCSFunction(ReFresh));
		// Lua's == on two AnimationFace values runs op_Equality.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Each RegVar pairs a getter and a setter callback, so reading or assigning the name from
		// Lua runs the matching one.
		L.RegVar("FaceName", new LuaInterface.LuaCSFunction(get_FaceName), new LuaInterface.LuaCSFunction(set_FaceName));
		L.RegVar("Duration", new LuaInterface.LuaCSFunction(get_Duration), new LuaInterface.LuaCSFunction(set_Duration));
		L.RegVar("_LoadFunction", new LuaInterface.LuaCSFunction(get__LoadFunction), new LuaInterface.LuaCSFunction(set__LoadFunction));
		// The LoadFunction entry acts as a delegate constructor for Lua: it turns a Lua function,
		// with an optional table, into an AnimationFace.LoadFunction.
		L.RegFunction("LoadFunction", new LuaInterface.LuaCSFunction(AnimationFace_LoadFunction));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Init2(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The overload is chosen by argument count, instance included. A count of 4 selects
			// Init2(string, string, float) and a count of 5 selects the overload that also takes a
			// LoadFunction. Any other count, or a failed CheckTypes, falls through to the error
			// below.
			if (count == 4 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(AnimationFace), typeof(string), typeof(string), typeof(float)))
			{
				AnimationFace obj = (AnimationFace)LuaInterface.ToLua.ToObject(L, 1);
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				string arg1 = LuaInterface.ToLua.ToString(L, 3);
				// lua_tonumber does no checking of its own, which is enough here because
				// CheckTypes has already verified every argument.
				float arg2 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 4);
				obj.Init2(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(AnimationFace), typeof(AnimationFace.LoadFunction), typeof(string), typeof(string), typeof(float)))
			{
				AnimationFace obj = (AnimationFace)LuaInterface.ToLua.ToObject(L, 1);
				AnimationFace.LoadFunction arg0 = null;
				LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

				// Argument 2 is either a delegate already held as a C# object or a plain Lua
				// function, and the Lua function must be wrapped into a LoadFunction before C# can
				// call it.
				if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					arg0 = (AnimationFace.LoadFunction)LuaInterface.ToLua.ToObject(L, 2);
				}
				else
				{
					LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
					arg0 = (AnimationFace.LoadFunction)DelegateFactory.CreateDelegate(typeof(AnimationFace.LoadFunction), func);
				}

				string arg1 = LuaInterface.ToLua.ToString(L, 3);
				string arg2 = LuaInterface.ToLua.ToString(L, 4);
				float arg3 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 5);
				obj.Init2(arg0, arg1, arg2, arg3);
				return 0;
			}

			// Reached only when neither overload matched. The error text names the method so the
			// Lua stack trace shows which call was wrong.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: AnimationFace.Init2");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Init(System.IntPtr L)
	{
		try
		{
			// Init has one overload, so it simply requires exactly five values and reads them with
			// the Check readers, which raise a Lua error on a type mismatch.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			AnimationFace obj = (AnimationFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(AnimationFace));
			AnimationFace.LoadFunction arg0 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (AnimationFace.LoadFunction)LuaInterface.ToLua.CheckObject(L, 2, typeof(AnimationFace.LoadFunction));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = (AnimationFace.LoadFunction)DelegateFactory.CreateDelegate(typeof(AnimationFace.LoadFunction), func);
			}

			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			string arg2 = LuaInterface.ToLua.CheckString(L, 4);
			// The Lua number is a double narrowed to float, so for example 0.1 is stored as the
			// nearest float, 0.100000001.
			float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			obj.Init(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReFresh(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			AnimationFace obj = (AnimationFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(AnimationFace));
			obj.ReFresh();
			return 0;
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
			// Both operands go through UnityEngine.Object's overloaded ==, so a destroyed
			// AnimationFace compares equal to nil. An operand that is not a Unity object fails the
			// cast, and the catch reports it to Lua.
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
	static int get_FaceName(System.IntPtr L)
	{
		// o is declared outside the try so the catch can tell a nil receiver from other failures.
		// If ToObject yields null, reading FaceName throws, and the message is replaced by the
		// "attempt to index" text.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			AnimationFace obj = (AnimationFace)o;
			string ret = obj.FaceName;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index FaceName on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Duration(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			AnimationFace obj = (AnimationFace)o;
			float ret = obj.Duration;
			// The float is widened to a Lua number, so 0.1f reads back in Lua as about
			// 0.100000001490116.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Duration on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get__LoadFunction(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			AnimationFace obj = (AnimationFace)o;
			AnimationFace.LoadFunction ret = obj._LoadFunction;
			// The delegate pushed here may be one that set__LoadFunction, Init or Init2 built from
			// a Lua function.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _LoadFunction on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_FaceName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			AnimationFace obj = (AnimationFace)o;
			// A failed CheckString raises before the assignment, so FaceName keeps its previous
			// value.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.FaceName = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index FaceName on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Duration(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			AnimationFace obj = (AnimationFace)o;
			// luaL_checknumber raises on a non-number before Duration is touched, and an accepted
			// double is narrowed to float as in Init.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Duration = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Duration on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set__LoadFunction(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			AnimationFace obj = (AnimationFace)o;
			AnimationFace.LoadFunction arg0 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			// This is the same conversion as in Init: a Lua function is wrapped, and otherwise the
			// value must already be a LoadFunction object.
			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (AnimationFace.LoadFunction)LuaInterface.ToLua.CheckObject(L, 2, typeof(AnimationFace.LoadFunction));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = (AnimationFace.LoadFunction)DelegateFactory.CreateDelegate(typeof(AnimationFace.LoadFunction), func);
			}

			obj._LoadFunction = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _LoadFunction on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AnimationFace_LoadFunction(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// CheckLuaFunction runs before the count test, so a call with no arguments or with a
			// non-function first argument fails here.
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			// One argument wraps the function alone. Any larger count takes argument 2 as a table,
			// which CheckLuaTable enforces, and ignores anything after it.
			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(AnimationFace.LoadFunction), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable obj = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(AnimationFace.LoadFunction), func, obj);
				LuaInterface.ToLua.Push(L, arg0);
			}

			// Both branches push exactly one delegate, hence the single result.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
