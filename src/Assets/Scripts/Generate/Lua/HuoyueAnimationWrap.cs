/// <summary>
/// Exposes the HuoyueAnimation component to Lua through the tolua binding layer. Register declares
/// the class, with MonoBehaviour as its Lua base, and maps each Lua-visible name to one of the
/// static callbacks below. Each callback reads its arguments from the Lua stack, with the component
/// at index 1 and any value at index 2, then calls or assigns the matching member and pushes any
/// result back. It returns how many values it pushed: 0 for methods and setters, 1 for getters and
/// __eq. Any exception is turned into a Lua error by toluaL_exception instead of escaping into
/// native code.
/// </summary>
public class HuoyueAnimationWrap {
	public static void Register(LuaInterface.LuaState L) {
		// Every RegFunction and RegVar call must sit between BeginClass and EndClass so the names
		// land in this class's Lua table. Naming MonoBehaviour as the base lets inherited members
		// resolve through that class's registration.
		L.BeginClass(typeof(HuoyueAnimation), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("Play", Play);
		L.RegFunction("Stop", Stop);
		// Binds Lua's __eq metamethod so that comparing two wrapped components in Lua uses
		// op_Equality below.
		L.RegFunction("__eq", op_Equality);
		// __tostring goes to tolua's shared op_ToString helper rather than a callback in this
		// class.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter callback, so Lua reads and writes of the field
		// go through the get_ and set_ methods below.
		L.RegVar("AutoStart", get_AutoStart, set_AutoStart);
		L.RegVar("StartSpeed", get_StartSpeed, set_StartSpeed);
		L.RegVar("StartFactor", get_StartFactor, set_StartFactor);
		L.RegVar("StartTime", get_StartTime, set_StartTime);
		L.RegVar("Limit", get_Limit, set_Limit);
		L.RegVar("EndFactor", get_EndFactor, set_EndFactor);
		L.RegVar("EndTime", get_EndTime, set_EndTime);
		L.RegVar("CuRotation", get_CuRotation, set_CuRotation);
		L.RegVar("EndPos", get_EndPos, set_EndPos);
		L.RegVar("cuProgress", get_cuProgress, set_cuProgress);
		L.RegVar("Target", get_Target, set_Target);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a native callback, which ahead-of-time compiled
	/// builds need before a managed method can be passed to Lua as a C function pointer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Play(System.IntPtr L) {
		try {
			// Requires exactly two stack values: the component and the Lua callback. Any other
			// count raises an error before the component is touched.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			HuoyueAnimation obj = (HuoyueAnimation)LuaInterface.ToLua.CheckObject(L, 1, typeof(HuoyueAnimation));
			// CheckLuaFunction rejects anything that is not a Lua function, so Play always
			// receives a LuaFunction object built from argument 2.
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			// Nothing is pushed, so 0 tells Lua that the call returns no values.
			obj.Play(arg0);
			return 0;
		}
		catch(System.Exception e) {
			// The exception is reported to Lua as an error, and its return value is handed
			// straight back as the callback's result.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Stop(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			HuoyueAnimation obj = (HuoyueAnimation)LuaInterface.ToLua.CheckObject(L, 1, typeof(HuoyueAnimation));
			obj.Stop();
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L) {
		try {
			// __eq receives both operands, so exactly two stack values are expected.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does not check the type. If the Lua value is not a UnityEngine.Object, the
			// cast throws and the catch turns it into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// The operands are typed as UnityEngine.Object, so Unity's overloaded equality runs
			// instead of plain reference equality. Under that rule, a destroyed component compares
			// equal to null.
			bool o = arg0==arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_AutoStart(System.IntPtr L) {
		// o is declared outside the try so the catch can see whether the self argument was
		// missing.
		object o = null;

		try {
			// Getters use ToObject without an argument-count check, so only the value at index 1
			// matters. A nil there yields null, the cast to HuoyueAnimation still succeeds, and
			// the property read below throws.
			o = LuaInterface.ToLua.ToObject(L, 1);
			HuoyueAnimation obj = (HuoyueAnimation)o;
			bool ret = obj.AutoStart;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			// When o is null, the NullReferenceException is reported with a Lua-style "index on a
			// nil value" message. Otherwise the exception's own message is kept, for example the
			// message from an InvalidCastException when index 1 holds some other object type.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AutoStart on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_StartSpeed(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			HuoyueAnimation obj = (HuoyueAnimation)o;
			UnityEngine.Vector3 ret = obj.StartSpeed;
			// Push is overloaded per type, so this Vector3 goes to Lua through tolua's Vector3
			// conversion instead of as a generic object.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StartSpeed on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_StartFactor(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			HuoyueAnimation obj = (HuoyueAnimation)o;
			UnityEngine.Vector3 ret = obj.StartFactor;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StartFactor on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_StartTime(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			HuoyueAnimation obj = (HuoyueAnimation)o;
			float ret = obj.StartTime;
			// lua_pushnumber takes a double, so the float widens exactly. For example, 0.5f
			// reaches Lua as 0.5.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StartTime on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Limit(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			HuoyueAnimation obj = (HuoyueAnimation)o;
			UnityEngine.Vector2 ret = obj.Limit;
			// Vector2 uses its own Push overload, mirroring the Vector3 getters.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Limit on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_EndFactor(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			HuoyueAnimation obj = (HuoyueAnimation)o;
			UnityEngine.Vector3 ret = obj.EndFactor;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EndFactor on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_EndTime(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			HuoyueAnimation obj = (HuoyueAnimation)o;
			float ret = obj.EndTime;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EndTime on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_CuRotation(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			HuoyueAnimation obj = (HuoyueAnimation)o;
			UnityEngine.Vector3 ret = obj.CuRotation;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CuRotation on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_EndPos(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			HuoyueAnimation obj = (HuoyueAnimation)o;
			UnityEngine.Vector3 ret = obj.EndPos;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EndPos on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_cuProgress(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			HuoyueAnimation obj = (HuoyueAnimation)o;
			HuoyueAnimation.PlayProgress ret = obj.cuProgress;
			// Boxing to System.Enum selects the enum overload of Push, so Lua receives tolua's
			// enum representation of PlayProgress.
			LuaInterface.ToLua.Push(L, (System.Enum)ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index cuProgress on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Target(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			HuoyueAnimation obj = (HuoyueAnimation)o;
			UnityEngine.Transform ret = obj.Target;
			// The cast to UnityEngine.Object selects the Unity-object overload of Push, which is
			// the path tolua uses for engine objects such as this Transform.
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Target on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_AutoStart(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			HuoyueAnimation obj = (HuoyueAnimation)o;
			// The new value is always read from index 2, after the component at index 1, which
			// matches how the setters are invoked for field assignment.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.AutoStart = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AutoStart on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_StartSpeed(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			HuoyueAnimation obj = (HuoyueAnimation)o;
			// ToVector3 converts the Lua value at index 2 into a Vector3 struct, and that struct
			// is assigned as a whole to the component's field.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.StartSpeed = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StartSpeed on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_StartFactor(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			HuoyueAnimation obj = (HuoyueAnimation)o;
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.StartFactor = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StartFactor on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_StartTime(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			HuoyueAnimation obj = (HuoyueAnimation)o;
			// luaL_checknumber raises an error for a non-number, and its double result is narrowed
			// to float. For example, Lua's 0.1 becomes the nearest float, 0.100000001f.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.StartTime = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StartTime on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Limit(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			HuoyueAnimation obj = (HuoyueAnimation)o;
			// Limit is a Vector2, so the setter uses ToVector2, matching the Vector2 push in
			// get_Limit.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.Limit = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Limit on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_EndFactor(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			HuoyueAnimation obj = (HuoyueAnimation)o;
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.EndFactor = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EndFactor on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_EndTime(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			HuoyueAnimation obj = (HuoyueAnimation)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.EndTime = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EndTime on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_CuRotation(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			HuoyueAnimation obj = (HuoyueAnimation)o;
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.CuRotation = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CuRotation on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_EndPos(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			HuoyueAnimation obj = (HuoyueAnimation)o;
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.EndPos = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EndPos on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_cuProgress(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			HuoyueAnimation obj = (HuoyueAnimation)o;
			// CheckObject verifies that argument 2 is a PlayProgress before the cast, so a wrong
			// enum or any other type becomes a Lua error, not a bad assignment.
			HuoyueAnimation.PlayProgress arg0 = (HuoyueAnimation.PlayProgress)LuaInterface.ToLua.CheckObject(L, 2, typeof(HuoyueAnimation.PlayProgress));
			obj.cuProgress = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index cuProgress on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Target(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			HuoyueAnimation obj = (HuoyueAnimation)o;
			// CheckUnityObject requires argument 2 to be a Transform. A value of another type
			// raises an error before Target is changed.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Transform));
			obj.Target = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Target on a nil value" : e.Message);
		}
	}
}
