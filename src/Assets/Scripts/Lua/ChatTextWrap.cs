/// <summary>
/// Exposes ChatText to Lua scripts through the tolua binding layer. Register declares the class
/// with ChatElement as its base and maps Lua names onto the static callbacks below, routing New to
/// the constructor wrapper. Each callback reads its arguments from the Lua stack by position and
/// checks their count and types. It then calls the matching ChatText member and returns how many
/// values it pushed back. Any C# exception raised inside a callback is caught and handed to
/// toluaL_exception so that Lua sees it as an error.
/// </summary>
public class ChatTextWrap
{
    public static void Register(LuaInterface.LuaState L)
    {
        // BeginClass and EndClass bracket the RegFunction calls so that the names attach to the
        // ChatText type, which is declared with ChatElement as its base type.
        L.BeginClass(typeof(ChatText), typeof(ChatElement));
        L.RegFunction("hexToColor", hexToColor);
        L.RegFunction("SetPos", SetPos);
        L.RegFunction("Create", Create);
        L.RegFunction("AddOnClick", AddOnClick);
        L.RegFunction("DealMoreElement", DealMoreElement);
        // Lua code creates instances through ChatText.New, which goes to the overload dispatcher
        // _CreateChatText rather than to a constructor directly.
        L.RegFunction("New", _CreateChatText);
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
        L.EndClass();
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int _CreateChatText(System.IntPtr L)
    {
        try
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            // Both constructors take six arguments and differ only in the third, so the type check
            // over stack slots 1 to 6 picks the overload: a Color in slot 3 selects this branch
            // and a string selects the next one.
            if (count == 6 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(ChatManager), typeof(string), typeof(UnityEngine.Color), typeof(int), typeof(bool), typeof(LuaInterface.LuaFunction)))
            {
                ChatManager arg0 = (ChatManager)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(ChatManager));
                string arg1 = LuaInterface.ToLua.CheckString(L, 2);
                UnityEngine.Color arg2 = LuaInterface.ToLua.ToColor(L, 3);
                // The Lua number is cast to int, which drops the fraction toward zero, so 3.7
                // becomes 3 and -2.5 becomes -2.
                int arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
                bool arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
                LuaInterface.LuaFunction arg5 = LuaInterface.ToLua.CheckLuaFunction(L, 6);
                ChatText obj = new ChatText(arg0, arg1, arg2, arg3, arg4, arg5);
                // Returning 1 tells Lua that exactly one value, the new ChatText, was pushed as
                // the result.
                LuaInterface.ToLua.PushObject(L, obj);
                return 1;
            }
            else if (count == 6 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(ChatManager), typeof(string), typeof(string), typeof(int), typeof(bool), typeof(LuaInterface.LuaFunction)))
            {
                ChatManager arg0 = (ChatManager)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(ChatManager));
                string arg1 = LuaInterface.ToLua.CheckString(L, 2);
                string arg2 = LuaInterface.ToLua.CheckString(L, 3);
                int arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
                bool arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
                LuaInterface.LuaFunction arg5 = LuaInterface.ToLua.CheckLuaFunction(L, 6);
                ChatText obj = new ChatText(arg0, arg1, arg2, arg3, arg4, arg5);
                LuaInterface.ToLua.PushObject(L, obj);
                return 1;
            }

            // Calls with any other argument count or type combination match neither branch and end
            // here with a Lua error.
            return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ChatText.New");
        }
        catch (System.Exception e)
        {
            // The exception is turned into a Lua error here instead of propagating out of the
            // native callback.
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int hexToColor(System.IntPtr L)
    {
        try
        {
            // hexToColor is static on ChatText, so the single stack slot holds the hex string
            // rather than an instance.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            string arg0 = LuaInterface.ToLua.CheckString(L, 1);
            UnityEngine.Color o = (UnityEngine.Color)ChatText.hexToColor(arg0);
            LuaInterface.ToLua.Push(L, o);
            return 1;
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
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            ChatText obj = (ChatText)LuaInterface.ToLua.CheckObject(L, 1, typeof(ChatText));
            obj.SetPos();
            // SetPos pushes nothing, so the callback reports zero results to Lua.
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
            ChatText obj = (ChatText)LuaInterface.ToLua.CheckObject(L, 1, typeof(ChatText));
            obj.Create();
            return 0;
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
            // Slot 1 is the ChatText instance, which colon-call syntax places first, and slot 2 is
            // the Lua function handed to AddOnClick.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            ChatText obj = (ChatText)LuaInterface.ToLua.CheckObject(L, 1, typeof(ChatText));
            LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
            obj.AddOnClick(arg0);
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
            // Only the instance is expected; a call with any other number of arguments fails the
            // count check and reaches the catch block.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            ChatText obj = (ChatText)LuaInterface.ToLua.CheckObject(L, 1, typeof(ChatText));
            obj.DealMoreElement();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
}
