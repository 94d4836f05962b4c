// 替身：ToLua 的 LuaState（Lua 虚拟机、类注册、C# 对象表），基于 KeraLua 1.4.11（真实的 Lua 5.4）。
// 每个注册的 C# 函数都包在一个小的 Lua 跳板里：C# 一侧报错时由 Lua 调用 error，
// 因为 longjmp 穿过托管帧会让 .NET 进程崩溃。
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using KLua = KeraLua.Lua;
using KRegistry = KeraLua.LuaRegistry;
using KStatus = KeraLua.LuaStatus;
using KType = KeraLua.LuaType;

namespace LuaInterface
{
    /// <summary>
    /// Lua 虚拟机：按命名空间路径注册类表，管理压入 Lua 的 C# 对象
    /// </summary>
    public class LuaState
    {
        // Lua 侧的辅助：跳板、类表（查找沿基类向上）、按 id 缓存 userdata 的弱表
        const string Prelude = @"
local rawget, error, setmetatable, tostring = rawget, error, setmetatable, tostring
local H = { traceback = debug.traceback, ubox = setmetatable({}, { __mode = 'v' }) }
local function check(ok, ...)
    if not ok then error((...), 2) end
    return ...
end
function H.wrap(f)
    return function(...) return check(f(...)) end
end
function H.class(gc, tostr)
    local cls = { ['.get'] = {}, ['.set'] = {}, __gc = gc, __tostring = tostr }
    local function index(t, k)
        local c = cls
        repeat
            local v = rawget(c, k)
            if v ~= nil then return v end
            v = rawget(c, '.get')[k]
            if v then return v(t) end
            c = rawget(c, '.base')
        until c == nil
    end
    local function newindex(t, k, v)
        local c = cls
        repeat
            local s = rawget(c, '.set')[k]
            if s then return s(t, v) end
            c = rawget(c, '.base')
        until c == nil
        error('field or property ' .. tostring(k) .. ' does not exist', 2)
    end
    cls.__index, cls.__newindex = index, newindex
    return setmetatable(cls, { __index = index, __newindex = newindex })
end
return H";

        static readonly Dictionary<IntPtr, LuaState> s_States = new Dictionary<IntPtr, LuaState>();
        // 所有注册过的 C# 函数（保持存活）；Lua 里的闭包以下标作上值经 Dispatch 调用
        static readonly List<LuaCSFunction> s_Functions = new List<LuaCSFunction>();
        static readonly KeraLua.LuaFunction s_Dispatch = Dispatch;

        /// <summary>
        /// 主线程的原生指针
        /// </summary>
        public IntPtr L;
        KLua m_Lua;
        int m_Wrap, m_NewClass, m_Traceback, m_Ubox, m_Gc, m_ToString;
        int m_Current = -1;
        readonly Dictionary<Type, int> m_Classes = new Dictionary<Type, int>();
        readonly Dictionary<Type, int> m_MetaCache = new Dictionary<Type, int>();
        readonly Dictionary<int, object> m_Objects = new Dictionary<int, object>();
        readonly Dictionary<object, int> m_Ids = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        int m_NextId;

        public LuaState()
        {
            m_Lua = new KLua(true);
            L = m_Lua.Handle;
            s_States[L] = this;
            if (m_Lua.LoadBuffer(Encoding.UTF8.GetBytes(Prelude), "=tolua") != KStatus.OK || m_Lua.PCall(0, 1, 0) != KStatus.OK)
                throw new LuaException(LuaDLL.ToStr(m_Lua, -1));
            m_Wrap = HelperRef("wrap");
            m_NewClass = HelperRef("class");
            m_Traceback = HelperRef("traceback");
            m_Ubox = HelperRef("ubox");
            m_Lua.Pop(1);
            PushFunction(Collect);
            m_Gc = m_Lua.Ref(KRegistry.Index);
            PushFunction(ToLua.op_ToString);
            m_ToString = m_Lua.Ref(KRegistry.Index);
            GetClass(typeof(object));
            PushFunction(TypeOf);
            m_Lua.SetGlobal("typeof");
        }

