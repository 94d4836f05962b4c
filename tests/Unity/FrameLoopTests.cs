/*
 * Checks the frame loop that the components rely on: lifecycle callback order, coroutine waits,
 * deferred destruction and a quit that can be cancelled. Each test resets the world with
 * Player.Reset and clears s_log. Probe appends every callback to that shared static list, so
 * assertions read the exact order of events across frames.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Game.Tests.Unity
{
    /// <summary>帧循环：各组件所依赖的生命周期顺序、协程等待、帧末销毁、退出与取消退出</summary>
    public class FrameLoopTests
    {
        /// <summary>
        /// Shared by every Probe and cleared at the start of each test, so it depends on tests
        /// running one at a time.
        /// </summary>
        private static readonly List<string> s_log = new List<string>();

        private class Probe : MonoBehaviour
        {
            /// <summary>
            /// When set, the quit callback cancels the quit, which lets a test check that
            /// Application.Quit can be vetoed.
            /// </summary>
            public bool cancelQuit;
            private void Awake() { s_log.Add("Awake"); }
            private void OnEnable() { s_log.Add("OnEnable"); }
            private void Start() { s_log.Add("Start"); }
            private void FixedUpdate() { s_log.Add("FixedUpdate"); }
            private void Update() { s_log.Add("Update"); }
            private void LateUpdate() { s_log.Add("LateUpdate"); }
            private void OnGUI() { s_log.Add("OnGUI"); }
            private void OnDisable() { s_log.Add("OnDisable"); }
            private void OnDestroy() { s_log.Add("OnDestroy"); }
            private void OnApplicationFocus(bool focus) { s_log.Add("Focus " + focus); }
            private void OnApplicationQuit()
            {
                s_log.Add("Quit");
                if (cancelQuit)
                {
                    Application.CancelQuit();
                }
            }

            /// <summary>
            /// Each resumed step logs Time.frameCount, showing the frame in which each kind of wait
            /// completes.
            /// </summary>
            public IEnumerator Outer()
            {
                s_log.Add("co start");
                yield return null;
                s_log.Add("co frame " + Time.frameCount);
                yield return new WaitForSeconds(0.25f);
                s_log.Add("co seconds " + Time.frameCount);
                // A bare IEnumerator runs nested and finishes in the same frame, while yielding
                // StartCoroutine below waits for a separate coroutine.
                yield return Inner();
                s_log.Add("co nested " + Time.frameCount);
                yield return StartCoroutine(Inner());
                s_log.Add("co coroutine " + Time.frameCount);
            }

            private IEnumerator Inner()
            {
                yield return new WaitForEndOfFrame();
                s_log.Add("inner end of frame " + Time.frameCount);
            }
        }

        [Fact]
        public void LifeCycleRunsInUnityOrder()
        {
            Player.Reset();
            s_log.Clear();
            GameObject go = new GameObject("probe");
            Probe p = go.AddComponent<Probe>();
            // AddComponent runs Awake and OnEnable at once, and Start waits for the first frame.
            Assert.Equal(new[] { "Awake", "OnEnable" }, s_log);
            Player.Frame(0.1f);
            Assert.Equal(new[] { "Awake", "OnEnable", "Start", "FixedUpdate", "Update", "LateUpdate", "OnGUI" }, s_log);

            s_log.Clear();
            go.SetActive(false);
            // The frame while the object is inactive logs nothing, and focus changes still reach
            // the disabled behaviour.
            Player.Frame(0.1f);
            go.SetActive(true);
            p.enabled = false;
            Player.Focus(false);
            Assert.Equal(new[] { "OnDisable", "OnEnable", "OnDisable", "Focus False" }, s_log);
        }

        [Fact]
        public void CoroutinesWaitForFramesSecondsEndOfFrameAndOtherCoroutines()
        {
            Player.Reset();
            s_log.Clear();
            Probe p = new GameObject("probe").AddComponent<Probe>();
            s_log.Clear();
            p.StartCoroutine(p.Outer());
            Assert.Equal(new[] { "co start" }, s_log);
            for (int i = 0; i < 6; i++)
            {
                Player.Frame(0.1f);
            }
            // Lifecycle entries contain no space, so this keeps only the coroutine lines.
            s_log.RemoveAll(l => !l.Contains(" "));
            // With 0.1 s frames: yield null resumes at frame 1, and the 0.25 s wait ends at frame
            // 4. The nested Inner finishes at the end of frame 4, and Outer continues in that same
            // frame. The coroutine started there then waits for the end of frame 5.
            Assert.Equal(new[] { "co start", "co frame 1", "co seconds 4", "inner end of frame 4", "co nested 4", "inner end of frame 5", "co coroutine 5" }, s_log);

            // 物体停用时协程停止
            s_log.Clear();
            p.StartCoroutine(p.Outer());
            p.gameObject.SetActive(false);
            p.gameObject.SetActive(true);
            Player.Frame(0.1f);
            Assert.DoesNotContain(s_log, l => l.StartsWith("co frame"));
        }

        [Fact]
        public void DestroyWaitsForTheEndOfTheFrameAndThenEqualsNull()
        {
            Player.Reset();
            s_log.Clear();
            GameObject parent = new GameObject("parent");
            GameObject child = new GameObject("child");
            child.transform.SetParent(parent.transform);
            child.AddComponent<Probe>();
            Object.Destroy(parent);
            Object.Destroy(new GameObject("later"), 0.15f);
            // Destroy is deferred, so the object still compares non-null until the frame ends.
            Assert.True(parent != null);
            Player.Frame(0.1f);
            // Destroying the parent also destroys the child, and the overloaded == reports both as
            // null.
            Assert.True(parent == null && child == null);
            // Per-frame callbacks from that frame are dropped, leaving only the enable and destroy
            // order.
            s_log.RemoveAll(l => l.Contains("Update") || l == "Start" || l == "OnGUI");
            Assert.Equal(new[] { "Awake", "OnEnable", "OnDisable", "OnDestroy" }, s_log);
            Assert.NotNull(GameObject.Find("later"));
            // A 0.15 s delayed destroy is not yet due after 0.1 s but is due after 0.2 s.
            Player.Frame(0.1f);
            Assert.Null(GameObject.Find("later"));
        }

        [Fact]
        public void QuitAsksEveryBehaviourAndCanBeCancelled()
        {
            Player.Reset();
            s_log.Clear();
            Probe p = new GameObject("probe").AddComponent<Probe>();
            p.cancelQuit = true;
            // OnApplicationQuit cancels, so the player keeps running.
            Application.Quit();
            Assert.False(Player.HasQuit);
            p.cancelQuit = false;
            Application.Quit();
            // An uncancelled quit tears down the world, disabling and then destroying the probe.
            Assert.True(Player.HasQuit);
            Assert.True(p == null);
            Assert.Equal(new[] { "Awake", "OnEnable", "Quit", "Quit", "OnDisable", "OnDestroy" }, s_log);
        }
    }
}
