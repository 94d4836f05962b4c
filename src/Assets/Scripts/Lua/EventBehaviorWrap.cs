/// <summary>
/// Exposes the EventBehavior component to Lua through the ToLua binding. Register declares the
/// class as a MonoBehaviour subtype and attaches static callbacks as its methods, metamethods and
/// get/set properties. Each callback reads its arguments from the Lua stack at the native pointer
/// L, forwards to the matching EventBehavior member, and returns how many values it pushed back.
/// Handlers passed from Lua may be plain Lua functions, which are wrapped into C# delegates, or
/// delegate objects already known to ToLua. Any C# exception is caught and turned into a Lua error
/// rather than crossing the native boundary.
/// </summary>
public class EventBehaviorWrap {
	/// <summary>
	/// Every registration must happen between BeginClass and EndClass, so Lua sees all of these
	/// names on one class table.
	/// </summary>
	public static void Register(LuaInterface.LuaState L) {
		// Passing MonoBehaviour as the base type lets Lua code reach members inherited from Unity
		// components through this class.
		L.BeginClass(typeof(EventBehavior), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("OnPointerDown", new LuaInterface.LuaCSFunction(OnPointerDown));
		L.RegFunction("OnPointerUp", new LuaInterface.LuaCSFunction(OnPointerUp));
		L.RegFunction("SetOnPointerDownEvent", new LuaInterface.LuaCSFunction(SetOnPointerDownEvent));
		L.RegFunction("SetOnPointerUpEvent", new LuaInterface.LuaCSFunction(SetOnPointerUpEvent));
		L.RegFunction("SetOnPointerDragEvent", new LuaInterface.LuaCSFunction(SetOnPointerDragEvent));
		// Lua's == on two EventBehavior values goes through op_Equality instead of comparing
		// userdata identity.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// RegVar pairs a getter and a setter, so Lua reads and writes onPointerDownEvent like a
		// field.
		L.RegVar("onPointerDownEvent", new LuaInterface.LuaCSFunction(get_onPointerDownEvent), new LuaInterface.LuaCSFunction(set_onPointerDownEvent));
		L.RegVar("onPointerUpEvent", new LuaInterface.LuaCSFunction(get_onPointerUpEvent), new LuaInterface.LuaCSFunction(set_onPointerUpEvent));
		L.RegVar("onPointerDragEvent", new LuaInterface.LuaCSFunction(get_onPointerDragEvent), new LuaInterface.LuaCSFunction(set_onPointerDragEvent));
		L.EndClass();
	}
	/// <summary>
	/// The attribute marks the method as a native callback, which ahead-of-time platforms need to
	/// call it through a function pointer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnPointerDown(System.IntPtr L) {
		try {
			// Index 1 is the receiver and index 2 the event data, so a colon call such as
			// behavior:OnPointerDown(data) supplies exactly two arguments.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			EventBehavior obj = (EventBehavior)LuaInterface.ToLua.CheckObject(L, 1, typeof(EventBehavior));
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			obj.OnPointerDown(arg0);
			// Returning 0 tells Lua the call produced no results.
			return 0;
		} catch (System.Exception e) {
			// Converts the exception into a Lua error and returns the count that the Lua runtime
			// expects from the error path.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnPointerUp(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			EventBehavior obj = (EventBehavior)LuaInterface.ToLua.CheckObject(L, 1, typeof(EventBehavior));
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			obj.OnPointerUp(arg0);
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetOnPointerDownEvent(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			EventBehavior obj = (EventBehavior)LuaInterface.ToLua.CheckObject(L, 1, typeof(EventBehavior));
			System.Action<UnityEngine.EventSystems.PointerEventData> arg0 = null;
			// The Lua type of the second argument decides how the handler is obtained.
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);
			
			// A value that is not a Lua function must already be a delegate of the exact Action
			// type, otherwise CheckObject raises a Lua type error.
			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)  {
				arg0 = (System.Action<UnityEngine.EventSystems.PointerEventData>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Action<UnityEngine.EventSystems.PointerEventData>));
			}
			else {
				// A Lua function is held by reference in a LuaFunction and wrapped by
				// DelegateFactory into a delegate that calls back into Lua.
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(System.Action<UnityEngine.EventSystems.PointerEventData>), func) as System.Action<UnityEngine.EventSystems.PointerEventData>;
			}
			
			// Argument conversion is complete before this call, so a conversion failure never
			// reaches EventBehavior.
			obj.SetOnPointerDownEvent(arg0);
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetOnPointerUpEvent(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			EventBehavior obj = (EventBehavior)LuaInterface.ToLua.CheckObject(L, 1, typeof(EventBehavior));
			// The up handler takes a Vector2 as well as the pointer data, so a Lua function given
			// here is wrapped with a two-argument signature.
			System.Action<UnityEngine.EventSystems.PointerEventData,UnityEngine.Vector2> arg0 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);
			
			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)  {
				arg0 = (System.Action<UnityEngine.EventSystems.PointerEventData,UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Action<UnityEngine.EventSystems.PointerEventData,UnityEngine.Vector2>));
			}
			else {
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(System.Action<UnityEngine.EventSystems.PointerEventData,UnityEngine.Vector2>), func) as System.Action<UnityEngine.EventSystems.PointerEventData,UnityEngine.Vector2>;
			}
			
			obj.SetOnPointerUpEvent(arg0);
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetOnPointerDragEvent(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			EventBehavior obj = (EventBehavior)LuaInterface.ToLua.CheckObject(L, 1, typeof(EventBehavior));
			// The drag handler receives only a Vector2, with no PointerEventData.
			System.Action<UnityEngine.Vector2> arg0 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);
			
			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)  {
				arg0 = (System.Action<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Action<UnityEngine.Vector2>));
			}
			else {
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(System.Action<UnityEngine.Vector2>), func) as System.Action<UnityEngine.Vector2>;
			}
			
			obj.SetOnPointerDragEvent(arg0);
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so comparing with a value of another kind fails in the
			// cast and ends in the catch block.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// The operator used here is UnityEngine.Object's overloaded ==, not plain reference
			// equality.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			// One boolean was pushed, so one result is reported.
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onPointerDownEvent(System.IntPtr L) {
		// o is declared outside the try block so the catch block can tell whether the receiver was
		// nil.
		object o = null;
		
		try {
			// Property access from Lua passes the receiver at index 1.
			o = LuaInterface.ToLua.ToObject(L, 1);
			EventBehavior obj = (EventBehavior)o;
			// Example: calling this on a nil receiver leaves o null, the cast of null succeeds,
			// reading the field throws, and the catch block reports the nil-index message.
			System.Action<UnityEngine.EventSystems.PointerEventData> ret = obj.onPointerDownEvent;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			// When o is null the caller gets a Lua-style nil-index message; otherwise the
			// exception's own message is kept.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onPointerDownEvent on a nil value" : e.Message);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onPointerUpEvent(System.IntPtr L) {
		object o = null;
		
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			EventBehavior obj = (EventBehavior)o;
			// The stored delegate is pushed as is, so Lua receives whatever handler was last
			// assigned, including one assigned from C#.
			System.Action<UnityEngine.EventSystems.PointerEventData,UnityEngine.Vector2> ret = obj.onPointerUpEvent;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onPointerUpEvent on a nil value" : e.Message);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onPointerDragEvent(System.IntPtr L) {
		object o = null;
		
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			EventBehavior obj = (EventBehavior)o;
			// The getter pushes the delegate itself rather than calling it.
			System.Action<UnityEngine.Vector2> ret = obj.onPointerDragEvent;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onPointerDragEvent on a nil value" : e.Message);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onPointerDownEvent(System.IntPtr L) {
		object o = null;
		
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			EventBehavior obj = (EventBehavior)o;
			// Setters take the new value at index 2 and convert it the same way as the Set
			// methods.
			System.Action<UnityEngine.EventSystems.PointerEventData> arg0 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);
			
			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)  {
				arg0 = (System.Action<UnityEngine.EventSystems.PointerEventData>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Action<UnityEngine.EventSystems.PointerEventData>));
			}
			else {
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(System.Action<UnityEngine.EventSystems.PointerEventData>), func) as System.Action<UnityEngine.EventSystems.PointerEventData>;
			}
			
			// Unlike SetOnPointerDownEvent, this writes the member directly, so any logic inside
			// that method is skipped.
			obj.onPointerDownEvent = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onPointerDownEvent on a nil value" : e.Message);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onPointerUpEvent(System.IntPtr L) {
		object o = null;
		
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			EventBehavior obj = (EventBehavior)o;
			System.Action<UnityEngine.EventSystems.PointerEventData,UnityEngine.Vector2> arg0 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);
			
			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)  {
				arg0 = (System.Action<UnityEngine.EventSystems.PointerEventData,UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Action<UnityEngine.EventSystems.PointerEventData,UnityEngine.Vector2>));
			}
			else {
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(System.Action<UnityEngine.EventSystems.PointerEventData,UnityEngine.Vector2>), func) as System.Action<UnityEngine.EventSystems.PointerEventData,UnityEngine.Vector2>;
			}
			
			// The assignment replaces the previous handler; it does not add to it.
			obj.onPointerUpEvent = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onPointerUpEvent on a nil value" : e.Message);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onPointerDragEvent(System.IntPtr L) {
		object o = null;
		
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			EventBehavior obj = (EventBehavior)o;
			System.Action<UnityEngine.Vector2> arg0 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);
			
			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)  {
				arg0 = (System.Action<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Action<UnityEngine.Vector2>));
			}
			else {
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(System.Action<UnityEngine.Vector2>), func) as System.Action<UnityEngine.Vector2>;
			}
			
			// Returning 0 pushes nothing, as a Lua assignment expects no value back.
			obj.onPointerDragEvent = arg0;
			return 0;
		}
		catch(System.Exception e) {
			// The message is chosen here because a nil receiver only fails later, when the field
			// is written.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onPointerDragEvent on a nil value" : e.Message);
		}
	}
}
