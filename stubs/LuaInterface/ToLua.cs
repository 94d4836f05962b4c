// 替身：ToLua 的 ToLua（压栈、读取、检查）与 TypeChecker，基于 KeraLua 1.4.11（真实的 Lua 5.4）。
// C# 对象是 full userdata（对象表里的 id）；Vector2/Vector3/Color 是 Lua 表 {x,y[,z]} / {r,g,b,a}；
// byte[]、char[] 是 Lua 字符串，其它数组是从 1 开始的 Lua 表；long/ulong 是 Lua 整数。
using System;
using KLua = KeraLua.Lua;
using KRegistry = KeraLua.LuaRegistry;
using KType = KeraLua.LuaType;

namespace LuaInterface
{
    public static class ToLua
    {
        static KLua K(IntPtr L)
        {
            return LuaDLL.K(L);
        }

        static LuaException Expected(KLua l, int idx, string what)
        {
            return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", idx, what, LuaDLL.TypeName(l, idx)));
        }

        /// <summary>
        /// __tostring：对象的 ToString()
        /// </summary>
        public static int op_ToString(IntPtr L)
        {
            object o = ToObject(L, 1);
            LuaDLL.lua_pushstring(L, o != null ? o.ToString() : "null");
            return 1;
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int c = LuaDLL.lua_gettop(L);
            if (c != count)
                throw new LuaException(string.Format("no overload for method takes '{0}' arguments", c));
        }

        public static object ToObject(IntPtr L, int idx)
        {
            return LuaState.Get(L).ToObject(K(L), idx);
        }

        /// <summary>
        /// 参数 idx 上类型为 t 的对象；nil 为 null，类型不符抛错
        /// </summary>
        public static object CheckObject(IntPtr L, int idx, Type t)
        {
            KLua l = K(L);
            if (l.IsNoneOrNil(idx))
                return null;
            object o = ToObject(L, idx);
            if (o == null || !t.IsInstanceOfType(o))
                throw Expected(l, idx, t.FullName);
            return o;
        }

        /// <summary>
        /// 同 CheckObject，已销毁的 Unity 对象为 null
        /// </summary>
        public static object CheckUnityObject(IntPtr L, int idx, Type t)
        {
            UnityEngine.Object o = (UnityEngine.Object)CheckObject(L, idx, t);
            return o == null ? null : o;
        }

        /// <summary>
        /// 任意 Lua 值转 C# 对象：数字为 double，表为 LuaTable，函数为 LuaFunction
        /// </summary>
        public static object ToVarObject(IntPtr L, int idx)
        {
            return ToAny(K(L), idx, typeof(object));
        }

        public static string CheckString(IntPtr L, int idx)
        {
            KLua l = K(L);
            if (l.IsNoneOrNil(idx))
                return null;
            if (l.IsString(idx))
                return LuaDLL.ToStr(l, idx);
            string s = ToObject(L, idx) as string;
            if (s == null)
                throw Expected(l, idx, "string");
            return s;
        }

        public static string ToString(IntPtr L, int idx)
        {
            KLua l = K(L);
            return l.IsString(idx) ? LuaDLL.ToStr(l, idx) : null;
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int idx)
        {
            KLua l = K(L);
            if (l.IsNoneOrNil(idx))
                return null;
            if (l.Type(idx) != KType.Function)
                throw Expected(l, idx, "function");
            return ToLuaFunction(L, idx);
        }

        public static LuaFunction ToLuaFunction(IntPtr L, int idx)
        {
            KLua l = K(L);
            l.PushCopy(idx);
            return new LuaFunction(l.Ref(KRegistry.Index), LuaState.Get(L));
        }

        public static LuaTable CheckLuaTable(IntPtr L, int idx)
        {
            KLua l = K(L);
            if (l.IsNoneOrNil(idx))
                return null;
            if (l.Type(idx) != KType.Table)
                throw Expected(l, idx, "table");
            l.PushCopy(idx);
            return new LuaTable(l.Ref(KRegistry.Index), LuaState.Get(L));
        }

        /// <summary>
        /// Lua 字符串按原样转字节
        /// </summary>
        public static byte[] CheckByteBuffer(IntPtr L, int idx)
        {
            return (byte[])CheckValue(L, idx, typeof(byte[]), "string");
        }

        public static char[] CheckCharBuffer(IntPtr L, int idx)
        {
            return (char[])CheckValue(L, idx, typeof(char[]), "string");
        }

        public static T[] CheckNumberArray<T>(IntPtr L, int idx)
        {
            return (T[])CheckValue(L, idx, typeof(T[]), "table");
        }

        public static T[] CheckObjectArray<T>(IntPtr L, int idx)
        {
            return (T[])CheckValue(L, idx, typeof(T[]), "table");
        }

