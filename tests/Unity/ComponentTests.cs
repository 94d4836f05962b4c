/*
 * Drives engine-only game components through the in-process test engine, with Player advancing
 * frames and feeding mouse, font and focus input, then checks each component's visible effect.
 * Every test starts with NewWorld, which resets the world and captures log output. Most tests end
 * with AssertNoErrors, so a component that logs an error or exception fails even when its other
 * assertions pass. Because the world is one process-wide instance, these tests rely on the
 * assembly-level setting that runs tests one at a time.
 */
using System.Collections.Generic;
using UnityDLL.GameLogic.Common;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests.Unity
{
    /// <summary>只依赖引擎的组件，在替身里逐帧运行</summary>
    public class ComponentTests
    {
        /// <summary>清空世界，返回之后的日志（"类型: 内容"）</summary>
        private static List<string> NewWorld()
        {
            Player.Reset();
            List<string> logs = new List<string>();
            // Each entry is the LogType name, a colon and the message, which is the prefix
            // AssertNoErrors matches on.
            Application.logMessageReceived += (text, stack, type) => logs.Add(type + ": " + text);
            return logs;
        }

        private static void AssertNoErrors(List<string> logs)
        {
            // Only error and exception entries fail the test; warnings and plain logs are allowed.
            Assert.DoesNotContain(logs, l => l.StartsWith("Error") || l.StartsWith("Exception"));
        }

        [Fact]
        public void AssetsManagerFiltersWordsAndFindsSprites()
        {
            List<string> logs = NewWorld();
            GameObject go = new GameObject("AssetsManager");
            // The object stays inactive while assetList is filled, so the component is not woken
            // until it already holds the coin entry, as with the engine rule that inactive objects
            // do not run Awake.
            go.SetActive(false);
            Sprite coin = new Sprite();
            go.AddComponent<AssetsManager>().assetList.Add(new AssetsData { name = "coin", sprite = coin });
            go.SetActive(true);

            AssetsManager am = AssetsManager.Get();
            Assert.Same(go, am.gameObject);
            // Each filtered word collapses to a single asterisk whatever its length, and the
            // characters around it are kept.
            Assert.Equal("你这个*，快*吧", am.ValidateText("你这个傻逼，快去死吧"));
            Assert.True(am.ValidateTextBool("加QQ送金币"));
            Assert.False(am.ValidateTextBool("今天捕到一条大鲨鱼"));
            Assert.Same(coin, am.GetSprite("coin"));
            // An unknown name gives null rather than logging an error, which AssertNoErrors also
            // confirms.
            Assert.Null(am.GetSprite("unknown"));
            AssertNoErrors(logs);
        }

        [Fact]
        public void EventBehaviorTracksThePointerUntilTheButtonIsReleased()
        {
            List<string> logs = NewWorld();
            EventBehavior eb = new GameObject("drag").AddComponent<EventBehavior>();
            List<string> events = new List<string>();
            eb.SetOnPointerDownEvent(e => events.Add("down"));
            eb.SetOnPointerDragEvent(size => events.Add("drag " + size));
            eb.SetOnPointerUpEvent((e, size) => events.Add("up " + size));

            Player.SetMousePosition(new Vector3(100f, 100f, 0f));
            Player.SetMouseButton(0, true);
            Player.Frame(0.02f);
            eb.OnPointerDown(new PointerEventData(null));
            // The drag size is measured from the press position (100, 100), so moving to (130, 90)
            // gives (30, -10).
            Player.SetMousePosition(new Vector3(130f, 90f, 0f));
            Player.Frame(0.02f);
            // The release frame still reports one more drag with the unchanged offset, which is
            // the second drag entry expected below.
            Player.SetMouseButton(0, false);
            Player.Frame(0.02f);
            Assert.True(InputState.GetTouchUp());
            // After the release frame tracking stops: moving to x = 300 adds no drag, GetTouchUp
            // is true only on the release frame, and OnPointerUp still reports (30, -10) rather
            // than (200, -10).
            Player.SetMousePosition(new Vector3(300f, 90f, 0f));
            Player.Frame(0.02f);
            Assert.False(InputState.GetTouchUp());
            eb.OnPointerUp(new PointerEventData(null));

            Assert.Equal(new[] { "down", "drag (30.0, -10.0)", "drag (30.0, -10.0)", "up (30.0, -10.0)" }, events);
            AssertNoErrors(logs);
        }

        [Fact]
        public void ButtonSleepDisablesTheButtonForItsDurationOnALeftClick()
        {
            List<string> logs = NewWorld();
            ButtonSleep sleep = new GameObject("button").AddComponent<ButtonSleep>();
            Button button = sleep.GetComponent<Button>();
            // In the engine's pointer data, -1 is the left mouse button; the -2 (right button)
            // click below must be ignored.
            PointerEventData left = new PointerEventData(null) { pointerId = -1 };
            Player.Frame(0.25f);

            sleep.OnPointerClick(new PointerEventData(null) { pointerId = -2 });
            Assert.True(button.enabled);
            sleep.OnPointerClick(left);
            Assert.False(button.enabled);
            // The sleep outlasts one 0.25 s frame but has ended after the second, so the button is
            // back after 0.5 s of frames.
            Player.Frame(0.25f);
            Assert.False(button.enabled);
            Player.Frame(0.25f);
            Assert.True(button.enabled);

            // 睡眠中被停用：按钮恢复，之后还能再睡
            sleep.OnPointerClick(left);
            sleep.gameObject.SetActive(false);
            Assert.True(button.enabled);
            sleep.gameObject.SetActive(true);
            // After being reactivated, the button sleeps again for the same two-frame duration.
            sleep.OnPointerClick(left);
            Assert.False(button.enabled);
            Player.Frame(0.25f);
            Player.Frame(0.25f);
            Assert.True(button.enabled);
            AssertNoErrors(logs);
        }

        [Fact]
        public void ImageProTakesRaycastsOnlyWhereItsOwnColliderIsHit()
        {
            List<string> logs = NewWorld();
            // The camera sits 10 units in front of the z = 0 plane, so the screen points below use
            // z = 10 to reach the colliders there.
            Camera camera = new GameObject("Main Camera").AddComponent<Camera>();
            camera.transform.position = new Vector3(0f, 0f, -10f);
            GameObject imageObj = new GameObject("image");
            ImagePro image = imageObj.AddComponent<ImagePro>();
            imageObj.AddComponent<BoxCollider2D>();
            GameObject other = new GameObject("other");
            other.transform.position = new Vector3(3f, 0f, 0f);
            other.AddComponent<BoxCollider2D>();
            Vector3 center = new Vector3(640f, 360f, 10f);
            // Shifts the screen point by 3 world units at 72 pixels per unit, so the point lands
            // on the other collider instead of the image's.
            Vector3 onOther = new Vector3(640f + 3f * 72f, 360f, 10f);

            Click(center);
            Assert.True(image.IsRaycastLocationValid(center, Camera.main));
            // A hit on a different collider is rejected, so the check concerns whose collider was
            // hit, not merely whether one was.
            Click(onOther);
            Assert.False(image.IsRaycastLocationValid(onOther, Camera.main));
            // 只在按下的那一帧判断；点在空处（没有碰到碰撞体）不接受
            Player.SetMousePosition(center);
            Player.Frame(0.02f);
            Assert.False(image.IsRaycastLocationValid(center, Camera.main));
            Click(center);
            // The result is ignored: this click only makes a fresh press on the image before the
            // empty-space click.
            image.IsRaycastLocationValid(center, Camera.main);
            Click(new Vector3(10f, 10f, 10f));
            // Asking about center still fails because the latest press hit nothing, showing the
            // answer comes from the press frame's hit rather than the position argument.
            Assert.False(image.IsRaycastLocationValid(center, Camera.main));
            AssertNoErrors(logs);
        }

        /// <summary>
        /// Releasing and advancing a frame first makes the next frame a fresh press even if the
        /// button was held, so every call counts as a new click.
        /// </summary>
        private static void Click(Vector3 position)
        {
            Player.SetMouseButton(0, false);
            Player.Frame(0.02f);
            Player.SetMousePosition(position);
            Player.SetMouseButton(0, true);
            Player.Frame(0.02f);
        }

        /// <summary>
        /// Adds a vertex before the base call, so a count of zero afterwards proves the base
        /// cleared the helper; the -1 start shows the mesh was built at all.
        /// </summary>
        private class MeshProbe : Empty4Raycast
        {
            public int vertices = -1;

            protected override void OnPopulateMesh(VertexHelper vh)
            {
                vh.AddVert(Vector3.zero, Color.white, Vector2.zero);
                base.OnPopulateMesh(vh);
                vertices = vh.currentVertCount;
            }
        }

        [Fact]
        public void Empty4RaycastIsClickableAndBuildsNoMesh()
        {
            List<string> logs = NewWorld();
            MeshProbe probe = new GameObject("hit area").AddComponent<MeshProbe>();
            Player.Frame(0.02f);
            // The area stays a raycast target, so it receives clicks even though it draws nothing.
            Assert.True(probe.raycastTarget);
            Assert.Equal(0, probe.vertices);
            AssertNoErrors(logs);
        }

        [Fact]
        public void BackHideComponentHidesTheContainerWhileTurnedAway()
        {
            List<string> logs = NewWorld();
            GameObject card = new GameObject("card");
            GameObject container = new GameObject("container");
            container.transform.SetParent(card.transform);
            card.AddComponent<BackHideComponent>();
            // The container is shown at 0 and 300 (that is, -60) degrees and hidden at 100 and
            // 180, the turns that leave the card facing away.
            float[] angles = { 0f, 180f, 300f, 100f };
            bool[] shown = { true, false, true, false };
            for (int i = 0; i < angles.Length; i++)
            {
                card.transform.eulerAngles = new Vector3(0f, angles[i], 0f);
                Player.Frame(0.02f);
                Assert.Equal(shown[i], container.activeSelf);
            }
            AssertNoErrors(logs);
        }

        /// <summary>
        /// Counts mesh rebuilds and builds nothing, so the counter is the only effect.
        /// </summary>
        private class CountingText : Text
        {
            public int rebuilds;

            protected override void OnPopulateMesh(VertexHelper vh)
            {
                rebuilds++;
            }
        }

        [Fact]
        public void FontRebuildRefreshesOnlyTheTextsUsingThatFont()
        {
            List<string> logs = NewWorld();
            Font rebuilt = new Font("rebuilt");
            CountingText a = new GameObject("a").AddComponent<CountingText>();
            a.font = rebuilt;
            CountingText b = new GameObject("b").AddComponent<CountingText>();
            b.font = new Font("other");
            new GameObject("tracker").AddComponent<DynamicFontTextureRebuildTracker>();
            // The first frame builds each text once, so both counters start at 1.
            Player.Frame(0.02f);

            Player.RebuildFontTexture(rebuilt);
            // Two frames after a single rebuild still add only one refresh to a, and b, which uses
            // another font, is untouched.
            Player.Frame(0.02f);
            Player.Frame(0.02f);
            Assert.Equal(2, a.rebuilds);
            Assert.Equal(1, b.rebuilds);

            // 同一帧里两种字体都重建：两边的文字都刷新
            Player.RebuildFontTexture(rebuilt);
            Player.RebuildFontTexture(b.font);
            Player.Frame(0.02f);
            Assert.Equal(3, a.rebuilds);
            Assert.Equal(2, b.rebuilds);
            AssertNoErrors(logs);
        }

        [Fact]
        public void DebugWatchLogsTheTimeSpent()
        {
            List<string> logs = NewWorld();
            DebugWatch.Begin("load");
            // The extra argument appears after "Total:" on a new line of the same log entry.
            DebugWatch.End("load", "resources");
            DebugWatch.End("load");
            // Begin's return value goes straight to End, so both calls name the same watch.
            DebugWatch.End(DebugWatch.Begin("boot"));

            // One line for load and two mentioning boot, so the second End of the already-ended
            // load logs nothing.
            Assert.Equal(3, logs.Count);
            Assert.Matches(@"^Log: End of the execute M\[<color=green>load</color>\],total time spent T\[<color=red>[0-9.E-]+</color>\]!!\n Total:resources$", logs[0]);
            Assert.Contains("M[<color=green>boot</color>]", logs[1]);
            Assert.Matches(@"M\[<color=green>boot</color>\].*!!\n Total:$", logs[2]);
        }

        [Fact]
        public void ShaderPropertyDrivesItsMaterial()
        {
            List<string> logs = NewWorld();
            ShaderProperty sp = new GameObject("effect").AddComponent<ShaderProperty>();
            sp.material = new Material();
            sp.InitTime = 0.25f;
            sp.AddTime = 0.5f;
            sp.MaxTime = 1f;
            List<float> times = new List<float>();
            // TimeFlag is off on passes 0 and 4. Pass 0 reads 0, and switching on starts at
            // InitTime 0.25. Each further frame adds AddTime 0.5 whatever the 0.02 s delta, giving
            // 0.75, and the next frame clamps at MaxTime 1. Switching off holds 1, and switching
            // back on restarts at 0.25.
            for (int i = 0; i < 6; i++)
            {
                sp.TimeFlag = i != 0 && i != 4;
                Player.Frame(0.02f);
                times.Add(sp.material.GetFloat(ShaderProperty.TimeProperty));
            }
            Assert.Equal(new[] { 0f, 0.25f, 0.75f, 1f, 1f, 0.25f }, times);

            // SetNum writes the integer to the material as a float property.
            sp.SetNum(7);
            Assert.Equal(7f, sp.material.GetFloat(ShaderProperty.NumProperty));
            AssertNoErrors(logs);
        }
    }
}
