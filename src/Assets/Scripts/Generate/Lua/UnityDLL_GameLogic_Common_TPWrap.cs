/// <summary>
/// Gives Lua read-only access to TP's fields. Each getter takes the object from stack slot 1, reads
/// the field and pushes it: t as a Lua number, p as a Vector2.
/// </summary>
public class UnityDLL_GameLogic_Common_TPWrap {
	public static void Register(LuaInterface.LuaState L) {
		L.BeginClass(typeof(UnityDLL.GameLogic.Common.TP), typeof(System.Object));
		// A null setter makes the field read-only from Lua.
		L.RegVar("t", get_t, null);
		L.RegVar("p", get_p, null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_t(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityDLL.GameLogic.Common.TP obj = (UnityDLL.GameLogic.Common.TP)o;
			float ret = obj.t;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			// If slot 1 was nil, o stays null and reading the field throws, so the error reads as
			// a nil index instead of the runtime's text.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index t on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_p(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityDLL.GameLogic.Common.TP obj = (UnityDLL.GameLogic.Common.TP)o;
			UnityEngine.Vector2 ret = obj.p;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index p on a nil value" : e.Message);
		}
	}
}
