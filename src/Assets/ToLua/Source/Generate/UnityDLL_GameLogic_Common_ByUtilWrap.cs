/*
 * Exposes ByUtil.ApplicatoinQuit to Lua as a zero-argument function with no results; any exception
 * is turned into a Lua error.
 */
using System;
using LuaInterface;
using UnityDLL.GameLogic.Common;

public class UnityDLL_GameLogic_Common_ByUtilWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ByUtil), null, null);
		L.RegFunction("ApplicatoinQuit", new LuaCSFunction(UnityDLL_GameLogic_Common_ByUtilWrap.ApplicatoinQuit));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ApplicatoinQuit(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			ByUtil.ApplicatoinQuit();
			// Zero values are returned to Lua.
			result = 0;
			return result;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
