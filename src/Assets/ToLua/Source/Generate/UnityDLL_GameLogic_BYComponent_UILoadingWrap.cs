/*
 * Exposes the UILoading MonoBehaviour to Lua through ToLua. Register declares the class and binds
 * each Lua-visible name to a static callback. Each callback reads its arguments from the Lua
 * stack, calls the matching C# member and pushes any result. Instance methods expect the object
 * itself at stack index 1, so Lua must call them with a colon. CreateInstance, Show, Hide and
 * IsAcitve are static and take no self. Every callback returns how many values it left on the
 * stack and turns a thrown exception into a Lua error.
 */
using System;
using LuaInterface;
using UnityEngine;

public class UnityDLL_GameLogic_BYComponent_UILoadingWrap
{
	/// <summary>
	/// Opens the class table with MonoBehaviour as its base so inherited members resolve through
	/// it, binds each name, then closes it. Names are exported exactly as written, so Lua must use
	/// the spelling IsAcitve. Mapping __eq to op_Equality makes Lua's == on two UILoading values
	/// run UnityEngine.Object's equality operator instead of comparing userdata identity.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityDLL.GameLogic.BYComponent.UILoading), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("Set", new LuaCSFunction(Set));
		L.RegFunction("RefreshRedpaper", new LuaCSFunction(RefreshRedpaper));
		L.RegFunction("CreateInstance", new LuaCSFunction(CreateInstance));
		L.RegFunction("Show", new LuaCSFunction(Show));
		L.RegFunction("Hide", new LuaCSFunction(Hide));
		L.RegFunction("IsAcitve", new LuaCSFunction(IsAcitve));
		L.RegFunction("ShowRedpaper", new LuaCSFunction(ShowRedpaper));
		L.RegFunction("HideRedpaper", new LuaCSFunction(HideRedpaper));
		L.RegFunction("HideReward", new LuaCSFunction(HideReward));
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Set(IntPtr L)
	{
		try
		{
			// The count includes self at index 1, so a Lua call obj:Set(0.5, "text") passes 3, and
			// a dot call without obj fails here.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityDLL.GameLogic.BYComponent.UILoading obj = (UnityDLL.GameLogic.BYComponent.UILoading)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityDLL.GameLogic.BYComponent.UILoading));
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.Set(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RefreshRedpaper(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityDLL.GameLogic.BYComponent.UILoading obj = (UnityDLL.GameLogic.BYComponent.UILoading)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityDLL.GameLogic.BYComponent.UILoading));
			obj.RefreshRedpaper();
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateInstance(IntPtr L)
	{
		try
		{
			// Zero arguments are expected, so the call must be UILoading.CreateInstance(); a colon
			// call would add a self argument and fail the count.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			UnityDLL.GameLogic.BYComponent.UILoading o=UnityDLL.GameLogic.BYComponent.UILoading.CreateInstance();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Show(IntPtr L)
	{
		try
		{
			// Picks the overload by argument count and by the types from index 1 onward. Show(0.5)
			// takes the first branch and Show(0.5, "x") the second, while Show() or Show("x")
			// falls through to luaL_throw. The branches then use the unchecked lua_tonumber and
			// ToString because the types were already verified.
			int argc = LuaInterface.LuaDLL.lua_gettop(L);
			if (argc == 1 && TypeChecker.CheckTypes(L, 1, typeof(System.Single)))
			{
				float arg0 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 1);
				UnityDLL.GameLogic.BYComponent.UILoading.Show(arg0);
				return 0;
			}
			else if (argc == 2 && TypeChecker.CheckTypes(L, 1, typeof(System.Single), typeof(System.String)))
			{
				float arg0 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 1);
				System.String arg1 = LuaInterface.ToLua.ToString(L, 2);
				UnityDLL.GameLogic.BYComponent.UILoading.Show(arg0, arg1);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityDLL.GameLogic.BYComponent.UILoading.Show");
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Hide(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			UnityDLL.GameLogic.BYComponent.UILoading.Hide();
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsAcitve(IntPtr L)
	{
		try
		{
			// Pushes one boolean and returns 1, so Lua receives it as the call's single result.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			bool o=UnityDLL.GameLogic.BYComponent.UILoading.IsAcitve();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowRedpaper(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityDLL.GameLogic.BYComponent.UILoading obj = (UnityDLL.GameLogic.BYComponent.UILoading)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityDLL.GameLogic.BYComponent.UILoading));
			obj.ShowRedpaper();
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HideRedpaper(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityDLL.GameLogic.BYComponent.UILoading obj = (UnityDLL.GameLogic.BYComponent.UILoading)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityDLL.GameLogic.BYComponent.UILoading));
			obj.HideRedpaper();
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HideReward(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityDLL.GameLogic.BYComponent.UILoading obj = (UnityDLL.GameLogic.BYComponent.UILoading)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityDLL.GameLogic.BYComponent.UILoading));
			obj.HideReward();
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so a value that is not a UnityEngine.Object makes the
			// cast throw, which the catch reports as a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
}
