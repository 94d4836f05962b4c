/*
 * Exposes the ScrollG component to Lua. Register declares the class, its methods and its fields on
 * a LuaState, and each static callback runs when Lua uses that name. Method callbacks check the
 * exact argument count, get the instance from slot 1 through CheckSelf, convert the remaining Lua
 * arguments to C# types and forward the call; field callbacks read or write one member. Every
 * callback catches exceptions and hands them to toluaL_exception so they surface as Lua errors. No
 * state is kept here; it all lives on the ScrollG instances, so Register has to run on a LuaState
 * before any Lua script touches ScrollG.
 */
using System;
using LuaInterface;

/// <summary>
/// Has no fields; each callback takes the raw Lua state pointer as its only parameter, so all
/// per-call data comes from the Lua stack.
/// </summary>
public class ScrollGWrap
{
    /// <summary>
    /// Every RegFunction and RegVar call has to sit between BeginClass and EndClass so that it
    /// lands on the ScrollG class.
    /// </summary>
    public static void Register(LuaState L)
    {
        // Naming ScrollRect as the base type lets Lua lookups that miss on ScrollG fall back to
        // the ScrollRect bindings, so inherited members need no wrappers here.
        L.BeginClass(typeof(ScrollG), typeof(UnityEngine.UI.ScrollRect), null);
        L.RegFunction("AddLuaItemData", AddLuaItemData);
        L.RegFunction("UpdateUP", UpdateUP);
        L.RegFunction("SetIndex", SetIndex);
        L.RegFunction("SetDownIndex", SetDownIndex);
        L.RegFunction("Init", Init);
        L.RegFunction("Clear", Clear);
        L.RegFunction("UpdateIndex", UpdateIndex);
        L.RegFunction("UpdateAllData", UpdateAllData);
        L.RegFunction("UpdateAllDataForDownToUP", UpdateAllDataForDownToUP);
        L.RegFunction("UpdateSize", UpdateSize);
        L.RegFunction("UpdatePos", UpdatePos);
        L.RegFunction("ReSetContentPos", ReSetContentPos);
        // __eq is the Lua metamethod behind ==, so Lua comparisons of two ScrollG values go
        // through op_Equality rather than raw userdata identity.
        L.RegFunction("__eq", op_Equality);
        L.RegFunction("__tostring", ToLua.op_ToString);
        // Each RegVar pairs a getter and a setter under one Lua field name: reading obj.Setter
        // calls get_Setter and assigning it calls set_Setter. Renaming an entry here changes the
        // name Lua scripts must use.
        L.RegVar("Setter", get_Setter, set_Setter);
        L.RegVar("Creater", get_Creater, set_Creater);
        L.RegVar("UpIndex", get_UpIndex, set_UpIndex);
        L.RegVar("ShowSize", get_ShowSize, set_ShowSize);
        L.RegVar("DownIndex", get_DownIndex, set_DownIndex);
        L.RegVar("MaxSize", get_MaxSize, set_MaxSize);
        L.RegVar("itemHeight", get_itemHeight, set_itemHeight);
        L.RegVar("top", get_top, set_top);
        L.RegVar("bottom", get_bottom, set_bottom);
        L.RegVar("isUp", get_isUp, set_isUp);
        L.RegVar("startY", get_startY, set_startY);
        L.RegVar("spacingY", get_spacingY, set_spacingY);
        L.RegVar("_scrollBar", get__scrollBar, set__scrollBar);
        L.RegVar("isStart", get_isStart, set_isStart);
        L.EndClass();
    }

