/*
 * Exposes the Bezier class to Lua through ToLua. It binds a constructor under the name New and
 * three instance methods to static callbacks that read arguments from the Lua stack, call Bezier
 * and push any result. Points travel from Lua as Vector2 arrays read by CheckObjectArray, both
 * when constructing and in SetPoints.
 */
using System;
using LuaInterface;
using UnityEngine;

public class UnityDLL_GameLogic_Common_BezierWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityDLL.GameLogic.Common.Bezier), typeof(System.Object), null);
		L.RegFunction("SetPoints", new LuaCSFunction(SetPoints));
		L.RegFunction("GetTP", new LuaCSFunction(GetTP));
		L.RegFunction("GetPos", new LuaCSFunction(GetPos));
		// Lua builds instances with Bezier.New(points), which routes to the constructor callback
		// below.
		L.RegFunction("New", new LuaCSFunction(_CreateUnityDLL_GameLogic_Common_Bezier));
		L.RegFunction("__tostring", new LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityDLL_GameLogic_Common_Bezier(IntPtr L)
	{
		try
		{
			int argc = LuaInterface.LuaDLL.lua_gettop(L);
			// Only the one-argument form is accepted; any other count, such as New() or New(a, b),
			// reaches luaL_throw.
			if (argc == 1)
			{
				UnityEngine.Vector2[] arg0 = ToLua.CheckObjectArray<UnityEngine.Vector2>(L, 1);
				UnityDLL.GameLogic.Common.Bezier obj = new UnityDLL.GameLogic.Common.Bezier(arg0);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityDLL.GameLogic.Common.Bezier.New");
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPoints(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityDLL.GameLogic.Common.Bezier obj = (UnityDLL.GameLogic.Common.Bezier)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityDLL.GameLogic.Common.Bezier));
			UnityEngine.Vector2[] arg0 = ToLua.CheckObjectArray<UnityEngine.Vector2>(L, 2);
			obj.SetPoints(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTP(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityDLL.GameLogic.Common.Bezier obj = (UnityDLL.GameLogic.Common.Bezier)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityDLL.GameLogic.Common.Bezier));
			UnityDLL.GameLogic.Common.TP o=obj.GetTP();
			// PushObject hands the TP result to Lua as a reference to the C# object.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPos(IntPtr L)
	{
		try
		{
			// Two arguments counting self: curve:GetPos(0.5) passes the curve at index 1 and the
			// number at index 2, which is narrowed from double to float before the call.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityDLL.GameLogic.Common.Bezier obj = (UnityDLL.GameLogic.Common.Bezier)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityDLL.GameLogic.Common.Bezier));
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector2 o=obj.GetPos(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
}
