// 替身专用（Unity 没有这个类）：Unity 播放器的帧循环。example/ 和测试调用它来清空世界、设置一帧的输入、跑一帧
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// 一帧：Start → FixedUpdate → Update → 协程 → LateUpdate → UI 重建 → OnGUI → WaitForEndOfFrame → 帧末销毁
    /// </summary>
    public static class Player
    {
        internal static List<GameObject> s_gameObjects = new List<GameObject>();
        internal static List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
        internal static List<Coroutine> s_coroutines = new List<Coroutine>();
        private static List<KeyValuePair<Object, float>> s_toDestroy = new List<KeyValuePair<Object, float>>();

        /// <summary>Application.Quit 没被 CancelQuit 拦下后为 true：运行程序应停止跑帧</summary>
        public static bool HasQuit { get; internal set; }

        /// <summary>Application.persistentDataPath 指向的可写目录（测试可改）</summary>
        public static string PersistentDataPath { get; set; } = DefaultDataPath;

        /// <summary>Application.streamingAssetsPath 指向的随包资源目录（测试可改）</summary>
        public static string StreamingAssetsPath { get; set; } = DefaultStreamingAssetsPath;

        private static string DefaultStreamingAssetsPath
        {
            get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); }
        }

        private static string DefaultDataPath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "HaiYangDaRen"); }
        }

        /// <summary>上一帧 OnGUI 里 GUILayout.Box 给出的文字</summary>
        public static List<string> GuiBoxes { get; } = new List<string>();

        /// <summary>回到空世界：现有物体都算已销毁（不调用回调），时间、输入、退出状态、日志订阅清零</summary>
        public static void Reset()
        {
            foreach (GameObject go in s_gameObjects)
            {
                MarkDestroyed(go);
            }
            s_gameObjects.Clear();
            s_behaviours.Clear();
            s_coroutines.Clear();
            s_toDestroy.Clear();
            HasQuit = false;
            Application.s_quitCancelled = false;
            Application.logMessageReceived = null;
            Time.deltaTime = 0f;
            Time.time = 0f;
            Time.frameCount = 0;
            Input.Reset();
            GuiBoxes.Clear();
            Font.ResetEvent();
            Screen.SetResolution(1280, 720, false);
            PersistentDataPath = DefaultDataPath;
            StreamingAssetsPath = DefaultStreamingAssetsPath;
        }

        /// <summary>跑一帧，deltaTime 秒</summary>
        public static void Frame(float deltaTime)
        {
            if (HasQuit)
            {
                return;
            }
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Time.frameCount++;
            Input.NextFrame();

            foreach (MonoBehaviour mb in s_behaviours.ToArray())
            {
                if (!mb.m_started && mb.m_onEnabled && !mb.m_destroyed)
                {
                    mb.m_started = true;
                    mb.Call("Start");
                }
            }
            // FixedUpdate runs exactly once per Frame call, whatever deltaTime is; Unity instead
            // runs it zero or more times per frame to keep a fixed timestep.
            Run("FixedUpdate");
            Run("Update");
            foreach (Coroutine c in s_coroutines.ToArray())
            {
                if (!c.m_done && c.m_stepFrame != Time.frameCount && !(c.m_wait is Coroutine) && !(c.m_wait is WaitForEndOfFrame)
                    && (!(c.m_wait is WaitForSeconds) || Time.time >= c.m_resumeAt))
                {
                    c.Step();
                }
            }
            Run("LateUpdate");
            foreach (UI.Graphic g in Object.FindObjectsOfType<UI.Graphic>())
            {
                g.RebuildIfDirty();
            }
            GuiBoxes.Clear();
            // OnGUI is sent once per frame here; Unity can call it several times in one frame,
            // once for each GUI event such as layout and repaint, so GuiBoxes holds a single pass.
            Run("OnGUI");
            foreach (Coroutine c in s_coroutines.ToArray())
            {
                if (!c.m_done && c.m_wait is WaitForEndOfFrame)
                {
                    c.Step();
                }
            }
            s_coroutines.RemoveAll(c => c.m_done);

            foreach (KeyValuePair<Object, float> d in s_toDestroy.ToArray())
            {
                if (Time.time >= d.Value)
                {
                    s_toDestroy.Remove(d);
                    DestroyNow(d.Key);
                }
            }
        }

        /// <summary>设置鼠标位置（屏幕像素）</summary>
        public static void SetMousePosition(Vector3 position)
        {
            Input.s_mousePosition = position;
        }

        /// <summary>按住或松开鼠标键（0 左、1 右、2 中），从下一帧起生效</summary>
        public static void SetMouseButton(int button, bool held)
        {
            SetKey(KeyCode.Mouse0 + button, held);
        }

        /// <summary>按住或松开一个键，从下一帧起生效</summary>
        public static void SetKey(KeyCode key, bool held)
        {
            if (held)
            {
                Input.s_held.Add(key);
            }
            else
            {
                Input.s_held.Remove(key);
            }
        }

        /// <summary>把 OnMouseDown 送给物体上开启的脚本（引擎的射线点击不重建）</summary>
        public static void MouseDown(GameObject go)
        {
            foreach (Component c in go.m_components.ToArray())
            {
                if (c is MonoBehaviour mb && mb.isActiveAndEnabled)
                {
                    mb.Call("OnMouseDown");
                }
            }
        }

        /// <summary>窗口得到或失去焦点：OnApplicationFocus 送给每个活着的脚本</summary>
        public static void Focus(bool focus)
        {
            Broadcast("OnApplicationFocus", focus);
        }

        /// <summary>动态字体的贴图重建了：发出 Font.textureRebuilt</summary>
        public static void RebuildFontTexture(Font font)
        {
            Font.InvokeTextureRebuilt(font);
        }

        internal static void Broadcast(string method, params object[] args)
        {
            foreach (MonoBehaviour mb in s_behaviours.ToArray())
            {
                if (!mb.m_destroyed)
                {
                    mb.Call(method, args);
                }
            }
        }

        /// <summary>退出：每个物体先 OnDisable 再 OnDestroy，之后不再跑帧</summary>
        internal static void Shutdown()
        {
            HasQuit = true;
            foreach (GameObject go in s_gameObjects.ToArray())
            {
                if (go.transform.m_parent == null)
                {
                    DestroyNow(go);
                }
            }
        }

        private static void Run(string method)
        {
            foreach (MonoBehaviour mb in s_behaviours.ToArray())
            {
                if (mb.m_started && mb.m_onEnabled && !mb.m_destroyed)
                {
                    mb.Call(method);
                }
            }
        }

        internal static void DestroyLater(Object obj, float at)
        {
            s_toDestroy.Add(new KeyValuePair<Object, float>(obj, at));
        }

        private static void DestroyNow(Object obj)
        {
            if (obj.m_destroyed)
            {
                return;
            }
            if (obj is Transform)
            {
                Debug.LogError("Destroying the transform component is not allowed.");
                return;
            }
            List<GameObject> gos = obj is GameObject root ? root.Subtree() : new List<GameObject>();
            List<Component> comps = new List<Component>();
            foreach (GameObject go in gos)
            {
                comps.AddRange(go.m_components);
            }
            if (obj is Component single)
            {
                comps.Add(single);
            }
            foreach (Component c in comps)
            {
                if (c is MonoBehaviour mb && mb.m_onEnabled)
                {
                    mb.m_onEnabled = false;
                    mb.Call("OnDisable");
                }
            }
            foreach (Component c in comps)
            {
                if (c is MonoBehaviour mb && mb.m_awoken)
                {
                    mb.Call("OnDestroy");
                }
            }
            if (obj is GameObject top)
            {
                top.transform.m_parent?.m_children.Remove(top.transform);
                top.transform.m_parent = null;
            }
            else if (obj is Component comp)
            {
                comp.m_gameObject.m_components.Remove(comp);
            }
            foreach (GameObject go in gos)
            {
                MarkDestroyed(go);
                s_gameObjects.Remove(go);
            }
            MarkDestroyed(obj);
        }

        private static void MarkDestroyed(Object obj)
        {
            obj.m_destroyed = true;
            if (obj is GameObject go)
            {
                foreach (Component c in go.m_components)
                {
                    MarkDestroyed(c);
                }
            }
            if (obj is MonoBehaviour mb)
            {
                mb.StopAllCoroutines();
                s_behaviours.Remove(mb);
            }
        }
    }
}
