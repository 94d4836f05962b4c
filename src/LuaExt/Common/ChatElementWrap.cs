/// <summary>
/// Binds ChatElement, a plain C# class, to Lua. Its factory calls return UnityEngine.UI Text and
/// Image components and AnimationFace objects. Each instance callback checks the argument count,
/// takes the ChatElement from argument 1, forwards to the same-named member and pushes at most one
/// result. Once AnimationFaceWrap has registered its type, an AnimationFace from CreateFaceImage
/// can be driven from Lua with Init, Init2 and ReFresh. The field accessors read and write a
/// Transform, a RectTransform and two int fields, truncating Lua numbers to int on the way in.
/// </summary>
public class ChatElementWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// The base is object rather than a Unity type, and unlike the Unity-derived wrappers no
		// __eq callback is registered.
		L.BeginClass(typeof(ChatElement), typeof(object), null);
		L.RegFunction("SetPos", new LuaInterface.LuaCSFunction(SetPos));
		L.RegFunction("Create", new LuaInterface.LuaCSFunction(Create));
		L.RegFunction("DealMoreElement", new LuaInterface.LuaCSFunction(DealMoreElement));
		L.RegFunction("SetOffset", new LuaInterface.LuaCSFunction(SetOffset));
		L.RegFunction("CreateText", new LuaInterface.LuaCSFunction(CreateText));
		L.RegFunction("CreateImage", new LuaInterface.LuaCSFunction(CreateImage));
		L.RegFunction("CreateFaceImage", new LuaInterface.LuaCSFunction(CreateFaceImage));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("m_transform", new LuaInterface.LuaCSFunction(get_m_transform), new LuaInterface.LuaCSFunction(set_m_transform));
		L.RegVar("cuRow", new LuaInterface.LuaCSFunction(get_cuRow), new LuaInterface.LuaCSFunction(set_cuRow));
		L.RegVar("cuIndex", new LuaInterface.LuaCSFunction(get_cuIndex), new LuaInterface.LuaCSFunction(set_cuIndex));
		L.RegVar("myRect", new LuaInterface.LuaCSFunction(get_myRect), new LuaInterface.LuaCSFunction(set_myRect));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetPos(System.IntPtr L)
	{
		try
		{
			// The instance is the only argument, so a dot-syntax call without it, or with extra
			// values, fails this count check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ChatElement obj = (ChatElement)LuaInterface.ToLua.CheckObject(L, 1, typeof(ChatElement));
			obj.SetPos();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Create(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ChatElement obj = (ChatElement)LuaInterface.ToLua.CheckObject(L, 1, typeof(ChatElement));
			obj.Create();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DealMoreElement(System.IntPtr L)
	{
		try
		{
			// Like SetPos and Create, this call takes only the instance and returns no values to
			// Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ChatElement obj = (ChatElement)LuaInterface.ToLua.CheckObject(L, 1, typeof(ChatElement));
			obj.DealMoreElement();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetOffset(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ChatElement obj = (ChatElement)LuaInterface.ToLua.CheckObject(L, 1, typeof(ChatElement));
			// Argument 2 is read as a UnityEngine.Vector2 through ToLua's vector conversion before
			// SetOffset receives it.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.SetOffset(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateText(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ChatElement obj = (ChatElement)LuaInterface.ToLua.CheckObject(L, 1, typeof(ChatElement));
			// The returned Text is pushed as a Unity object, so Lua can set its members directly.
			UnityEngine.UI.Text o = obj.CreateText();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateImage(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ChatElement obj = (ChatElement)LuaInterface.ToLua.CheckObject(L, 1, typeof(ChatElement));
			// The returned Image is pushed the same way as the Text in CreateText.
			UnityEngine.UI.Image o = obj.CreateImage();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateFaceImage(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ChatElement obj = (ChatElement)LuaInterface.ToLua.CheckObject(L, 1, typeof(ChatElement));
			// The result is the type AnimationFaceWrap exposes, so Lua can call Init or Init2 on
			// it to pass a loader, two strings and a duration.
			AnimationFace o = obj.CreateFaceImage();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_transform(System.IntPtr L)
	{
		object o = null;

		try
		{
			// o stays null when argument 1 is nil. The field read then throws, and the catch
			// replaces the message with the "attempt to index m_transform on a nil value" text.
			o = LuaInterface.ToLua.ToObject(L, 1);
			ChatElement obj = (ChatElement)o;
			UnityEngine.Transform ret = obj.m_transform;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_transform on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_cuRow(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ChatElement obj = (ChatElement)o;
			int ret = obj.cuRow;
			// cuRow is pushed with lua_pushinteger, so Lua receives an integer.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index cuRow on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_cuIndex(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ChatElement obj = (ChatElement)o;
			int ret = obj.cuIndex;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index cuIndex on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_myRect(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ChatElement obj = (ChatElement)o;
			// myRect is pushed as a Unity object, in the same way as m_transform.
			UnityEngine.RectTransform ret = obj.myRect;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index myRect on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_transform(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ChatElement obj = (ChatElement)o;
			// Argument 2 must pass CheckUnityObject for Transform. Otherwise a Lua error is raised
			// and m_transform keeps its old value.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Transform));
			obj.m_transform = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_transform on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_cuRow(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ChatElement obj = (ChatElement)o;
			// luaL_checknumber raises on a non-number. The double is then cast to int, which
			// truncates toward zero, so 2.9 stores 2 and -1.5 stores -1.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.cuRow = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index cuRow on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_cuIndex(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ChatElement obj = (ChatElement)o;
			// The same truncation applies to cuIndex: a Lua value of 3.7 is stored as 3.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.cuIndex = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index cuIndex on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_myRect(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ChatElement obj = (ChatElement)o;
			// CheckUnityObject requires a RectTransform at argument 2 and raises before the field
			// changes.
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.RectTransform));
			obj.myRect = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index myRect on a nil value" : e.Message);
		}
	}
}