        /// <summary>
        /// Lua 的 typeof(类表)：BeginClass 注册的类的 System.Type
        /// </summary>
        static int TypeOf(IntPtr L)
        {
            KLua l = KLua.FromIntPtr(L);
            LuaState state = Get(L);
            foreach (KeyValuePair<Type, int> kv in state.m_Classes)
            {
                state.PushRef(l, kv.Value);
                bool same = l.RawEqual(1, -1);
                l.Pop(1);
                if (same)
                {
                    ToLua.PushObject(L, kv.Key);
                    return 1;
                }
            }
            throw new LuaException("bad argument #1 to 'typeof' (class table expected, got " + LuaDLL.TypeName(l, 1) + ")");
        }

        int HelperRef(string name)
        {
            LuaDLL.PushStr(m_Lua, name);
            m_Lua.RawGet(-2);
            return m_Lua.Ref(KRegistry.Index);
        }

        /// <summary>
        /// 由原生指针（主线程或协程）找到 LuaState
        /// </summary>
        internal static LuaState Get(IntPtr L)
        {
            LuaState state;
            if (!s_States.TryGetValue(L, out state))
                s_States.TryGetValue(KLua.FromIntPtr(L).MainThread.Handle, out state);
            return state;
        }

        internal int Traceback
        {
            get { return m_Traceback; }
        }

        internal void PushRef(KLua l, int reference)
        {
            l.RawGetInteger(KRegistry.Index, reference);
        }

        /// <summary>
        /// 执行一段 Lua 代码，出错抛 LuaException（带 traceback）
        /// </summary>
        public void DoString(string chunk, string chunkName = "LuaState.DoString")
        {
            int top = m_Lua.GetTop();
            PushRef(m_Lua, m_Traceback);
            KStatus status = m_Lua.LoadBuffer(Encoding.UTF8.GetBytes(chunk), "@" + chunkName);
            if (status == KStatus.OK)
                status = m_Lua.PCall(0, 0, top + 1);
            if (status != KStatus.OK)
            {
                string err = LuaDLL.ToStr(m_Lua, -1);
                m_Lua.SetTop(top);
                throw new LuaException(err);
            }
            m_Lua.SetTop(top);
        }

        /// <summary>
        /// 启动：标准库已在构造时打开；像 ToLua 一样让 Lua 的 print 写进 Unity 日志
        /// </summary>
        public void Start()
        {
            const string print = "local log = ... print = function(...) local t = table.pack(...) for i = 1, t.n do t[i] = tostring(t[i]) end log(table.concat(t, '\\t')) end";
            m_Lua.LoadBuffer(Encoding.UTF8.GetBytes(print), "=tolua.print");
            PushFunction(L =>
            {
                UnityEngine.Debug.Log(ToLua.ToString(L, 1));
                return 0;
            });
            m_Lua.PCall(1, 0, 0);
        }

        /// <summary>
        /// 按 "a.b.c" 取全局表，没有则返回 null
        /// </summary>
        public LuaTable GetTable(string fullPath, bool beLogMiss = true)
        {
            return PushPath(fullPath, KType.Table, beLogMiss) ? new LuaTable(m_Lua.Ref(KRegistry.Index), this) : null;
        }

        /// <summary>
        /// 按 "a.b.c" 取全局函数，没有则返回 null
        /// </summary>
        public LuaFunction GetFunction(string fullPath, bool beLogMiss = true)
        {
            // A new registry reference and a new LuaFunction are made on every call, and the path
            // is walked each time. ToLua instead caches functions by name and returns the cached
            // one with an added reference.
            return PushPath(fullPath, KType.Function, beLogMiss) ? new LuaFunction(m_Lua.Ref(KRegistry.Index), this) : null;
        }

