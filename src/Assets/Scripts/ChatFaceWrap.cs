/// <summary>
/// Exposes ChatFace to Lua as a class with ChatElement as its base, so scripts can construct it and
/// call AddOnClick, SetPos, Create and DealMoreElement. Register must run on a LuaState to install
/// these callbacks. Each callback reads its arguments from the Lua stack, converts them to C#
/// types, calls the matching ChatFace member and returns how many values it pushed back. Any C#
/// exception is turned into a Lua error instead of escaping into native code.
/// </summary>
public class ChatFaceWrap
{
    public static void Register(LuaInterface.LuaState L)
    {
        // Every RegFunction call must sit between BeginClass and EndClass so the names attach to
        // the ChatFace class table.
        L.BeginClass(typeof(ChatFace), typeof(ChatElement), null);
        L.RegFunction("AddOnClick", new LuaInterface.LuaCSFunction(AddOnClick));
        L.RegFunction("SetPos", new LuaInterface.LuaCSFunction(SetPos));
        L.RegFunction("Create", new LuaInterface.LuaCSFunction(Create));
        L.RegFunction("DealMoreElement", new LuaInterface.LuaCSFunction(DealMoreElement));
        // Lua constructs instances with ChatFace.New(...), which goes to the constructor wrapper
        // below.
        L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateChatFace));
        L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
        L.EndClass();
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int _CreateChatFace(System.IntPtr L)
    {
        try
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            // Only exactly six arguments select the constructor; any other count falls through to
            // the throw below.
            if (count == 6)
            {
                // Stack index 1 is the first Lua argument; the expected order is manager, two
                // strings, a number, a Vector2 and a Lua function.
                ChatManager arg0 = (ChatManager)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(ChatManager));
                string arg1 = LuaInterface.ToLua.CheckString(L, 2);
                string arg2 = LuaInterface.ToLua.CheckString(L, 3);
                // luaL_checknumber yields a double, which is narrowed to the float the constructor
                // takes.
                float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
                UnityEngine.Vector2 arg4 = LuaInterface.ToLua.ToVector2(L, 5);
                LuaInterface.LuaFunction arg5 = LuaInterface.ToLua.CheckLuaFunction(L, 6);
                ChatFace obj = new ChatFace(arg0, arg1, arg2, arg3, arg4, arg5);
                LuaInterface.ToLua.PushObject(L, obj);
                // Returning 1 tells Lua that one result, the new object, is on the stack.
                return 1;
            }
            return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ChatFace.New");
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int AddOnClick(System.IntPtr L)
    {
        try
        {
            // The count includes the instance, so face:AddOnClick(fn) passes exactly two
            // arguments.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            ChatFace obj = (ChatFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(ChatFace));
            LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
            obj.AddOnClick(arg0);
            // Returning 0 means the call gives no values back to Lua.
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetPos(System.IntPtr L)
    {
        try
        {
            // Only the instance itself is expected, as supplied by a colon call such as
            // face:SetPos().
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            ChatFace obj = (ChatFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(ChatFace));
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
            ChatFace obj = (ChatFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(ChatFace));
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
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            ChatFace obj = (ChatFace)LuaInterface.ToLua.CheckObject(L, 1, typeof(ChatFace));
            obj.DealMoreElement();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
}
