/*
 * Exposes ShaderProperty to Lua through ToLua. Register builds the Lua class table. Each private
 * static callback reads its arguments from the Lua stack, calls or assigns the matching C# member,
 * pushes any result and returns how many values it pushed. The property accessors fetch the
 * receiver with ToObject and a plain cast, so a nil receiver only fails when the member is
 * touched; the catch then reports it as "attempt to index ... on a nil value". SetNum instead
 * checks its arguments up front with CheckArgsCount and CheckObject.
 */
using System;
using LuaInterface;

public class ShaderPropertyWrap
{
	/// <summary>
	/// Must run against a LuaState before Lua code uses ShaderProperty. Every registration has to
	/// sit between BeginClass and EndClass, which open and close the class table.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Passing MonoBehaviour as the base type links this class to that binding, so Lua code can
		// also reach inherited members.
		L.BeginClass(typeof(ShaderProperty), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("SetNum", new LuaCSFunction(ShaderPropertyWrap.SetNum));
		// __eq routes Lua == between two ShaderProperty values through op_Equality, so the
		// comparison does not rest on raw userdata identity.
		L.RegFunction("__eq", new LuaCSFunction(ShaderPropertyWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter and a setter callback, so a Lua read or write such as
		// obj.MaxTime = 2 is routed to the functions below.
		L.RegVar("material", new LuaCSFunction(ShaderPropertyWrap.get_material), new LuaCSFunction(ShaderPropertyWrap.set_material));
		L.RegVar("MaxTime", new LuaCSFunction(ShaderPropertyWrap.get_MaxTime), new LuaCSFunction(ShaderPropertyWrap.set_MaxTime));
		L.RegVar("AddTime", new LuaCSFunction(ShaderPropertyWrap.get_AddTime), new LuaCSFunction(ShaderPropertyWrap.set_AddTime));
		L.RegVar("InitTime", new LuaCSFunction(ShaderPropertyWrap.get_InitTime), new LuaCSFunction(ShaderPropertyWrap.set_InitTime));
		L.RegVar("TimeFlag", new LuaCSFunction(ShaderPropertyWrap.get_TimeFlag), new LuaCSFunction(ShaderPropertyWrap.set_TimeFlag));
		L.RegVar("Num", new LuaCSFunction(ShaderPropertyWrap.get_Num), new LuaCSFunction(ShaderPropertyWrap.set_Num));
		L.EndClass();
	}

	/// <summary>
	/// SetNum(self, n) requires exactly two stack values. The number is cast to int, which
	/// truncates toward zero: 3.7 becomes 3 and -3.7 becomes -3. It returns 0 because nothing is
	/// pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetNum(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ShaderProperty shaderProperty = (ShaderProperty)ToLua.CheckObject(L, 1, typeof(ShaderProperty));
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			shaderProperty.SetNum(num);
			result = 0;
			return result;
		}
		catch (Exception e)
		{
			// Exceptions from the checks or from ShaderProperty.SetNum are turned into a Lua error
			// instead of propagating out of the callback.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Both operands are cast to UnityEngine.Object and compared with Unity's overloaded ==, not by
	/// managed reference alone. An operand of another type makes the cast throw, which the catch
	/// reports. It returns 1 for the pushed boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool b = lhs == rhs;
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

	/// <summary>
	/// Stack index 1 is the receiver. ToObject does no type check, so a nil receiver becomes null
	/// and the member access throws NullReferenceException.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_material(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ShaderProperty shaderProperty = (ShaderProperty)obj;
			UnityEngine.Material material = shaderProperty.material;
			ToLua.Push(L, material);
			result = 1;
			return result;
		}
		catch (Exception e)
		{
			// obj stays null only when the receiver was nil, and then the nil-index message
			// replaces e.Message.
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index material on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_MaxTime(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ShaderProperty shaderProperty = (ShaderProperty)obj;
			float d = shaderProperty.MaxTime;
			// The float is widened to double for Lua's number type; the conversion is exact.
			LuaDLL.lua_pushnumber(L, (double)d);
			result = 1;
			return result;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index MaxTime on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_AddTime(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ShaderProperty shaderProperty = (ShaderProperty)obj;
			float d = shaderProperty.AddTime;
			LuaDLL.lua_pushnumber(L, (double)d);
			result = 1;
			return result;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index AddTime on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_InitTime(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ShaderProperty shaderProperty = (ShaderProperty)obj;
			float d = shaderProperty.InitTime;
			LuaDLL.lua_pushnumber(L, (double)d);
			result = 1;
			return result;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index InitTime on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TimeFlag(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ShaderProperty shaderProperty = (ShaderProperty)obj;
			bool timeFlag = shaderProperty.TimeFlag;
			LuaDLL.lua_pushboolean(L, timeFlag);
			result = 1;
			return result;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index TimeFlag on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Num(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ShaderProperty shaderProperty = (ShaderProperty)obj;
			int num = shaderProperty.Num;
			// Num is pushed as a Lua integer, unlike the float fields, which use lua_pushnumber.
			LuaDLL.lua_pushinteger(L, num);
			result = 1;
			return result;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index Num on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Unlike the receiver, the value at index 2 is type-checked with CheckUnityObject, so a
	/// non-Material value ends in a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_material(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ShaderProperty shaderProperty = (ShaderProperty)obj;
			UnityEngine.Material material = (UnityEngine.Material)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Material));
			shaderProperty.material = material;
			result = 0;
			return result;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index material on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_MaxTime(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ShaderProperty shaderProperty = (ShaderProperty)obj;
			// The Lua number is narrowed to float, so 0.1 is stored as the nearest float value.
			float maxTime = (float)LuaDLL.luaL_checknumber(L, 2);
			shaderProperty.MaxTime = maxTime;
			result = 0;
			return result;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index MaxTime on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_AddTime(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ShaderProperty shaderProperty = (ShaderProperty)obj;
			float addTime = (float)LuaDLL.luaL_checknumber(L, 2);
			shaderProperty.AddTime = addTime;
			result = 0;
			return result;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index AddTime on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_InitTime(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ShaderProperty shaderProperty = (ShaderProperty)obj;
			float initTime = (float)LuaDLL.luaL_checknumber(L, 2);
			shaderProperty.InitTime = initTime;
			result = 0;
			return result;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index InitTime on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_TimeFlag(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ShaderProperty shaderProperty = (ShaderProperty)obj;
			bool timeFlag = LuaDLL.luaL_checkboolean(L, 2);
			shaderProperty.TimeFlag = timeFlag;
			result = 0;
			return result;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index TimeFlag on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Num(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ShaderProperty shaderProperty = (ShaderProperty)obj;
			// Uses the same truncating cast as SetNum, so obj.Num = 5.9 stores 5. This assigns the
			// property directly rather than calling SetNum.
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			shaderProperty.Num = num;
			result = 0;
			return result;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index Num on a nil value");
		}
		return result;
	}
}
