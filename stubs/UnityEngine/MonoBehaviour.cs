// 替身：UnityEngine.MonoBehaviour 与协程（WaitForSeconds、WaitForEndOfFrame、Coroutine），按本项目的调用写成
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>脚本组件：生命周期方法（反射查找，每个类型一次）和协程</summary>
    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool m_awoken;
        [NonSerialized] internal bool m_onEnabled;
        [NonSerialized] internal bool m_started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine(this, routine);
            Player.s_coroutines.Add(c);
            c.Step();
            return c;
        }

        /// <summary>按物体是否激活、组件是否开启调用 Awake、OnEnable、OnDisable</summary>
        internal void RefreshState()
        {
            if (m_destroyed)
            {
                return;
            }
            bool active = gameObject.activeInHierarchy;
            if (active && !m_awoken)
            {
                m_awoken = true;
                Call("Awake");
            }
            bool on = active && enabled && !m_destroyed;
            if (on && !m_onEnabled)
            {
                m_onEnabled = true;
                Call("OnEnable");
            }
            else if (!on && m_onEnabled)
            {
                m_onEnabled = false;
                Call("OnDisable");
            }
            if (!active)
            {
                StopAllCoroutines();
            }
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine c in Player.s_coroutines)
            {
                if (c.m_owner == this)
                {
                    c.m_done = true;
                }
            }
        }

        private static readonly Dictionary<Type, Dictionary<string, MethodInfo>> s_methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();
        /// <summary>
        /// Only these twelve messages are ever looked up and called. Unity also sends many others,
        /// such as collision, trigger and rendering callbacks, which this stub never calls.
        /// </summary>
        private static readonly string[] s_names = { "Awake", "OnEnable", "Start", "FixedUpdate", "Update", "LateUpdate", "OnGUI", "OnDisable", "OnDestroy", "OnApplicationFocus", "OnApplicationQuit", "OnMouseDown" };

        /// <summary>调用生命周期方法（找不到就不调）；抛出的异常像 Unity 一样记日志后继续</summary>
        internal void Call(string method, params object[] args)
        {
            Type type = GetType();
            if (!s_methods.TryGetValue(type, out Dictionary<string, MethodInfo> methods))
            {
                methods = new Dictionary<string, MethodInfo>();
                foreach (string n in s_names)
                {
                    for (Type t = type; t != typeof(MonoBehaviour) && !methods.ContainsKey(n); t = t.BaseType)
                    {
                        foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        {
                            if (m.Name == n && m.GetParameters().Length == (n == "OnApplicationFocus" ? 1 : 0))
                            {
                                methods[n] = m;
                            }
                        }
                    }
                }
                s_methods[type] = methods;
            }
            if (methods.TryGetValue(method, out MethodInfo mi))
            {
                try
                {
                    // The return value is dropped, so a Start declared as IEnumerator only builds
                    // its iterator and runs none of its body. Unity runs such a Start as a
                    // coroutine.
                    mi.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_seconds;

        public WaitForSeconds(float seconds)
        {
            m_seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    /// <summary>运行中的协程；yield 它的协程等它结束</summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_owner;
        internal bool m_done;
        private readonly IEnumerator m_routine;
        internal object m_wait;
        internal float m_resumeAt;
        internal int m_stepFrame;
        private Coroutine m_waiter;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_owner = owner;
            m_routine = routine;
        }

        /// <summary>往下执行到下一个 yield</summary>
        internal void Step()
        {
            m_wait = null;
            m_stepFrame = Time.frameCount;
            bool more;
            try
            {
                more = m_routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                more = false;
            }
            if (!more)
            {
                m_done = true;
                Coroutine waiter = m_waiter;
                m_waiter = null;
                if (waiter != null && !waiter.m_done)
                {
                    waiter.Step();
                }
                return;
            }
            object y = m_routine.Current;
            if (y is IEnumerator nested)
            {
                y = m_owner.StartCoroutine(nested);
            }
            if (y is Coroutine c)
            {
                if (c.m_done)
                {
                    Step();
                    return;
                }
                c.m_waiter = this;
            }
            else if (y is WaitForSeconds w)
            {
                m_resumeAt = Time.time + w.m_seconds;
            }
            m_wait = y;
        }
    }
}