        static object CheckValue(IntPtr L, int idx, Type t, string what)
        {
            KLua l = K(L);
            if (l.IsNoneOrNil(idx))
                return null;
            if (!TypeChecker.CheckType(l, idx, t))
                throw Expected(l, idx, what);
            return ToAny(l, idx, t);
        }

        public static UnityEngine.Vector2 ToVector2(IntPtr L, int idx)
        {
            KLua l = K(L);
            return new UnityEngine.Vector2(Field(l, idx, "x"), Field(l, idx, "y"));
        }

        public static UnityEngine.Vector3 ToVector3(IntPtr L, int idx)
        {
            KLua l = K(L);
            return new UnityEngine.Vector3(Field(l, idx, "x"), Field(l, idx, "y"), Field(l, idx, "z"));
        }

        public static UnityEngine.Color ToColor(IntPtr L, int idx)
        {
            KLua l = K(L);
            return new UnityEngine.Color(Field(l, idx, "r"), Field(l, idx, "g"), Field(l, idx, "b"), Field(l, idx, "a"));
        }

        static float Field(KLua l, int idx, string key)
        {
            idx = l.AbsIndex(idx);
            if (l.Type(idx) != KType.Table)
                return 0;
            LuaDLL.PushStr(l, key);
            l.RawGet(idx);
            float f = (float)l.ToNumber(-1);
            l.Pop(1);
            return f;
        }

        static void SetField(KLua l, string key, float v)
        {
            LuaDLL.PushStr(l, key);
            l.PushNumber(v);
            l.RawSet(-3);
        }

        public static void PushObject(IntPtr L, object o)
        {
            if (o == null)
                K(L).PushNil();
            else
                LuaState.Get(L).PushObject(K(L), o);
        }

        public static void PushValue(IntPtr L, ValueType v)
        {
            PushObject(L, v);
        }

        public static void Push(IntPtr L, UnityEngine.Object o)
        {
            PushObject(L, o == null ? null : o);
        }

        public static void Push(IntPtr L, Delegate d)
        {
            PushObject(L, d);
        }

        public static void Push(IntPtr L, Enum e)
        {
            PushObject(L, e);
        }

        public static void Push(IntPtr L, LuaBaseRef r)
        {
            if (r == null)
                K(L).PushNil();
            else
                r.PushSelf(K(L));
        }

        public static void Push(IntPtr L, Array array)
        {
            KLua l = K(L);
            if (array == null)
                l.PushNil();
            else if (array is byte[])
                l.PushBuffer((byte[])array);
            else if (array is char[])
                LuaDLL.PushStr(l, new string((char[])array));
            else
            {
                // Any other array becomes a new 1-based Lua table that holds copies of the
                // elements, so changes made in Lua do not reach the C# array. ToLua itself pushes
                // such arrays as userdata that wrap the C# array.
                l.CreateTable(array.Length, 0);
                for (int i = 0; i < array.Length; i++)
                {
                    PushAny(L, array.GetValue(i));
                    l.RawSetInteger(-2, i + 1);
                }
            }
        }

        public static void Push(IntPtr L, UnityEngine.Vector2 v)
        {
            KLua l = K(L);
            // Vectors and colours here are plain tables with no metatable, so Lua-side methods and
            // operators such as v + w do not exist. ToLua gives them the metatables of its Lua
            // Vector2, Vector3 and Color classes.
            l.CreateTable(0, 2);
            SetField(l, "x", v.x);
            SetField(l, "y", v.y);
        }

        public static void Push(IntPtr L, UnityEngine.Vector3 v)
        {
            KLua l = K(L);
            l.CreateTable(0, 3);
            SetField(l, "x", v.x);
            SetField(l, "y", v.y);
            SetField(l, "z", v.z);
        }

        public static void Push(IntPtr L, UnityEngine.Color c)
        {
            KLua l = K(L);
            l.CreateTable(0, 4);
            SetField(l, "r", c.r);
            SetField(l, "g", c.g);
            SetField(l, "b", c.b);
            SetField(l, "a", c.a);
        }

        /// <summary>
        /// 按运行时类型压入任意 C# 值（LuaFunction 调用的参数、数组元素）
        /// </summary>
        internal static void PushAny(IntPtr L, object o)
        {
            KLua l = K(L);
            if (o == null)
                l.PushNil();
            else if (o is bool)
                l.PushBoolean((bool)o);
            else if (o is string)
                LuaDLL.PushStr(l, (string)o);
            else if (o is float || o is double || o is decimal)
                l.PushNumber(Convert.ToDouble(o));
            else if (o is ulong)
                LuaDLL.tolua_pushuint64(L, (ulong)o);
            else if (o.GetType().IsPrimitive && !(o is char) && !(o is IntPtr))
                l.PushInteger(Convert.ToInt64(o));
            else if (o is UnityEngine.Vector2)
                Push(L, (UnityEngine.Vector2)o);
            else if (o is UnityEngine.Vector3)
                Push(L, (UnityEngine.Vector3)o);
            else if (o is UnityEngine.Color)
                Push(L, (UnityEngine.Color)o);
            else if (o is LuaBaseRef)
                Push(L, (LuaBaseRef)o);
            else if (o is Array)
                Push(L, (Array)o);
            else if (o is UnityEngine.Object)
                Push(L, (UnityEngine.Object)o);
            else
                PushObject(L, o);
        }