        /// <summary>
        /// 沿路径从全局表逐级 rawget；找到 type 类型的值时只把它留在栈顶
        /// </summary>
        bool PushPath(string fullPath, KType type, bool beLogMiss)
        {
            int top = m_Lua.GetTop();
            m_Lua.PushGlobalTable();
            string[] parts = fullPath.Split('.');
            for (int i = 0; i < parts.Length && m_Lua.Type(-1) == KType.Table; i++)
            {
                LuaDLL.PushStr(m_Lua, parts[i]);
                m_Lua.RawGet(-2);
                m_Lua.Remove(-2);
                if (i == parts.Length - 1 && m_Lua.Type(-1) == type)
                    return true;
            }
            m_Lua.SetTop(top);
            if (beLogMiss)
                UnityEngine.Debug.LogWarning("Lua " + type + " not exists: " + fullPath);
            return false;
        }

        /// <summary>
        /// 打开（或新建）类型 t 的类表，放到其命名空间路径下，名字为 name ?? t.Name；基类没有注册时先建一个空类表
        /// </summary>
        public int BeginClass(Type t, Type baseType, string name = null)
        {
            int cls = GetClass(t);
            PushRef(m_Lua, cls);
            if (baseType != null)
            {
                LuaDLL.PushStr(m_Lua, ".base");
                PushRef(m_Lua, GetClass(baseType));
                m_Lua.RawSet(-3);
            }
            // ToLua puts a class into the module table opened by BeginModule. Here the path comes
            // from t.Namespace, and each missing level is created under the global table. A type C
            // in namespace A.B therefore ends up as the global A.B.C, or as A.B plus the given
            // name.
            m_Lua.PushGlobalTable();
            if (!string.IsNullOrEmpty(t.Namespace))
            {
                foreach (string part in t.Namespace.Split('.'))
                {
                    LuaDLL.PushStr(m_Lua, part);
                    m_Lua.RawGet(-2);
                    if (m_Lua.Type(-1) != KType.Table)
                    {
                        m_Lua.Pop(1);
                        m_Lua.NewTable();
                        LuaDLL.PushStr(m_Lua, part);
                        m_Lua.PushCopy(-2);
                        m_Lua.RawSet(-4);
                    }
                    m_Lua.Remove(-2);
                }
            }
            LuaDLL.PushStr(m_Lua, name ?? t.Name);
            m_Lua.PushCopy(-3);
            m_Lua.RawSet(-3);
            m_Lua.Pop(2);
            m_Current = cls;
            m_MetaCache.Clear();
            return cls;
        }

        public void EndClass()
        {
            m_Current = -1;
        }

        /// <summary>
        /// 类的函数（含 New、静态函数与 __eq 等元方法）
        /// </summary>
        public void RegFunction(string name, LuaCSFunction fn)
        {
            PushRef(m_Lua, m_Current);
            LuaDLL.PushStr(m_Lua, name);
            PushFunction(fn);
            m_Lua.RawSet(-3);
            m_Lua.Pop(1);
        }

        /// <summary>
        /// 属性/字段：读取调用 get(self)，赋值调用 set(self, v)；set 为 null 表示只读
        /// </summary>
        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            PushRef(m_Lua, m_Current);
            SetAccessor(".get", name, get);
            if (set != null)
                SetAccessor(".set", name, set);
            m_Lua.Pop(1);
        }

        void SetAccessor(string table, string name, LuaCSFunction fn)
        {
            LuaDLL.PushStr(m_Lua, table);
            m_Lua.RawGet(-2);
            LuaDLL.PushStr(m_Lua, name);
            PushFunction(fn);
            m_Lua.RawSet(-3);
            m_Lua.Pop(1);
        }

        /// <summary>
        /// 类型 t 的类表（注册表引用），没有则新建，连同它的基类链（查找经基类走到已注册的 wrap）
        /// </summary>
        int GetClass(Type t)
        {
            int cls;
            if (!m_Classes.TryGetValue(t, out cls))
            {
                PushRef(m_Lua, m_NewClass);
                PushRef(m_Lua, m_Gc);
                PushRef(m_Lua, m_ToString);
                m_Lua.Call(2, 1);
                cls = m_Lua.Ref(KRegistry.Index);
                m_Classes[t] = cls;
                if (t.BaseType != null)
                {
                    PushRef(m_Lua, cls);
                    LuaDLL.PushStr(m_Lua, ".base");
                    PushRef(m_Lua, GetClass(t.BaseType));
                    m_Lua.RawSet(-3);
                    m_Lua.Pop(1);
                }
            }
            return cls;
        }

