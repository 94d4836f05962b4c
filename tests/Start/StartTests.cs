/*
 * Tests the game's startup: StartScene builds the launcher and the test steps frames while
 * watching the loading screen's caption and the log. The runs cover updating and loading into Lua,
 * choosing a server, client builds logging in from the command line or a param file, and
 * forwarding network messages to Lua. They also check focus events, the device-info overlay,
 * bundle reloads, and duplicate launchers. ClientBuild swaps the process command line and login
 * program for the duration of a test and restores them afterwards. Build must run before Run,
 * since Run reads the objects that Build's scene creates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using GameCommon;
using GameLogic;
using GameLogic.Common;
using Game.Tests.Net;
using GameNet;
using Network;
using Network.Net;
using LuaInterface;
using UnityDLL.GameLogic.BYComponent;
using UnityDLL.GameLogic.Common;
using UnityDLL.NetMsgHandler;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests.Start
{
    using UnityDLL.LuaCustom;

    /// <summary>游戏的启动：像 example/ 那样建启动场景，一帧一帧地跑</summary>
    public class StartTests
    {
        /// <summary>
        /// Every Build adds another log handler without removing earlier ones, so in a test that
        /// builds more than once each message is appended once per handler. The asserts only check
        /// whether a message is contained.
        /// </summary>
        private readonly List<string> m_log = new List<string>();

        /// <summary>空世界、新的 persistentDataPath，建好启动场景（Launcher.Awake 已运行）</summary>
        private Launcher Build()
        {
            Player.Reset();
            // Each build gets a new persistentDataPath, so downloaded bundles and PlayerPrefs.txt
            // start empty.
            Player.PersistentDataPath = NewDir();
            Application.logMessageReceived += (text, stack, type) =>
            {
                lock (m_log)
                {
                    m_log.Add(text);
                }
            };
            return StartScene.Build();
        }

        private static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "start-test-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>跑帧直到 done（至多 600 帧）；返回加载界面上先后出现的文字</summary>
        private static List<string> Run(Func<bool> done)
        {
            // done is checked before each frame, so no frame runs if it is already true. The cap
            // is 600 frames of 1/60 s, which is 10 s of player time. A caption is added only when
            // it differs from the previous one, so the list holds the sequence of distinct texts.
            List<string> captions = new List<string>();
            for (int i = 0; i < 600 && !done(); i++)
            {
                Player.Frame(1 / 60f);
                GameObject loading = GameObject.Find("UILoading");
                string text = loading == null ? null : loading.transform.Find("Text").GetComponent<Text>().text;
                if (text != null && (captions.Count == 0 || captions[captions.Count - 1] != text))
                {
                    captions.Add(text);
                }
            }
            return captions;
        }

        private static List<string> RunUntilStarted(Launcher launcher)
        {
            // The launcher adds LuaLooper once Lua is running, so its presence marks the end of
            // startup.
            return Run(() => launcher.GetComponent<LuaLooper>() != null);
        }

        /// <summary>客户端版里跑 test：平台的命令行是新目录 dir 下的 C:\game\client.exe 和 json；之后还原</summary>
        private static void ClientBuild(string json, Action<string> test)
        {
            // Environment caches the command line in this private static field, and replacing it
            // makes the launcher see the given program path and json argument.
            FieldInfo args = typeof(Environment).GetField("s_commandLineArgs", BindingFlags.NonPublic | BindingFlags.Static);
            object savedArgs = args.GetValue(null);
            int savedProgram = GameConst.LoginProgram;
            try
            {
                GameConst.LoginProgram = (int)ProgramType.Client;
                string dir = NewDir();
                args.SetValue(null, new[] { Path.Combine(dir, "C:\\game\\client.exe"), json });
                test(dir);
            }
            finally
            {
                // The finally block puts the login program, the command line and the quit flag
                // back even if the test throws, so later tests run as the default build.
                GameConst.LoginProgram = savedProgram;
                args.SetValue(null, savedArgs);
                ByUtil.isPrepareQuit = false;
            }
        }

        [Fact]
        public void StartUpdatesLoadsRunsLuaKeepsRunningAndQuitsThroughLua()
        {
            // Both are cleared first so the asserts below show that startup itself sets the
            // handler and does not prepare a quit.
            ByUtil.isPrepareQuit = false;
            Singleton<LYBMsgDispatcher>.Instance.UnhandledMsgHandler = null;
            Launcher launcher = Build();
            // The previous start_bg, if any, is captured so the run can be shown to have loaded a
            // new object rather than kept the old one.
            UnityEngine.Object oldStartBg = ResourceManager.LoadResourceFromLocal("prefabs", "start_bg");
            List<string> captions = RunUntilStarted(launcher);

            Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "source", "prefabs&start_bg")));
            Assert.StartsWith("更新中 ", captions[0]);
            // The 100% update caption must appear after the first update caption, and the last
            // caption must be a loading one.
            Assert.True(captions.IndexOf("更新中 100%") > 0, string.Join(",", captions));
            Assert.StartsWith("载入中 ", captions[captions.Count - 1]);
            UnityEngine.Object startBg = ResourceManager.LoadResourceFromLocal("prefabs", "start_bg");
            Assert.True(startBg != null && !ReferenceEquals(startBg, oldStartBg));
            Assert.False(UILoading.IsAcitve());
            Assert.NotNull(GameObject.Find("DOTween"));
            Assert.Contains("Main: Lua 开始运行", m_log);
            Assert.Same(Lua.lua, launcher.GetComponent<LuaLooper>().luaState);
            Assert.NotNull(Singleton<LYBMsgDispatcher>.Instance.UnhandledMsgHandler);

            // Lua 主循环和协程跟着帧走
            Lua.lua.DoString("ticks = 0 function Update(dt) ticks = ticks + 1 end StartCoroutine(function() WaitForSeconds(0.1) Yield() waited = ticks end)");
            Run(() => false);
            Lua.lua.DoString("assert(ticks == 600 and waited >= 7 and waited <= 8, ticks .. ' ' .. tostring(waited))");

            Application.Quit();
            Assert.True(Player.HasQuit);
            Assert.Contains("OnApplicationQuit", m_log);
        }

        [Fact]
        public void ChoosingAServerSetsLauncherLoginConfigAccountServerAndIPIndex()
        {
            Launcher launcher = Build();
            GameObject serverList = launcher.dropdown.transform.parent.gameObject;
            Assert.False(serverList.activeSelf);
            Assert.Equal("192.168.1.27", LoginConfig.IP);
            Assert.Equal(9, launcher.dropdown.options.Count);

            // Setting value fires the dropdown's change handling. The selected server must reach
            // the launcher, LoginConfig and AccountServer's private fields, which are read by
            // reflection, and IPIndex 5 must be saved as a tab-separated line in PlayerPrefs.txt.
            launcher.dropdown.value = 5;
            Assert.Equal("外网_S1", launcher.dropdown.options[5].text);
            Assert.Equal(("1050001", "203.0.113.10", (ushort)9250), (launcher.ServerId, launcher.IP, launcher.Port));
            Assert.Equal(("1050001", "203.0.113.10", (ushort)9250), (LoginConfig.ServerId, LoginConfig.IP, LoginConfig.Port));
            Func<string, object> recorded = name => typeof(AccountServer).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AccountServer.Instance);
            Assert.Equal(("1050001", "203.0.113.10", (ushort)9250), (recorded("m_serverId"), recorded("m_ip"), recorded("m_port")));
            Assert.Contains("IPIndex\t5", File.ReadAllLines(Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt")));

            launcher.ShowServerList();
            Assert.True(serverList.activeSelf);
            launcher.HideServerList();
            Assert.False(serverList.activeSelf);
        }

        [Fact]
        public void ClientBuildLogsInFromCommandLineAndParamFile()
        {
            // Port 0 lets the OS pick a free port; the listener stands in as the logout-record
            // endpoint for the first case.
            TcpListener nodeLog = new TcpListener(IPAddress.Loopback, 0);
            nodeLog.Start();
            try
            {
                // 平台、param.tmp 的内容、期望的密码
                string[][] cases =
                {
                    new[] { "pw", null, "s1" },
                    new[] { "qq", "{\"checktype\":\"2\",\"fcm\":\"1\",\"dtime\":\"20240101\"}\n{\"yvl\":\"v\",\"qid\":\"other\"}", "331&20240101&v&s1" },
                    new[] { "qq", "{\"checktype\":\"1\",\"sso\":\"t\",\"person\":\"p\"}", "32t&p" },
                };
                foreach (string[] c in cases)
                {
                    // Only the case without a param file adds a logoutRecord pointing at the
                    // listener; the request it causes is read after all cases have run.
                    string record = c[1] == null ? ",\"logoutRecord\":\"127.0.0.1:" + ((IPEndPoint)nodeLog.LocalEndpoint).Port + "\"" : "";
                    // The port field carries a leading colon, and the launcher is expected to
                    // yield port 9000 from it.
                    ClientBuild("{\"qid\":\"u1\",\"serverid\":\"7\",\"serverip\":\"127.0.0.1\",\"port\":\":9000\",\"pt\":\"" + c[0] + "\",\"sign\":\"s1\"" + record + "}", dir =>
                    {
                        string param = Path.Combine(dir, "C:\\game\\param.tmp");
                        if (c[1] != null)
                        {
                            // The param file is written as UTF-16 (Encoding.Unicode), and the
                            // launcher must delete it after reading it.
                            File.WriteAllText(param, c[1], Encoding.Unicode);
                        }
                        Launcher launcher = Build();
                        Assert.Equal(("u1", c[2]), (launcher.cmdUserId, launcher.cmdPwd));
                        Assert.Equal(("7", "127.0.0.1", (ushort)9000), (launcher.ServerId, launcher.IP, launcher.Port));
                        Assert.False(File.Exists(param));
                    });
                }
                // The second case's param file repeats qid from the command line, and the launcher
                // logs the duplicate key.
                Assert.Contains("key重复:qid", m_log);

                using (TcpClient peer = nodeLog.AcceptTcpClient())
                {
                    NetworkStream stream = peer.GetStream();
                    // The first case's request waited in the listener's queue. It must be an HTTP
                    // GET for node=1, and it gets an empty 200 response.
                    Assert.StartsWith("GET /?node=1 ", new StreamReader(stream).ReadLine());
                    stream.Write(Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: 0\r\n\r\n"));
                }
            }
            finally
            {
                nodeLog.Stop();
            }
        }

        [Fact]
        public void ClientBuildLogsInToTheAccountServerItWasGivenAndConnectsTheGameServer()
        {
            using TcpListener account = ServerConnectionTests.Listen();
            using TcpListener game = ServerConnectionTests.Listen();
            ClientBuild("{\"qid\":\"u1\",\"serverid\":\"7\",\"serverip\":\"127.0.0.1\",\"port\":\":" + ServerConnectionTests.Port(account) + "\",\"pt\":\"pw\",\"sign\":\"s1\"}", dir =>
            {
                Build();
                // Frames run until the launcher connects to the account listener; the login packet
                // is then compared byte for byte with one built from the user id and the sign used
                // as the password.
                Run(() => account.Pending());
                Assert.True(account.Pending());
                using Socket s = account.AcceptSocket();
                LYBSerializerIn login = ServerConnectionTests.Body("u1");
                string pwd = "s1";
                login.Handle(ref pwd);
                byte[] expected = ServerConnectionTests.Packet(MsgID.Login, MsgID.Login_Request, login);
                // Poll waits until the whole expected packet has arrived before a single Receive
                // reads it.
                ServerConnectionTests.Poll(() => s.Available >= expected.Length);
                byte[] got = new byte[expected.Length];
                s.Receive(got);
                Assert.Equal(expected, got);

                // The reply names the loopback address and the game listener's port, so the
                // launcher's next connection should arrive at the game listener.
                LYBSerializerIn reply = ServerConnectionTests.Body("127.0.0.1");
                ushort port = ServerConnectionTests.Port(game);
                reply.Handle(ref port);
                s.Send(ServerConnectionTests.Packet(MsgID.Login, MsgID.Login_GameServer, reply));
                Run(() => game.Pending());
                Assert.True(game.Pending());
                using Socket g = game.AcceptSocket();
                g.Send(ServerConnectionTests.Packet(MsgID.Script, MsgID.Script_Message, ServerConnectionTests.Body("hi")));
                // The game server's script message must reach Lua's OnNetMessage, and the
                // on-screen count must show one message.
                Run(() => m_log.Contains("OnNetMessage\t3\t1\thi"));
                Assert.Contains("OnNetMessage\t3\t1\thi", m_log);
                Assert.Contains("当前消息数量: 1", Player.GuiBoxes);
            });
        }

        [Fact]
        public void ClientBuildWithoutUserQuitsWithoutStarting()
        {
            ClientBuild("{\"serverid\":\"7\",\"pt\":\"pw\",\"sign\":\"s1\"}", dir =>
            {
                Build();
                Assert.True(Player.HasQuit);
                // Without a qid the launcher quits during Build and never logs the main-run node.
                Assert.DoesNotContain("新手节点:PC_MainRun", m_log);
            });
        }

        [Fact]
        public void RunningGamePassesMessagesFocusDeviceInfoAndLoadsFishingBundles()
        {
            Launcher launcher = Build();
            RunUntilStarted(launcher);

            // 游戏服务器（127.0.0.1 上的测试端）发来一条 C# 不处理的消息 9,4，正文 4 字节；消息数量显示在屏幕上
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            try
            {
                // Message statistics are switched on so the counts appear in Player.GuiBoxes; the
                // finally block switches them off again and stops the listener.
                GameServer.Instance.Server.StatisticsMessage = true;
                GameServer.Instance.Server.Connect("127.0.0.1", (ushort)((IPEndPoint)server.LocalEndpoint).Port);
                using (TcpClient peer = server.AcceptTcpClient())
                {
                    // One frame is run after the accept before the peer writes, and frames then
                    // run until Lua logs the message as C# left it unhandled.
                    Player.Frame(1 / 60f);
                    peer.GetStream().Write(new byte[] { 6, 0, 0, 0, 9, 4, 42, 0, 0, 0 });
                    Run(() => m_log.Contains("OnNetMessage\t9\t4\t4"));
                }
                Assert.Contains("OnNetMessage\t9\t4\t4", m_log);
                Assert.Contains(Player.GuiBoxes, box => box.StartsWith("消息数量: "));
                Assert.Contains("当前消息数量: 1", Player.GuiBoxes);
            }
            finally
            {
                GameServer.Instance.Server.StatisticsMessage = false;
                server.Stop();
            }

            Player.Focus(false);
            Assert.Contains("OnApplicationFocus\tfalse", m_log);

            Player.SetKey(KeyCode.LeftControl, true);
            Player.SetKey(KeyCode.I, true);
            Player.Frame(1 / 60f);
            Assert.Contains(Player.GuiBoxes, box => box.StartsWith("设备模型："));
            Player.SetKey(KeyCode.I, false);
            Player.Frame(1 / 60f);
            Player.SetKey(KeyCode.I, true);
            Player.Frame(1 / 60f);
            Assert.DoesNotContain(Player.GuiBoxes, box => box.StartsWith("设备模型："));

            // 新手引导先加载自己的包，再来一次只显示加载界面；捕鱼场景同样
            Load(GameApp.Instance.DoLoadNewbieGuideFishingSceneAssetBundle, true);
            Load(GameApp.Instance.DoLoadNewbieGuideFishingSceneAssetBundle, false);
            Load(GameApp.Instance.DoLoadFishingSceneAssetBundle, true);
            Load(GameApp.Instance.DoLoadFishingSceneAssetBundle, false);
            Assert.Contains("新手节点:PC_LoadArcadeSource", m_log);

            // 又一个 Launcher 醒来（如重新载入含它的场景），作为重复的销毁自己；原来的仍是 Instance
            new GameObject("Launcher").AddComponent<Launcher>();
            Player.Frame(1 / 60f);
            Assert.Same(launcher, Launcher.Instance);
        }

        /// <summary>跑一次加载直到回调；reloads：包是否重新加载（否则只显示加载界面）</summary>
        private static void Load(Func<Action, IEnumerator> load, bool reloads)
        {
            // weapon is captured before the load so that a reload can be detected by a change of
            // reference.
            UnityEngine.Object weapon = ResourceManager.LoadResourceFromLocal("prefabs", "weapon");
            int called = 0;
            Launcher.DoCoroutine(load(() => called++));
            List<string> captions = Run(() => called > 0);
            Assert.Equal(1, called);
            // When reloads is true the object must be a new reference; when false it must be the
            // same one.
            Assert.Equal(reloads, !ReferenceEquals(weapon, ResourceManager.LoadResourceFromLocal("prefabs", "weapon")));
            Assert.True(captions.Count > 2);
            // A reload ends with 99% as its last caption, while a run that only shows the screen
            // ends at 100%.
            Assert.Equal(reloads ? "载入中 99%" : "载入中 100%", captions[captions.Count - 1]);
        }
    }
}
