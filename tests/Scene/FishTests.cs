/*
 * Tests the start scene's swimming fish and a Lua Bezier helper. BuildScene resets the player and
 * records every log message that is not plain Log. It lays a four-point path into PathManager and
 * stores the f_1 prefab and its material where the spawner looks for them. Spawner configures
 * FishSpwan with one fish entry per flag. The tests then step frames, read fish positions against
 * PathManager's way points, and use WayPointAt and Record to note each way point a fish reaches in
 * turn.
 */
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Game.Tests.Scene
{
    /// <summary>开始场景的游鱼：路径、出鱼、沿路径游动、点击加速；Lua 里的贝塞尔曲线</summary>
    public class FishTests
    {
        /// <summary>空世界里的开始场景：sceneRoot、一条四个点的路径、鱼 f_1 的预制体（model 下有 Renderer 和 Animator）和材质</summary>
        private static List<string> BuildScene(out Material material)
        {
            Player.Reset();
            List<string> errors = new List<string>();
            // Warnings count as errors too, since anything other than LogType.Log is kept.
            Application.logMessageReceived += (text, stack, type) =>
            {
                if (type != LogType.Log)
                {
                    errors.Add(text);
                }
            };
            new GameObject("sceneRoot");
            GameObject pathObj = new GameObject("PathManager");
            // PathManager is kept inactive while its paths are assigned and activated only once
            // the path is complete.
            pathObj.SetActive(false);
            Transform[] points = new Transform[4];
            // The pairs are x,z control points: (0,0), (5,10), (15,10) and (20,0), all at y 0.
            float[] xz = { 0, 0, 5, 10, 15, 10, 20, 0 };
            for (int i = 0; i < 4; i++)
            {
                points[i] = new GameObject("p" + i).transform;
                points[i].position = new Vector3(xz[2 * i], 0, xz[2 * i + 1]);
            }
            pathObj.AddComponent<PathManager>().paths = new[] { new PathManager.BezierPath { points = points } };
            pathObj.SetActive(true);

            // 资源包加载后存进本地的鱼和材质
            GameObject prefab = new GameObject("f_1");
            GameObject model = new GameObject("model");
            model.transform.SetParent(prefab.transform);
            model.AddComponent<Renderer>();
            model.AddComponent<Animator>();
            ResourceManager.AddSourceInLocal("prefabs/fish", prefab);
            // Fish entries use id 1, and the only prefab and material stored are f_1 and a
            // material named "1".
            material = new Material { name = "1" };
            ResourceManager.AddSourceInLocal("materials/fish", material);
            return errors;
        }

        private static FishSpwan Spawner(bool loop, params bool[] fishLoops)
        {
            FishSpwan spawner = new GameObject("FishSpwan").AddComponent<FishSpwan>();
            spawner.interval = 1;
            spawner.loop = loop;
            spawner.loopInterval = 2;
            // A constant curve at 1 keeps spawned fish at scale 1 over the whole curve.
            spawner.scaleCurve = new AnimationCurve(new Keyframe(0, 1), new Keyframe(1, 1));
            spawner.fishs = new FishSpwan.Fish[fishLoops.Length];
            for (int i = 0; i < fishLoops.Length; i++)
            {
                // Every entry has the same speed and physics values; only loop differs between the
                // entries.
                spawner.fishs[i] = new FishSpwan.Fish { id = 1, moveSpeed = 2, rotateSpeed = 90, loop = fishLoops[i], scale = 1, depth = 5, mass = 1, force = 0.1f, accelTime = 0.5f };
            }
            return spawner;
        }

        /// <summary>pos 正好在第几个路径点上（x、z），不在点上为 -1</summary>
        private static int WayPointAt(Vector3 pos, Vector3[] wayPoints)
        {
            for (int i = 0; i < wayPoints.Length; i++)
            {
                // Only x and z are compared because fish swim at the depth height rather than at
                // the path's y of 0. The 1e-4 tolerance means a fish counts as on a point only
                // when it is effectively on it.
                if (Mathf.Abs(pos.x - wayPoints[i].x) < 1e-4f && Mathf.Abs(pos.z - wayPoints[i].z) < 1e-4f)
                {
                    return i;
                }
            }
            return -1;
        }

        [Fact]
        public void FishSpawnUnderSceneRootSwimThePathTurnAndSpeedUpWhenHit()
        {
            List<string> errors = BuildScene(out Material material);
            FishSpwan spawner = Spawner(false, false, true);
            Transform root = GameObject.Find("sceneRoot").transform;
            // These way points are what PathManager produces from the four control points, and
            // they are the positions the fish are checked against.
            Vector3[] wayPoints = PathManager.instance.GetWayPoint(0);

            // 每隔 interval（32 帧）出一条鱼，出完最后一条后出鱼器自毁；鱼逐点沿路径游动，转向前进方向；点击时加速，随后回到原速
            WayPointObject first = null, second = null;
            List<int> visited = new List<int>(), visitedByLooping = new List<int>();
            float fastest = 0, speedLater = 0;
            bool clicked = false;
            // The loop runs at least 65 frames and keeps going while the first fish is alive or
            // until the looping fish has reached 49 way points, with 3000 frames as a cap.
            for (int f = 1; f < 3000 && (f < 66 || first != null || visitedByLooping.Count < 49); f++)
            {
                Player.Frame(1 / 32f);
                // With 1/32 s frames and an interval of 1 s, the root is still empty on frame 32
                // and holds one fish on frame 33.
                if (f == 32 || f == 33)
                {
                    Assert.Equal(f - 32, root.childCount);
                    Assert.True(spawner != null);
                }
                if (f == 33)
                {
                    first = root.GetChild(0).GetComponent<WayPointObject>();
                    Assert.Same(material, first.transform.FindChild("model").GetComponent<Renderer>().material);
                }
                if (f == 34)
                {
                    // 路径从第一个控制点 (0, 0) 起，鱼在 depth 5 的高度上
                    Assert.True(Vector3.Distance(first.transform.position, new Vector3(0, 5, 0)) <= 2 / 32f + 1e-4f);
                }
                if (f == 65)
                {
                    Assert.Equal(2, root.childCount);
                    // Comparing with null uses Unity's equality, which is true once the spawner's
                    // object is destroyed; here that happens after the second and last fish
                    // appears.
                    Assert.True(spawner == null);
                    second = root.GetChild(1).GetComponent<WayPointObject>();
                }
                if (second != null)
                {
                    Record(second.transform.position, wayPoints, visitedByLooping);
                }
                if (first == null)
                {
                    continue;
                }
                int at = Record(first.transform.position, wayPoints, visited);
                // The last way point has no next point, so the heading is checked only for the
                // points before it.
                if (at >= 0 && at < wayPoints.Length - 1)
                {
                    Vector3 dir = wayPoints[at + 1] - wayPoints[at];
                    Vector3 forward = first.transform.rotation * new Vector3(0, 0, 1);
                    // forward is a unit vector, so this value is the cosine of the horizontal
                    // angle between the heading and the segment. Above 0.95 means within about 18
                    // degrees.
                    Assert.True((forward.x * dir.x + forward.z * dir.z) / dir.magnitude > 0.95f, "fish faces along the path at point " + at);
                }
                if (at == 20 && !clicked)
                {
                    // The click comes only once, when the fish first reaches point 20. By point 40
                    // its speed must be back to the base speed of 2, while the maximum seen must
                    // exceed 2.
                    Player.MouseDown(first.gameObject);
                    clicked = true;
                }
                if (at == 40)
                {
                    speedLater = first.moveSpeed;
                }
                fastest = System.Math.Max(fastest, first.moveSpeed);
            }
            Assert.True(first == null);
            // The non-looping fish must reach points 1 through 48 in order, each exactly once in
            // sequence, before it is removed.
            Assert.Equal(48, visited.Count);
            for (int i = 0; i < visited.Count; i++)
            {
                Assert.Equal(i + 1, visited[i]);
            }
            Assert.True(fastest > 2f);
            Assert.Equal(2f, speedLater);

            // 循环的鱼走完后从头再游
            Assert.True(second != null);
            Assert.Equal(1, root.childCount);
            // The looping fish's 48th recorded point is Length-2 and the next recorded point is 0,
            // which shows it restarting from the beginning of the path.
            Assert.Equal(wayPoints.Length - 2, visitedByLooping[47]);
            Assert.Equal(0, visitedByLooping[48]);
            Assert.Empty(errors);
        }

        /// <summary>pos 正好在某个路径点上时记下（与上一个不同才记），返回点的序号，不在点上为 -1</summary>
        private static int Record(Vector3 pos, Vector3[] wayPoints, List<int> visited)
        {
            int at = WayPointAt(pos, wayPoints);
            // A point is added only when it differs from the last entry, so a fish that stays on a
            // point for several frames counts there once.
            if (at >= 0 && (visited.Count == 0 || visited[visited.Count - 1] != at))
            {
                visited.Add(at);
            }
            return at;
        }

        [Fact]
        public void LoopingSpawnerWaitsLoopIntervalAndKeepsSpawning()
        {
            List<string> errors = BuildScene(out Material material);
            FishSpwan spawner = Spawner(true, true);
            Transform root = GameObject.Find("sceneRoot").transform;
            // counts[f] holds the number of children after frame f; index 0 is never written.
            int[] counts = new int[18];
            for (int f = 1; f <= 17; f++)
            {
                Player.Frame(0.25f);
                counts[f] = root.childCount;
            }
            // 第 5 帧出第一条；之后等 loopInterval 2 秒（8 帧）重新开始，再隔 interval 1 秒（4 帧）出下一条
            Assert.Equal(0, counts[4]);
            Assert.Equal(1, counts[5]);
            Assert.Equal(1, counts[16]);
            Assert.Equal(2, counts[17]);
            Assert.True(spawner != null);
            Assert.Empty(errors);
        }

        [Fact]
        public void BezierFromLuaStartsAtTheFirstPointAndEndsAtTheLast()
        {
            LuaState lua = Game.Tests.Lua.LuaJobTests.NewLua();
            // For the quadratic curve with points (0,0), (4,8), (8,0) at t 0.5, x = 0.25·0 + 0.5·4
            // + 0.25·8 = 4 and y = 0.5·8 = 4. GetTP is expected to report that last t and point,
            // and after SetPoints with two points, t 1 must give the second point.
            lua.DoString(@"
                local Bezier = UnityDLL.GameLogic.Common.Bezier
                local b = Bezier.New({ { x = 0, y = 0 }, { x = 4, y = 8 }, { x = 8, y = 0 } })
                local p0, p1, mid = b:GetPos(0), b:GetPos(1), b:GetPos(0.5)
                assert(p0.x == 0 and p0.y == 0 and p1.x == 8 and p1.y == 0, 'ends')
                assert(mid.x == 4 and mid.y == 4, 'quadratic middle ' .. mid.x .. ',' .. mid.y)
                local tp = b:GetTP()
                assert(tp.t == 0.5 and tp.p.x == 4 and tp.p.y == 4, 'GetTP')
                b:SetPoints({ { x = 1, y = 2 }, { x = 3, y = 5 } })
                local q = b:GetPos(1)
                assert(q.x == 3 and q.y == 5, 'after SetPoints')");
        }
    }
}