        /// <summary>
        /// 压入经跳板包装的 C# 函数
        /// </summary>
        void PushFunction(LuaCSFunction fn)
        {
            s_Functions.Add(fn);
            PushRef(m_Lua, m_Wrap);
            m_Lua.PushInteger(s_Functions.Count - 1);
            m_Lua.PushCClosure(s_Dispatch, 1);
            m_Lua.Call(1, 1);
        }

        /// <summary>
        /// 所有 C# 函数的原生入口：第一个返回值是成功标志，失败时第二个是消息，由跳板在 Lua 里抛错
        /// </summary>
        static int Dispatch(IntPtr L)
        {
            KLua l = KLua.FromIntPtr(L);
            int n;
            try
            {
                n = s_Functions[(int)l.ToInteger(KLua.UpValueIndex(1))](L);
            }
            catch (Exception e)
            {
                n = LuaDLL.toluaL_exception(L, e);
            }
            // ToLua pushes each delegate to Lua as its own C function. Here every delegate enters
            // through this one function, which picks the delegate by its upvalue index and puts a
            // flag under the results. For example, n = 2 turns r1, r2 into true, r1, r2 and
            // returns 3. A negative n is taken to leave a message on top, and it becomes false,
            // message.
            if (n < 0)
            {
                l.PushBoolean(false);
                l.Insert(-2);
                return 2;
            }
            l.PushBoolean(true);
            l.Insert(-(n + 1));
            return n + 1;
        }

        /// <summary>
        /// 压入 C# 对象：同一对象总是同一个 userdata；元表为其类型或最近的已注册基类的类表
        /// </summary>
        internal void PushObject(KLua l, object o)
        {
            int id;
            PushRef(l, m_Ubox);
            if (m_Ids.TryGetValue(o, out id))
            {
                if (l.RawGetInteger(-1, id) == KType.UserData)
                {
                    l.Remove(-2);
                    return;
                }
                l.Pop(1);
            }
            // 新 id 先记好再分配内存：分配可能触发 GC，旧 userdata 的 __gc 不能抹掉新映射
            id = ++m_NextId;
            m_Objects[id] = o;
            m_Ids[o] = id;
            Marshal.WriteInt32(l.NewUserData(sizeof(int)), id);
            PushRef(l, GetMeta(o.GetType()));
            l.SetMetaTable(-2);
            l.PushCopy(-1);
            l.RawSetInteger(-3, id);
            l.Remove(-2);
        }

        int GetMeta(Type t)
        {
            int cls;
            if (m_MetaCache.TryGetValue(t, out cls))
                return cls;
            Type k = t;
            while (!m_Classes.TryGetValue(k, out cls))
                k = k.BaseType ?? typeof(object);
            m_MetaCache[t] = cls;
            return cls;
        }

        /// <summary>
        /// userdata 背后的 C# 对象，不是对象则为 null
        /// </summary>
        internal object ToObject(KLua l, int idx)
        {
            object o = null;
            if (l.Type(idx) == KType.UserData)
                m_Objects.TryGetValue(Marshal.ReadInt32(l.ToUserData(idx)), out o);
            return o;
        }

        /// <summary>
        /// userdata 的 __gc：从对象表移除
        /// </summary>
        static int Collect(IntPtr L)
        {
            KLua l = KLua.FromIntPtr(L);
            LuaState state = Get(L);
            int id = Marshal.ReadInt32(l.ToUserData(1));
            object o;
            if (state.m_Objects.Remove(id, out o) && state.m_Ids.TryGetValue(o, out int cur) && cur == id)
                state.m_Ids.Remove(o);
            return 0;
        }
    }
}
