// 替身：ToLua 的 LuaDLL（原生 Lua 接口的 C# 门面）、LuaTypes、LuaCSFunction、MonoPInvokeCallbackAttribute、LuaException。
// 基于 KeraLua 1.4.11（真实的 Lua 5.4）。检查失败一律抛 C# 异常：
// wrap 的 catch 交给 toluaL_exception，再由 LuaState 的 Lua 跳板抛出 Lua 错误（绝不在 C# 回调里 longjmp）。
using System;
using System.Runtime.InteropServices;
using System.Text;
using KLua = KeraLua.Lua;
using KType = KeraLua.LuaType;

namespace LuaInterface
{
    /// <summary>
    /// Lua 调用的 C# 函数：参数在栈 1..n，返回压入的结果个数
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int LuaCSFunction(IntPtr L);

    /// <summary>
    /// 标记（IL2CPP/AOT 用），此处无行为
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type t)
        {
        }
    }

    /// <summary>
    /// Lua 值的类型，取值同 Lua 5.4
    /// </summary>
    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8,
    }

    /// <summary>
    /// Lua 错误（脚本出错，或参数检查失败）
    /// </summary>
    public class LuaException : Exception
    {
        public LuaException(string msg) : base(msg)
        {
        }
    }

    public static class LuaDLL
    {
        /// <summary>
        /// 取 L（主线程或协程）对应的 KeraLua 对象
        /// </summary>
        internal static KLua K(IntPtr L)
        {
            return KLua.FromIntPtr(L);
        }

        /// <summary>
        /// 压入 UTF-8 字符串，null 压 nil
        /// </summary>
        internal static void PushStr(KLua l, string s)
        {
            if (s == null)
                l.PushNil();
            else
                l.PushBuffer(Encoding.UTF8.GetBytes(s));
        }

        internal static string ToStr(KLua l, int idx)
        {
            byte[] b = l.ToBuffer(idx, false);
            return b == null ? null : Encoding.UTF8.GetString(b);
        }

        internal static string TypeName(KLua l, int idx)
        {
            return l.TypeName(l.Type(idx));
        }

        public static int lua_gettop(IntPtr L)
        {
            return K(L).GetTop();
        }

        public static LuaTypes lua_type(IntPtr L, int idx)
        {
            return (LuaTypes)(int)K(L).Type(idx);
        }

        public static double lua_tonumber(IntPtr L, int idx)
        {
            return K(L).ToNumber(idx);
        }

        public static bool lua_toboolean(IntPtr L, int idx)
        {
            return K(L).ToBoolean(idx);
        }

        /// <summary>
        /// Like Lua's own check, this accepts numbers and numeric strings. On failure, though, it
        /// throws a C# LuaException instead of raising a Lua error, so the calling wrapper must
        /// catch it.
        /// </summary>
        public static double luaL_checknumber(IntPtr L, int idx)
        {
            KLua l = K(L);
            if (!l.IsNumber(idx))
                throw new LuaException(string.Format("bad argument #{0} (number expected, got {1})", idx, TypeName(l, idx)));
            return l.ToNumber(idx);
        }

        public static bool luaL_checkboolean(IntPtr L, int idx)
        {
            KLua l = K(L);
            if (l.Type(idx) != KType.Boolean)
                throw new LuaException(string.Format("bad argument #{0} (boolean expected, got {1})", idx, TypeName(l, idx)));
            return l.ToBoolean(idx);
        }

        public static void lua_pushnumber(IntPtr L, double n)
        {
            K(L).PushNumber(n);
        }

        public static void lua_pushinteger(IntPtr L, long n)
        {
            K(L).PushInteger(n);
        }

        public static void lua_pushboolean(IntPtr L, bool b)
        {
            K(L).PushBoolean(b);
        }

        public static void lua_pushstring(IntPtr L, string s)
        {
            PushStr(K(L), s);
        }

        /// <summary>
        /// 抛出错误：在 wrap 的 try 里抛 LuaException，由其 catch 转成 Lua 错误
        /// </summary>
        public static int luaL_throw(IntPtr L, string msg)
        {
            throw new LuaException(msg);
        }

        /// <summary>
        /// 把 C# 异常交给 Lua：压入消息并返回 -1，跳板见此标记后在 Lua 里 error(msg)
        /// </summary>
        public static int toluaL_exception(IntPtr L, Exception e, string msg = null)
        {
            // ToLua's version raises the Lua error itself. This one only pushes the message and
            // returns -1, and the wrapper raises the error later, back in Lua.
            PushStr(K(L), msg ?? e.Message);
            return -1;
        }

        public static long tolua_checkint64(IntPtr L, int idx)
        {
            KLua l = K(L);
            if (l.IsInteger(idx))
                return l.ToInteger(idx);
            double d = l.ToNumber(idx);
            if (l.Type(idx) != KType.Number || d != Math.Floor(d))
                throw new LuaException(string.Format("bad argument #{0} (int64 expected, got {1})", idx, TypeName(l, idx)));
            return (long)d;
        }

        public static ulong tolua_checkuint64(IntPtr L, int idx)
        {
            return unchecked((ulong)tolua_checkint64(L, idx));
        }

        public static long tolua_toint64(IntPtr L, int idx)
        {
            KLua l = K(L);
            return l.IsInteger(idx) ? l.ToInteger(idx) : (long)l.ToNumber(idx);
        }

        public static ulong tolua_touint64(IntPtr L, int idx)
        {
            return unchecked((ulong)tolua_toint64(L, idx));
        }

        public static void tolua_pushint64(IntPtr L, long n)
        {
            K(L).PushInteger(n);
        }

        /// <summary>
        /// uint64 按位存为 Lua 整数，与 tolua_touint64 往返
        /// </summary>
        public static void tolua_pushuint64(IntPtr L, ulong n)
        {
            K(L).PushInteger(unchecked((long)n));
        }
    }
}
