// 替身：ToLua 的 LuaBaseRef、LuaFunction、LuaTable、LuaOut<T>（Lua 值的注册表引用），基于 KeraLua 1.4.11。
using System;
using System.Collections.Generic;
using KLua = KeraLua.Lua;
using KRegistry = KeraLua.LuaRegistry;
using KStatus = KeraLua.LuaStatus;

namespace LuaInterface
{
    /// <summary>
    /// "out" 参数的重载标记（TypeChecker 里与 nil 相符）
    /// </summary>
    public class LuaOut<T>
    {
    }

    /// <summary>
    /// 对 Lua 值的注册表引用
    /// </summary>
    public abstract class LuaBaseRef : IDisposable
    {
        protected int reference;
        protected LuaState luaState;

        protected LuaBaseRef(int reference, LuaState state)
        {
            this.reference = reference;
            luaState = state;
        }

        internal void PushSelf(KLua l)
        {
            luaState.PushRef(l, reference);
        }

        /// <summary>
        /// 释放引用，可重复调用
        /// </summary>
        public virtual void Dispose()
        {
            if (reference > 0)
                LuaDLL.K(luaState.L).Unref(KRegistry.Index, reference);
            reference = -1;
        }
    }

    public class LuaFunction : LuaBaseRef
    {
        int m_BeginTop;

        public LuaFunction(int reference, LuaState state) : base(reference, state)
        {
        }

        KLua K
        {
            get { return LuaDLL.K(luaState.L); }
        }

        /// <summary>
        /// 调用，丢弃结果；Lua 出错抛 LuaException
        /// </summary>
        public void Call(params object[] args)
        {
            int top = Begin();
            foreach (object a in args)
                ToLua.PushAny(luaState.L, a);
            Invoke(top);
            K.SetTop(top);
        }

        /// <summary>
        /// 调用并取第一个结果，转成 R
        /// </summary>
        public R Invoke<T1, R>(T1 arg1)
        {
            int top = Begin();
            ToLua.PushAny(luaState.L, arg1);
            Invoke(top);
            object r = K.GetTop() > top + 1 ? ToLua.ToAny(K, top + 2, typeof(R)) : null;
            K.SetTop(top);
            return r == null ? default(R) : (R)r;
        }

        /// <summary>
        /// 调用并取全部结果（数字为 double，表为 LuaTable）
        /// </summary>
        public object[] LazyCall(params object[] args)
        {
            int top = Begin();
            foreach (object a in args)
                ToLua.PushAny(luaState.L, a);
            Invoke(top);
            List<object> results = new List<object>();
            for (int i = top + 2; i <= K.GetTop(); i++)
                results.Add(ToLua.ToAny(K, i, typeof(object)));
            K.SetTop(top);
            return results.ToArray();
        }

        public void BeginPCall()
        {
            // The stub keeps one saved top per function, so a second BeginPCall before EndPCall
            // overwrites it. ToLua's LuaFunction keeps a stack of saved tops, which allows nested
            // calls.
            m_BeginTop = Begin();
        }

        public void Push(int n)
        {
            K.PushInteger(n);
        }

        public void Push(object o)
        {
            ToLua.PushAny(luaState.L, o);
        }

        public void PCall()
        {
            Invoke(m_BeginTop);
        }

        public void EndPCall()
        {
            K.SetTop(m_BeginTop);
        }

        /// <summary>
        /// 压入 traceback 与函数，返回原栈顶
        /// </summary>
        int Begin()
        {
            KLua l = K;
            int top = l.GetTop();
            luaState.PushRef(l, luaState.Traceback);
            PushSelf(l);
            return top;
        }

        void Invoke(int top)
        {
            KLua l = K;
            if (l.PCall(l.GetTop() - top - 2, -1, top + 1) != KStatus.OK)
            {
                string err = LuaDLL.ToStr(l, -1);
                l.SetTop(top);
                throw new LuaException(err);
            }
        }
    }

    /// <summary>
    /// This stub has only ToArray. ToLua's LuaTable also reads and writes fields by key and by
    /// index.
    /// </summary>
    public class LuaTable : LuaBaseRef
    {
        public LuaTable(int reference, LuaState state) : base(reference, state)
        {
        }

        /// <summary>
        /// 数组部分 t[1..#t] 转成 C# 对象
        /// </summary>
        public object[] ToArray()
        {
            KLua l = LuaDLL.K(luaState.L);
            PushSelf(l);
            object[] array = new object[l.RawLen(-1)];
            for (int i = 0; i < array.Length; i++)
            {
                l.RawGetInteger(-1, i + 1);
                array[i] = ToLua.ToAny(l, -1, typeof(object));
                l.Pop(1);
            }
            l.Pop(1);
            return array;
        }
    }
}
