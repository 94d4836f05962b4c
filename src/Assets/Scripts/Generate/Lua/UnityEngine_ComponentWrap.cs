/// <summary>
/// Binds UnityEngine.Component for Lua. GetComponent picks its overload at run time from the type
/// of the second argument, and transform and gameObject are read-only properties. The getters cast
/// their results to UnityEngine.Object to select that Push overload. Every exception becomes a Lua
/// error.
/// </summary>
public class UnityEngine_ComponentWrap {
	public static void Register(LuaInterface.LuaState L) {
		L.BeginClass(typeof(UnityEngine.Component), typeof(UnityEngine.Object));
		L.RegFunction("GetComponent", GetComponent);
		L.RegVar("transform", get_transform, null);
		L.RegVar("gameObject", get_gameObject, null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetComponent(System.IntPtr L) {
		try {
			// Counts the stack values including the component itself, so comp:GetComponent(x)
			// gives 2.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The Type check runs first: a type object takes this branch and a Lua string takes
			// the next. Any other count or argument type falls through to the invalid-arguments
			// error.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 2, typeof(System.Type))) {
				UnityEngine.Component obj = (UnityEngine.Component)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Component));
				System.Type arg0 = (System.Type)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Type));
				UnityEngine.Component o = obj.GetComponent(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 2, typeof(string))) {
				UnityEngine.Component obj = (UnityEngine.Component)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Component));
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				UnityEngine.Component o = obj.GetComponent(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}

			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Component.GetComponent");
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_transform(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Component obj = (UnityEngine.Component)o;
			UnityEngine.Transform ret = obj.transform;
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)ret);
			return 1;
		}
		catch(System.Exception e) {
			// A nil receiver leaves o null, so the message reads as indexing nil instead of the
			// runtime's exception text.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index transform on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_gameObject(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Component obj = (UnityEngine.Component)o;
			UnityEngine.GameObject ret = obj.gameObject;
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index gameObject on a nil value" : e.Message);
		}
	}
}