    /// <summary>
    /// Expects the receiver of a colon call in stack slot 1 and returns it typed as ScrollG;
    /// CheckObject reports an error instead of returning when that slot holds another type.
    /// </summary>
    static ScrollG CheckSelf(IntPtr L)
    {
        return (ScrollG)ToLua.CheckObject(L, 1, typeof(ScrollG));
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int AddLuaItemData(IntPtr L)
    {
        try
        {
            // The count includes the receiver, so Lua passes exactly three values: self, an id and
            // a table.
            ToLua.CheckArgsCount(L, 3);
            ScrollG obj = CheckSelf(L);
            // The id is read as a 64-bit integer through tolua_checkint64, unlike the int
            // arguments elsewhere, which go through luaL_checknumber and a cast.
            long id = LuaDLL.tolua_checkint64(L, 2);
            LuaTable data = ToLua.CheckLuaTable(L, 3);
            obj.AddLuaItemData(id, data);
            // Returning 0 tells Lua the call produced no results, so a Lua caller that reads a
            // result gets nil.
            return 0;
        }
        catch (Exception e)
        {
            // Any exception from argument checks or from ScrollG itself is converted into a Lua
            // error for the calling script.
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int UpdateUP(IntPtr L)
    {
        try
        {
            // Only the receiver is allowed; passing any extra argument fails the count check
            // before UpdateUP runs.
            ToLua.CheckArgsCount(L, 1);
            CheckSelf(L).UpdateUP();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetIndex(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            ScrollG obj = CheckSelf(L);
            // luaL_checknumber yields a double and the cast truncates toward zero without
            // rounding, so Lua 3.9 becomes 3 and -1.5 becomes -1.
            int index = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.SetIndex(index);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetDownIndex(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            ScrollG obj = CheckSelf(L);
            // Same truncation as SetIndex: a fractional index from Lua is cut, not rounded, so
            // 4.99 arrives as 4.
            int index = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.SetDownIndex(index);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Init(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            ScrollG obj = CheckSelf(L);
            // Argument 2 has to be a Lua function; ScrollG.Init receives it as a LuaFunction
            // object, a C# handle to the Lua closure rather than a raw stack value.
            LuaFunction func = ToLua.CheckLuaFunction(L, 2);
            obj.Init(func);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Clear(IntPtr L)
    {
        try
        {
            // Like the other no-argument wrappers, this accepts only the receiver, so Clear cannot
            // be given options from Lua.
            ToLua.CheckArgsCount(L, 1);
            CheckSelf(L).Clear();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int UpdateIndex(IntPtr L)
    {
        try
        {
            // Three slots are required: self, index and count.
            ToLua.CheckArgsCount(L, 3);
            ScrollG obj = CheckSelf(L);
            int index = (int)LuaDLL.luaL_checknumber(L, 2);
            // Both numbers are truncated to int in the same way, so the pair (2.0, 5.8) reaches
            // UpdateIndex as (2, 5).
            int count = (int)LuaDLL.luaL_checknumber(L, 3);
            obj.UpdateIndex(index, count);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int UpdateAllData(IntPtr L)
    {
        try
        {
            // Only self is accepted; UpdateAllData gets no arguments from Lua.
            ToLua.CheckArgsCount(L, 1);
            CheckSelf(L).UpdateAllData();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int UpdateAllDataForDownToUP(IntPtr L)
    {
        try
        {
            // Mirrors UpdateAllData: one slot, no arguments forwarded.
            ToLua.CheckArgsCount(L, 1);
            CheckSelf(L).UpdateAllDataForDownToUP();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int UpdateSize(IntPtr L)
    {
        try
        {
            // UpdateSize, UpdatePos and ReSetContentPos below all share this shape: a one-argument
            // count check, then a direct call on the receiver.
            ToLua.CheckArgsCount(L, 1);
            CheckSelf(L).UpdateSize();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int UpdatePos(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            CheckSelf(L).UpdatePos();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int ReSetContentPos(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            CheckSelf(L).ReSetContentPos();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int op_Equality(IntPtr L)
    {
        try
        {
            // The two operands of Lua's == arrive in slots 1 and 2.
            ToLua.CheckArgsCount(L, 2);
            // ToObject reads without a type check, so an operand that is not a UnityEngine.Object
            // makes this cast throw, and the catch block turns that into a Lua error.
            UnityEngine.Object left = (UnityEngine.Object)ToLua.ToObject(L, 1);
            UnityEngine.Object right = (UnityEngine.Object)ToLua.ToObject(L, 2);
            // Uses UnityEngine.Object's overloaded ==, so a destroyed component compares equal to
            // null even though its Lua userdata still exists.
            LuaDLL.lua_pushboolean(L, left == right);
            // One result: the boolean pushed above.
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_Setter(IntPtr L)
    {
        // o is declared outside the try so the catch can see it. If the receiver is nil, ToObject
        // leaves o null and the member access fails, which gives the field-specific nil message;
        // any other failure keeps its own message.
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            // The cast to LuaBaseRef picks the Push overload for Lua references, so Lua gets back
            // the function stored in Setter rather than a wrapped C# object.
            ToLua.Push(L, (LuaBaseRef)((ScrollG)o).Setter);
            return 1;
        }
        catch (Exception e)
        {
            // A nil receiver yields a message naming the field. Otherwise the exception text is
            // passed on, for example an invalid cast when slot 1 holds something other than a
            // ScrollG.
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Setter on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_Creater(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            // Same reference push as get_Setter, returning the stored Creater function to Lua.
            ToLua.Push(L, (LuaBaseRef)((ScrollG)o).Creater);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Creater on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_UpIndex(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            // Pushed as a Lua integer; ShowSize, DownIndex and MaxSize below use the same call.
            LuaDLL.lua_pushinteger(L, ((ScrollG)o).UpIndex);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UpIndex on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ShowSize(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            LuaDLL.lua_pushinteger(L, ((ScrollG)o).ShowSize);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ShowSize on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_DownIndex(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            LuaDLL.lua_pushinteger(L, ((ScrollG)o).DownIndex);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DownIndex on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_MaxSize(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            LuaDLL.lua_pushinteger(L, ((ScrollG)o).MaxSize);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MaxSize on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_itemHeight(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            // The float is widened to double for lua_pushnumber, so a stored 0.1f reads back in
            // Lua as about 0.100000001490116.
            LuaDLL.lua_pushnumber(L, ((ScrollG)o).itemHeight);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index itemHeight on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_top(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            // Same widening as itemHeight; top, bottom, startY and spacingY all reach Lua as
            // doubles.
            LuaDLL.lua_pushnumber(L, ((ScrollG)o).top);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index top on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_bottom(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            LuaDLL.lua_pushnumber(L, ((ScrollG)o).bottom);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index bottom on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_isUp(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            // The C# bool maps directly to a Lua boolean, so Lua sees true or false, never nil.
            LuaDLL.lua_pushboolean(L, ((ScrollG)o).isUp);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isUp on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_startY(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            LuaDLL.lua_pushnumber(L, ((ScrollG)o).startY);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index startY on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_spacingY(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            LuaDLL.lua_pushnumber(L, ((ScrollG)o).spacingY);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index spacingY on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get__scrollBar(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            // Casting to UnityEngine.Object selects the Push overload for Unity objects, so Lua
            // receives the Scrollbar as Unity userdata.
            ToLua.Push(L, (UnityEngine.Object)((ScrollG)o)._scrollBar);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _scrollBar on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_isStart(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            // Read the same way as isUp, as a plain Lua boolean.
            LuaDLL.lua_pushboolean(L, ((ScrollG)o).isStart);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isStart on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_Setter(IntPtr L)
    {
        // None of the setters call CheckArgsCount; they read the object from slot 1 and the
        // assigned value from slot 2.
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            ScrollG obj = (ScrollG)o;
            // CheckLuaFunction rejects values of other types. Assigning a number or table to
            // Setter raises an error before the assignment, so the old Setter stays in place.
            obj.Setter = ToLua.CheckLuaFunction(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Setter on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_Creater(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            ScrollG obj = (ScrollG)o;
            // Same check as set_Setter: a failed type check leaves the previous Creater untouched.
            obj.Creater = ToLua.CheckLuaFunction(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Creater on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_UpIndex(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            ScrollG obj = (ScrollG)o;
            // Same truncation as the method arguments, so assigning 7.9 from Lua stores 7.
            obj.UpIndex = (int)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UpIndex on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_ShowSize(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            ScrollG obj = (ScrollG)o;
            // ShowSize follows the UpIndex pattern: truncated int, with a non-number raising an
            // error before the field changes.
            obj.ShowSize = (int)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ShowSize on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_DownIndex(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            ScrollG obj = (ScrollG)o;
            // DownIndex is stored with the same truncation; this setter does not go through the
            // SetDownIndex method.
            obj.DownIndex = (int)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DownIndex on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_MaxSize(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            ScrollG obj = (ScrollG)o;
            // MaxSize is truncated the same way, so Lua 10.5 stores 10.
            obj.MaxSize = (int)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MaxSize on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_itemHeight(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            ScrollG obj = (ScrollG)o;
            // The double from Lua is narrowed to float, keeping only about seven significant
            // digits, so 123.456789 is stored as roughly 123.4568.
            obj.itemHeight = (float)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index itemHeight on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_top(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            ScrollG obj = (ScrollG)o;
            // Same narrowing to float as itemHeight; top, bottom, startY and spacingY differ only
            // in the member they write.
            obj.top = (float)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index top on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_bottom(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            ScrollG obj = (ScrollG)o;
            obj.bottom = (float)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index bottom on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_isUp(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            ScrollG obj = (ScrollG)o;
            // The value in slot 2 is read through luaL_checkboolean; if that check fails, the
            // assignment never runs and isUp keeps its old value.
            obj.isUp = LuaDLL.luaL_checkboolean(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isUp on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_startY(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            ScrollG obj = (ScrollG)o;
            // startY is narrowed to float like the other layout numbers, so reading it back may
            // show extra digits.
            obj.startY = (float)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index startY on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_spacingY(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            ScrollG obj = (ScrollG)o;
            obj.spacingY = (float)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index spacingY on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set__scrollBar(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            ScrollG obj = (ScrollG)o;
            // CheckUnityObject verifies that the value is a Scrollbar before the cast, so
            // assigning a different component type raises an error instead of being stored.
            obj._scrollBar = (UnityEngine.UI.Scrollbar)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.UI.Scrollbar));
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _scrollBar on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_isStart(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            ScrollG obj = (ScrollG)o;
            // isStart is set exactly like isUp, taking the checked boolean from slot 2.
            obj.isStart = LuaDLL.luaL_checkboolean(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            // As with every field callback, a nil receiver gets the message naming isStart, and
            // any other failure keeps the exception's own text.
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isStart on a nil value" : e.Message);
        }
    }
}