        /// <summary>
        /// 把 idx 上的 Lua 值按类型 t 转成 C# 值（调用前已由 TypeChecker 判定可转）
        /// </summary>
        internal static object ToAny(KLua l, int idx, Type t)
        {
            IntPtr L = l.Handle;
            switch (l.Type(idx))
            {
                case KType.Boolean:
                    return l.ToBoolean(idx);
                case KType.Number:
                    if (t == typeof(long) || t == typeof(ulong))
                        return t == typeof(long) ? (object)LuaDLL.tolua_toint64(L, idx) : LuaDLL.tolua_touint64(L, idx);
                    if (t == typeof(float))
                        return (float)l.ToNumber(idx);
                    if (t == typeof(object) || t == typeof(double))
                        return l.ToNumber(idx);
                    return Convert.ChangeType((long)l.ToNumber(idx), t);
                case KType.String:
                    if (t == typeof(byte[]))
                        return l.ToBuffer(idx, false);
                    string s = LuaDLL.ToStr(l, idx);
                    return t == typeof(char[]) ? s.ToCharArray() : s;
                case KType.Function:
                    // CheckType accepts a Lua function for any delegate type, but this still
                    // returns a LuaFunction and not a delegate. ToLua builds the delegate through
                    // its DelegateFactory.
                    return ToLuaFunction(L, idx);
                case KType.UserData:
                    return ToObject(L, idx);
                case KType.Table:
                    if (t == typeof(UnityEngine.Vector2))
                        return ToVector2(L, idx);
                    if (t == typeof(UnityEngine.Vector3))
                        return ToVector3(L, idx);
                    if (t == typeof(UnityEngine.Color))
                        return ToColor(L, idx);
                    if (t.IsArray)
                    {
                        idx = l.AbsIndex(idx);
                        Type e = t.GetElementType();
                        Array array = Array.CreateInstance(e, (int)l.RawLen(idx));
                        for (int i = 0; i < array.Length; i++)
                        {
                            l.RawGetInteger(idx, i + 1);
                            array.SetValue(ToAny(l, -1, e), i);
                            l.Pop(1);
                        }
                        return array;
                    }
                    return CheckLuaTable(L, idx);
            }
            return t.IsValueType ? Activator.CreateInstance(t) : null;
        }
    }

    public static class TypeChecker
    {
        /// <summary>
        /// 从 begin 起的各参数是否都能转成对应类型（用来挑重载，不符返回 false）
        /// </summary>
        public static bool CheckTypes(IntPtr L, int begin, params Type[] types)
        {
            KLua l = LuaDLL.K(L);
            for (int i = 0; i < types.Length; i++)
            {
                if (!CheckType(l, begin + i, types[i]))
                    return false;
            }
            return true;
        }

        internal static bool CheckType(KLua l, int idx, Type t)
        {
            if (t == typeof(object))
                return true;
            switch (l.Type(idx))
            {
                case KType.None:
                case KType.Nil:
                    return !t.IsValueType;
                case KType.Number:
                    return t.IsPrimitive && t != typeof(bool) && t != typeof(char) && t != typeof(IntPtr);
                case KType.String:
                    return t == typeof(string) || t == typeof(byte[]) || t == typeof(char[]);
                case KType.Boolean:
                    return t == typeof(bool);
                case KType.Function:
                    return t == typeof(LuaFunction) || t.BaseType == typeof(MulticastDelegate);
                case KType.Table:
                    if (t == typeof(UnityEngine.Vector2) || t == typeof(UnityEngine.Vector3))
                        return HasNumber(l, idx, "x");
                    if (t == typeof(UnityEngine.Color))
                        return HasNumber(l, idx, "r");
                    return t.IsArray || t == typeof(LuaTable);
                case KType.UserData:
                    object o = LuaState.Get(l.Handle).ToObject(l, idx);
                    return o != null && t.IsInstanceOfType(o);
            }
            return false;
        }

        static bool HasNumber(KLua l, int idx, string key)
        {
            idx = l.AbsIndex(idx);
            LuaDLL.PushStr(l, key);
            l.RawGet(idx);
            bool b = l.Type(-1) == KType.Number;
            l.Pop(1);
            return b;
        }
    }
}
