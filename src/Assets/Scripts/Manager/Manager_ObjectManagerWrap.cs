/// <summary>
/// Exposes the static members of Manager.ObjectManager to Lua scripts through ToLua. Register
/// builds a Lua class table that maps each script-visible name to one of the static callbacks
/// below. Each callback reads its arguments from the Lua stack of the state pointer it receives,
/// calls the matching ObjectManager static method, pushes any results and returns how many values
/// it pushed. The wrapper keeps no state of its own: everything lives in ObjectManager or on the
/// Lua stack, and Register must run on a LuaState before scripts can use any of these names. Wrong
/// argument counts or types, and any C# exception thrown during a call, come back to the script as
/// Lua errors.
/// </summary>
public class Manager_ObjectManagerWrap
{
	/// <summary>
	/// Registers every callback under its Lua name in one class table. Each RegFunction pairs a
	/// script-visible string with a static callback in this class, so renaming a string here
	/// changes the name scripts must use.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// The class uses System.Object as its base type. A RegFunction call belongs to this class
		// only while it sits between BeginClass and EndClass, so new entries must go above
		// EndClass.
		L.BeginClass(typeof(Manager.ObjectManager), typeof(object));
		// The Lua name need not match the C# method name; "New" below maps to
		// _CreateManager_ObjectManager.
		L.RegFunction("Instantiate", Instantiate);
		L.RegFunction("NewGameObject", NewGameObject);
		L.RegFunction("Find", Find);
		L.RegFunction("FindWithTag", FindWithTag);
		L.RegFunction("Add", Add);
		L.RegFunction("AddFromChild", AddFromChild);
		L.RegFunction("Get", Get);
		L.RegFunction("GetChild", GetChild);
		L.RegFunction("Delete", Delete);
		// From here down, the transform callbacks start with two integer arguments. Setters then
		// take three or four floats, while getters expect extra arguments that they never read;
		// each callback states its exact count.
		L.RegFunction("SetPosition", SetPosition);
		L.RegFunction("Move", Move);
		L.RegFunction("GetPosition", GetPosition);
		L.RegFunction("GetPositionX", GetPositionX);
		L.RegFunction("GetPositionY", GetPositionY);
		L.RegFunction("GetPositionZ", GetPositionZ);
		L.RegFunction("SetLocalPosition", SetLocalPosition);
		L.RegFunction("GetLocalPosition", GetLocalPosition);
		L.RegFunction("GetLocalPositionX", GetLocalPositionX);
		L.RegFunction("GetLocalPositionY", GetLocalPositionY);
		L.RegFunction("GetLocalPositionZ", GetLocalPositionZ);
		L.RegFunction("GetForward", GetForward);
		L.RegFunction("GetRight", GetRight);
		L.RegFunction("GetUp", GetUp);
		L.RegFunction("SetLocalScale", SetLocalScale);
		L.RegFunction("GetLocalScale", GetLocalScale);
		L.RegFunction("GetLocalScaleX", GetLocalScaleX);
		L.RegFunction("GetLocalScaleY", GetLocalScaleY);
		L.RegFunction("GetLocalScaleZ", GetLocalScaleZ);
		L.RegFunction("SetEulerAngles", SetEulerAngles);
		L.RegFunction("GetEulerAngles", GetEulerAngles);
		L.RegFunction("GetEulerAnglesX", GetEulerAnglesX);
		L.RegFunction("GetEulerAnglesY", GetEulerAnglesY);
		L.RegFunction("GetEulerAnglesZ", GetEulerAnglesZ);
		L.RegFunction("SetRotation", SetRotation);
		L.RegFunction("GetRotation", GetRotation);
		L.RegFunction("SetLocalRotation", SetLocalRotation);
		L.RegFunction("GetLocalRotation", GetLocalRotation);
		L.RegFunction("Rotate", Rotate);
		L.RegFunction("LookAt", LookAt);
		L.RegFunction("SetAsFirstSibling", SetAsFirstSibling);
		L.RegFunction("SetAsLastSibling", SetAsLastSibling);
		L.RegFunction("SetParent", SetParent);
		L.RegFunction("FindChild", FindChild);
		L.RegFunction("SetActive", SetActive);
		L.RegFunction("IsActive", IsActive);
		L.RegFunction("AddComponent", AddComponent);
		L.RegFunction("DestroyComponent", DestroyComponent);
		L.RegFunction("GetComponent", GetComponent);
		L.RegFunction("GetComponentInChildren", GetComponentInChildren);
		L.RegFunction("SetName", SetName);
		L.RegFunction("GetName", GetName);
		L.RegFunction("SetLayer", SetLayer);
		L.RegFunction("GetLayer", GetLayer);
		L.RegFunction("Clear", Clear);
		// New is the only way for Lua to construct an ObjectManager instance, and the callback
		// behind it accepts no arguments.
		L.RegFunction("New", _CreateManager_ObjectManager);
		// Routes Lua's tostring on an ObjectManager instance to ToLua's shared op_ToString helper.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// Lets native Lua call this static method through a function pointer under AOT builds such as
	/// IL2CPP. Every callback in this class carries the attribute, and a new callback needs it too.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateManager_ObjectManager(System.IntPtr L)
	{
		// The int returned is the number of results left on the Lua stack for the caller. On
		// failure the callback returns whatever luaL_throw or toluaL_exception returns.
		try 
		{
			// When the callback starts, its arguments are the only values on the stack, so the top
			// index equals the argument count.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only a zero-argument form exists, so ObjectManager.New(x) with any argument goes to
			// the error branch.
			if (count == 0)
			{
				Manager.ObjectManager obj = new Manager.ObjectManager();
				// Wraps the new C# instance as Lua userdata, which is the single result of New.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Raises a Lua error that carries this message, naming the Lua-visible method so
				// the script author can find the bad call.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Manager.ObjectManager.New");
			}
		}
		catch (System.Exception e) 
		{
			// Converts any C# exception into a Lua error, so it reaches the script as an error
			// instead of unwinding through native Lua frames.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Instantiate(System.IntPtr L)
	{
		try
		{
			// CheckArgsCount raises a Lua error unless exactly two arguments were passed. Both are
			// then read with CheckString, which raises for an argument it cannot convert to a
			// string.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			// Whatever integer ObjectManager.Instantiate returns goes back to Lua unchanged as one
			// integer result.
			System.Int32 o = Manager.ObjectManager.Instantiate(arg0,arg1);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int NewGameObject(System.IntPtr L)
	{
		try
		{
			// Exactly one string argument; the integer from ObjectManager.NewGameObject is the
			// single result.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.Int32 o = Manager.ObjectManager.NewGameObject(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Find(System.IntPtr L)
	{
		try
		{
			// Exactly one string argument is passed to ObjectManager.Find, and its integer result
			// is pushed back.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.Int32 o = Manager.ObjectManager.Find(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int FindWithTag(System.IntPtr L)
	{
		try
		{
			// Same shape as Find: one string in, one integer out, both handled by
			// ObjectManager.FindWithTag.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.Int32 o = Manager.ObjectManager.FindWithTag(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Add(System.IntPtr L)
	{
		try
		{
			// Add is the only callback here that takes a Unity object as input rather than numbers
			// or strings.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckUnityObject validates argument 1 against UnityEngine.Transform, so an object of
			// another type fails the check with a Lua error.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.Transform));
			// The Transform goes to ObjectManager.Add, and the integer it returns is the one
			// result pushed back.
			System.Int32 o = Manager.ObjectManager.Add(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AddFromChild(System.IntPtr L)
	{
		try
		{
			// Exactly two arguments: a number, then a string.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// luaL_checknumber raises on a value that is not a number or a numeric string, so "3"
			// is accepted as 3. The (int) cast then truncates toward zero: 2.9 becomes 2 and -2.9
			// becomes -2. Every integer argument read this way in the callbacks below follows the
			// same rule.
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			System.Int32 o = Manager.ObjectManager.AddFromChild(arg0,arg1);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Get(System.IntPtr L)
	{
		try
		{
			// The argument count selects which ObjectManager.Get overload runs.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// CheckTypes validates every argument before anything is read, which is why the branch
			// reads with lua_tonumber instead of luaL_checknumber.
			if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Int32)))
			{
				// The cast truncates any fractional part, as luaL_checknumber reads do elsewhere.
				System.Int32 arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
				UnityEngine.Transform o = Manager.ObjectManager.Get(arg0);
				// Unlike most callbacks here, Get returns a Transform object rather than an
				// integer, pushed as Lua userdata by ToLua.Push.
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Int32), typeof(System.Int32)))
			{
				// Two-integer form; both values are truncated to int before calling the
				// two-parameter Get.
				System.Int32 arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
				System.Int32 arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				UnityEngine.Transform o = Manager.ObjectManager.Get(arg0,arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				// Reached by any other argument count, or by one or two arguments that fail the
				// type check, for example Get() or Get("a").
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Manager.ObjectManager.Get");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetChild(System.IntPtr L)
	{
		try
		{
			// Exactly two numbers, both truncated to int. Like Get, it pushes a Transform rather
			// than an integer.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Transform o = Manager.ObjectManager.GetChild(arg0,arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Delete(System.IntPtr L)
	{
		try
		{
			// Exactly one number. Delete pushes nothing, so the callback returns 0 and Lua
			// receives no value.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			Manager.ObjectManager.Delete(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetPosition(System.IntPtr L)
	{
		try
		{
			// Exactly five numbers. The first two are truncated to int, and the last three are
			// narrowed from Lua's double to float, so 0.1 becomes the nearest single-precision
			// value, about 0.100000001.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The (float) cast narrows the double read from Lua; magnitudes beyond float range
			// become infinity.
			System.Single arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Single arg4 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			// No result is pushed, so the callback returns 0 and the Lua call evaluates to
			// nothing.
			Manager.ObjectManager.SetPosition(arg0,arg1,arg2,arg3,arg4);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Move(System.IntPtr L)
	{
		try
		{
			// Same five-argument layout and conversions as SetPosition, passed to
			// ObjectManager.Move.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Single arg4 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			Manager.ObjectManager.Move(arg0,arg1,arg2,arg3,arg4);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetPosition(System.IntPtr L)
	{
		try
		{
			// Exactly five arguments are required, but only indices 1 and 2 are read. The values
			// at 3 to 5 are never inspected, so a call looks like GetPosition(a, b, 0, 0, 0).
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg2;
			System.Single arg3;
			System.Single arg4;
			// ObjectManager fills the three out floats, which are pushed in the order of the out
			// parameters.
			Manager.ObjectManager.GetPosition(arg0,arg1,out arg2,out arg3,out arg4);
			// lua_pushnumber widens the float to a double exactly, so a position set to 0.1 reads
			// back as about 0.10000000149.
			LuaInterface.LuaDLL.lua_pushnumber(L, arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg3);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg4);
			// Returning 3 gives Lua three results, as in local a, b, c =
			// ObjectManager.GetPosition(h, k, 0, 0, 0).
			return 3;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetPositionX(System.IntPtr L)
	{
		try
		{
			// Exactly three arguments are required; the third is never read, and a single float
			// comes back.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg2;
			Manager.ObjectManager.GetPositionX(arg0,arg1,out arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg2);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetPositionY(System.IntPtr L)
	{
		try
		{
			// Same contract as GetPositionX: three arguments with the third unread, one float
			// returned.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg2;
			Manager.ObjectManager.GetPositionY(arg0,arg1,out arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg2);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetPositionZ(System.IntPtr L)
	{
		try
		{
			// Same contract as GetPositionX: three arguments with the third unread, one float
			// returned.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg2;
			Manager.ObjectManager.GetPositionZ(arg0,arg1,out arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg2);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetLocalPosition(System.IntPtr L)
	{
		try
		{
			// Five numbers with the same conversions as SetPosition, passed to
			// ObjectManager.SetLocalPosition.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Single arg4 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			Manager.ObjectManager.SetLocalPosition(arg0,arg1,arg2,arg3,arg4);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetLocalPosition(System.IntPtr L)
	{
		try
		{
			// Five arguments are required with only the first two read, and three floats are
			// returned, matching GetPosition.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg2;
			System.Single arg3;
			System.Single arg4;
			Manager.ObjectManager.GetLocalPosition(arg0,arg1,out arg2,out arg3,out arg4);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg3);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg4);
			return 3;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetLocalPositionX(System.IntPtr L)
	{
		try
		{
			// Three arguments with the third unread; one float returned.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg2;
			Manager.ObjectManager.GetLocalPositionX(arg0,arg1,out arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg2);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetLocalPositionY(System.IntPtr L)
	{
		try
		{
			// Three arguments with the third unread; one float returned.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg2;
			Manager.ObjectManager.GetLocalPositionY(arg0,arg1,out arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg2);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetLocalPositionZ(System.IntPtr L)
	{
		try
		{
			// Three arguments with the third unread; one float returned.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg2;
			Manager.ObjectManager.GetLocalPositionZ(arg0,arg1,out arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg2);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetForward(System.IntPtr L)
	{
		try
		{
			// Five arguments are required with only the first two read; the three out floats from
			// GetForward are pushed as three results.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg2;
			System.Single arg3;
			System.Single arg4;
			Manager.ObjectManager.GetForward(arg0,arg1,out arg2,out arg3,out arg4);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg3);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg4);
			return 3;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetRight(System.IntPtr L)
	{
		try
		{
			// Same five-in, three-out contract as GetForward, served by ObjectManager.GetRight.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg2;
			System.Single arg3;
			System.Single arg4;
			Manager.ObjectManager.GetRight(arg0,arg1,out arg2,out arg3,out arg4);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg3);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg4);
			return 3;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetUp(System.IntPtr L)
	{
		try
		{
			// Same five-in, three-out contract as GetForward, served by ObjectManager.GetUp.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg2;
			System.Single arg3;
			System.Single arg4;
			Manager.ObjectManager.GetUp(arg0,arg1,out arg2,out arg3,out arg4);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg3);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg4);
			return 3;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetLocalScale(System.IntPtr L)
	{
		try
		{
			// Five numbers: two truncated ints and three floats narrowed from double, passed to
			// ObjectManager.SetLocalScale.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Single arg4 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			Manager.ObjectManager.SetLocalScale(arg0,arg1,arg2,arg3,arg4);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetLocalScale(System.IntPtr L)
	{
		try
		{
			// Five arguments are required with only the first two read; three floats are returned.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg2;
			System.Single arg3;
			System.Single arg4;
			Manager.ObjectManager.GetLocalScale(arg0,arg1,out arg2,out arg3,out arg4);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg3);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg4);
			return 3;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetLocalScaleX(System.IntPtr L)
	{
		try
		{
			// Three arguments with the third unread; one float returned.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg2;
			Manager.ObjectManager.GetLocalScaleX(arg0,arg1,out arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg2);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetLocalScaleY(System.IntPtr L)
	{
		try
		{
			// Three arguments with the third unread; one float returned.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg2;
			Manager.ObjectManager.GetLocalScaleY(arg0,arg1,out arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg2);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetLocalScaleZ(System.IntPtr L)
	{
		try
		{
			// Three arguments with the third unread; one float returned.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg2;
			Manager.ObjectManager.GetLocalScaleZ(arg0,arg1,out arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg2);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetEulerAngles(System.IntPtr L)
	{
		try
		{
			// Five numbers converted as in SetPosition, passed to ObjectManager.SetEulerAngles.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Single arg4 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			Manager.ObjectManager.SetEulerAngles(arg0,arg1,arg2,arg3,arg4);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetEulerAngles(System.IntPtr L)
	{
		try
		{
			// Five arguments are required with only the first two read; three floats are returned.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg2;
			System.Single arg3;
			System.Single arg4;
			Manager.ObjectManager.GetEulerAngles(arg0,arg1,out arg2,out arg3,out arg4);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg3);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg4);
			return 3;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetEulerAnglesX(System.IntPtr L)
	{
		try
		{
			// Three arguments with the third unread; one float returned.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg2;
			Manager.ObjectManager.GetEulerAnglesX(arg0,arg1,out arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg2);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetEulerAnglesY(System.IntPtr L)
	{
		try
		{
			// Three arguments with the third unread; one float returned.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg2;
			Manager.ObjectManager.GetEulerAnglesY(arg0,arg1,out arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg2);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetEulerAnglesZ(System.IntPtr L)
	{
		try
		{
			// Three arguments with the third unread; one float returned.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg2;
			Manager.ObjectManager.GetEulerAnglesZ(arg0,arg1,out arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg2);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetRotation(System.IntPtr L)
	{
		try
		{
			// Exactly six numbers: two truncated ints followed by four floats, one more float than
			// the position and angle setters take.
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Single arg4 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			System.Single arg5 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			Manager.ObjectManager.SetRotation(arg0,arg1,arg2,arg3,arg4,arg5);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetRotation(System.IntPtr L)
	{
		try
		{
			// Six arguments are required but only the first two are read. The four out floats are
			// pushed in out-parameter order, so the callback returns 4.
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg2;
			System.Single arg3;
			System.Single arg4;
			System.Single arg5;
			Manager.ObjectManager.GetRotation(arg0,arg1,out arg2,out arg3,out arg4,out arg5);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg3);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg4);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg5);
			return 4;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetLocalRotation(System.IntPtr L)
	{
		try
		{
			// Six numbers converted like SetRotation: two ints, then four floats.
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Single arg4 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			System.Single arg5 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			Manager.ObjectManager.SetLocalRotation(arg0,arg1,arg2,arg3,arg4,arg5);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetLocalRotation(System.IntPtr L)
	{
		try
		{
			// Six arguments are required with only the first two read; four floats are returned,
			// as in GetRotation.
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg2;
			System.Single arg3;
			System.Single arg4;
			System.Single arg5;
			Manager.ObjectManager.GetLocalRotation(arg0,arg1,out arg2,out arg3,out arg4,out arg5);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg3);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg4);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg5);
			return 4;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Rotate(System.IntPtr L)
	{
		try
		{
			// The argument count selects between the two Rotate overloads.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The five-argument form takes two ints and three floats; CheckTypes validates all
			// five before they are read with lua_tonumber.
			if (count == 5 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Int32), typeof(System.Int32), typeof(System.Single), typeof(System.Single), typeof(System.Single)))
			{
				System.Int32 arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
				System.Int32 arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				System.Single arg2 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				System.Single arg3 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 4);
				System.Single arg4 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 5);
				Manager.ObjectManager.Rotate(arg0,arg1,arg2,arg3,arg4);
				return 0;
			}
			else if (count == 6 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Int32), typeof(System.Int32), typeof(System.Single), typeof(System.Single), typeof(System.Single), typeof(System.Single)))
			{
				// The six-argument form adds a fourth float and calls the six-parameter Rotate
				// overload.
				System.Int32 arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
				System.Int32 arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				System.Single arg2 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				System.Single arg3 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 4);
				System.Single arg4 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 5);
				System.Single arg5 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 6);
				Manager.ObjectManager.Rotate(arg0,arg1,arg2,arg3,arg4,arg5);
				return 0;
			}
			else
			{
				// Any count other than 5 or 6, or arguments that fail the type checks, ends here;
				// Rotate(a, b, 1, 2), for example, has four arguments.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Manager.ObjectManager.Rotate");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int LookAt(System.IntPtr L)
	{
		try
		{
			// Exactly five numbers converted as in SetPosition: two ints, then three floats.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Single arg4 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			Manager.ObjectManager.LookAt(arg0,arg1,arg2,arg3,arg4);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetAsFirstSibling(System.IntPtr L)
	{
		try
		{
			// Exactly two numbers, both truncated to int; nothing is returned.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			Manager.ObjectManager.SetAsFirstSibling(arg0,arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetAsLastSibling(System.IntPtr L)
	{
		try
		{
			// Exactly two numbers, both truncated to int; nothing is returned.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			Manager.ObjectManager.SetAsLastSibling(arg0,arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetParent(System.IntPtr L)
	{
		try
		{
			// Exactly two numbers, both truncated to int, are passed to ObjectManager.SetParent;
			// nothing is returned.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			Manager.ObjectManager.SetParent(arg0,arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int FindChild(System.IntPtr L)
	{
		try
		{
			// Exactly two arguments: a number truncated to int and a string. The integer result of
			// ObjectManager.FindChild is pushed back.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			System.Int32 o = Manager.ObjectManager.FindChild(arg0,arg1);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetActive(System.IntPtr L)
	{
		try
		{
			// Exactly three numbers. The third is read as a number, not a Lua boolean, so passing
			// true fails luaL_checknumber with an error.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			Manager.ObjectManager.SetActive(arg0,arg1,arg2);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsActive(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The result is an integer, not a boolean. Lua treats 0 as true, so scripts must
			// compare it with a number rather than test it directly in an if.
			System.Int32 o = Manager.ObjectManager.IsActive(arg0,arg1);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AddComponent(System.IntPtr L)
	{
		try
		{
			// Both overloads take two arguments, so the count alone cannot tell them apart; the
			// type of the second argument decides.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The Component check runs first, so a second argument that passes it never reaches
			// the System.Type branch.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Int32), typeof(UnityEngine.Component)))
			{
				System.Int32 arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
				// ToObject returns the userdata's C# object; the cast is preceded by the type
				// check in the branch condition.
				UnityEngine.Component arg1 = (UnityEngine.Component)LuaInterface.ToLua.ToObject(L, 2);
				System.Int32 o = Manager.ObjectManager.AddComponent(arg0,arg1);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Int32), typeof(System.Type)))
			{
				System.Int32 arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
				// This branch takes a System.Type object from Lua, and the component type it names
				// goes to the Type overload of AddComponent.
				System.Type arg1 = (System.Type)LuaInterface.ToLua.ToObject(L, 2);
				System.Int32 o = Manager.ObjectManager.AddComponent(arg0,arg1);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				// Raised for any count other than 2, or when the second argument is neither a
				// Component nor a System.Type.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Manager.ObjectManager.AddComponent");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DestroyComponent(System.IntPtr L)
	{
		try
		{
			// Exactly two numbers, both truncated to int; nothing is returned.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			Manager.ObjectManager.DestroyComponent(arg0,arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetComponent(System.IntPtr L)
	{
		try
		{
			// Exactly two arguments: a number truncated to int and a string. The integer result of
			// ObjectManager.GetComponent is pushed back.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			System.Int32 o = Manager.ObjectManager.GetComponent(arg0,arg1);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetComponentInChildren(System.IntPtr L)
	{
		try
		{
			// Two or three arguments select between the two GetComponentInChildren overloads.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Int32), typeof(System.String)))
			{
				System.Int32 arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
				// ToString is used instead of CheckString because CheckTypes has already accepted
				// this argument as a string.
				System.String arg1 = LuaInterface.ToLua.ToString(L, 2);
				System.Int32 o = Manager.ObjectManager.GetComponentInChildren(arg0,arg1);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Int32), typeof(System.String), typeof(System.String)))
			{
				// The three-argument form adds a second string and calls the three-parameter
				// overload.
				System.Int32 arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
				System.String arg1 = LuaInterface.ToLua.ToString(L, 2);
				System.String arg2 = LuaInterface.ToLua.ToString(L, 3);
				System.Int32 o = Manager.ObjectManager.GetComponentInChildren(arg0,arg1,arg2);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				// Raised for any other count, or when the arguments after the first number are not
				// strings.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Manager.ObjectManager.GetComponentInChildren");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetName(System.IntPtr L)
	{
		try
		{
			// Exactly two arguments: a number truncated to int and the string passed to
			// ObjectManager.SetName.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			Manager.ObjectManager.SetName(arg0,arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetName(System.IntPtr L)
	{
		try
		{
			// Exactly one number; the string returned by ObjectManager.GetName is pushed with
			// lua_pushstring as the single result.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.String o = Manager.ObjectManager.GetName(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetLayer(System.IntPtr L)
	{
		try
		{
			// Exactly two numbers, both truncated to int, are passed to ObjectManager.SetLayer.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			Manager.ObjectManager.SetLayer(arg0,arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetLayer(System.IntPtr L)
	{
		try
		{
			// Exactly one number; the integer from ObjectManager.GetLayer is the single result.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 o = Manager.ObjectManager.GetLayer(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Clear(System.IntPtr L)
	{
		try
		{
			// Clear takes no arguments, and passing any makes CheckArgsCount raise a Lua error
			// before ObjectManager.Clear runs.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// Nothing is pushed, so the callback returns 0.
			Manager.ObjectManager.Clear();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
