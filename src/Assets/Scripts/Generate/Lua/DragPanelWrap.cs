/// <summary>
/// Exposes DragPanel to Lua through ToLua. Register declares DragPanel as a MonoBehaviour subclass
/// and binds four functions. Each function checks the exact argument count, converts the Lua stack
/// values to C# types, calls the matching DragPanel method and pushes the returned DragPanel back
/// as the single result. Any exception raised during a call is turned into a Lua error by
/// toluaL_exception instead of crossing the native boundary.
/// </summary>
public class DragPanelWrap {
	public static void Register(LuaInterface.LuaState L) {
		L.BeginClass(typeof(DragPanel), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("Init", Init);
		L.RegFunction("SetOnCenterClick", SetOnCenterClick);
		L.RegFunction("SetOnStartDrag", SetOnStartDrag);
		L.RegFunction("SetOnEndDrag", SetOnEndDrag);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Init(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckUnityObject raises an error unless argument 1 is a GameObject; Init is static,
			// so no self argument is expected.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			DragPanel o = DragPanel.Init(arg0);
			LuaInterface.ToLua.Push(L, o);
			// Returning 1 tells Lua that exactly one value was pushed.
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetOnCenterClick(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Argument 1 is the panel receiving the call (the self of a Lua colon call), and
			// argument 2 is the Lua callback.
			DragPanel obj = (DragPanel)LuaInterface.ToLua.CheckObject(L, 1, typeof(DragPanel));
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			DragPanel o = obj.SetOnCenterClick(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetOnStartDrag(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DragPanel obj = (DragPanel)LuaInterface.ToLua.CheckObject(L, 1, typeof(DragPanel));
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			DragPanel o = obj.SetOnStartDrag(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetOnEndDrag(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DragPanel obj = (DragPanel)LuaInterface.ToLua.CheckObject(L, 1, typeof(DragPanel));
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			DragPanel o = obj.SetOnEndDrag(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
