/*
 * Concrete application driven by Launcher. OnInitialize runs the whole startup as one coroutine:
 * resource update, resource manager setup, main-scene bundles, loading UI and tweening, then Lua
 * boot and the C# message handlers. OnLoaded then sends the client-mode login. Each frame,
 * OnUpdate pumps timers, both server connections and the resource manager. Network messages the C#
 * dispatcher leaves unhandled go to the Lua OnNetMessage function captured during Lua boot. The
 * DoLoad coroutines load scene bundles on demand, report progress through UILoading and use two
 * flags to remember what is already loaded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Network;
using Network.Net;
using Network.Timer;
using Manager;
using UnityEngine;
using DG.Tweening.Core;
using DG.Tweening;
using GameLogic.BYComponent;
using GameNet;
using GameCommon;
using LuaInterface;
using GameData;
using UnityDLL;
using UnityDLL.LuaCustom;
using UnityDLL.NetMsgHandler;
using UnityDLL.GameLogic;
using UnityDLL.GameLogic.BYComponent;
using GameLogic;
using GameLogic.Common;

namespace GameLogic
{
    public class GameApp : App
    {
        private string systemInfo;  // 设备的一些相关的信息
        /// <summary>
        /// Set by the constructor, so Instance returns the most recently constructed GameApp;
        /// Launcher creates one in Awake.
        /// </summary>
        private static GameApp instance;
        private Camera mainCamera;

        public GameApp()
        {
            instance = this;
        }

        private ResourceManager resManager { get { return SingletonObject<ResourceManager>.Instance; } }
        private bool showInfo = false;
        private bool fishingAssetsLoaded = false;
        private bool fishingAssetsLoadedNewbieGuide = false;
        public static GameApp Instance { get { return instance; } }
        /// <summary>
        /// Lazily caches Camera.main; Unity's null check also treats a destroyed camera as null, so
        /// it is looked up again in that case.
        /// </summary>
        public Camera MainCamera { get { if (mainCamera == null) mainCamera = Camera.main; return mainCamera; } }

        public override IEnumerator OnInitialize()
        {
            systemInfo =
                "设备模型：" + SystemInfo.deviceModel +
                "\n设备名称：" + SystemInfo.deviceName +
                "\n设备类型：" + SystemInfo.deviceType +
                "\n设备唯一标识符：" + SystemInfo.deviceUniqueIdentifier +
                "\n图形API：" + SystemInfo.graphicsDeviceType +
                "\n显卡标识符：" + SystemInfo.graphicsDeviceID +
                "\n显卡设备名称：" + SystemInfo.graphicsDeviceName +
                "\n显卡厂商：" + SystemInfo.graphicsDeviceVendor +
                "\n显卡厂商ID:" + SystemInfo.graphicsDeviceVendorID +
                "\n显卡支持版本:" + SystemInfo.graphicsDeviceVersion +
                "\n显存（M）：" + SystemInfo.graphicsMemorySize +
                "\n显卡像素填充率(百万像素/秒)，-1未知填充率：" + SystemInfo.graphicsPixelFillrate +
                "\n显卡支持Shader层级：" + SystemInfo.graphicsShaderLevel +
                "\n支持最大图片尺寸：" + SystemInfo.maxTextureSize +
                "\nnpotSupport：" + SystemInfo.npotSupport +
                "\n操作系统：" + SystemInfo.operatingSystem +
                "\nCPU处理核数：" + SystemInfo.processorCount +
                "\nCPU类型：" + SystemInfo.processorType +
                "\nsupportedRenderTargetCount：" + SystemInfo.supportedRenderTargetCount +
                "\nsupports3DTextures：" + SystemInfo.supports3DTextures +
                "\nsupportsAccelerometer：" + SystemInfo.supportsAccelerometer +
                "\nsupportsComputeShaders：" + SystemInfo.supportsComputeShaders +
                "\nsupportsGyroscope：" + SystemInfo.supportsGyroscope +
                "\nsupportsImageEffects：" + SystemInfo.supportsImageEffects +
                "\nsupportsInstancing：" + SystemInfo.supportsInstancing +
                "\nsupportsLocationService：" + SystemInfo.supportsLocationService +
                "\nsupportsRenderTextures：" + SystemInfo.supportsRenderTextures +
                "\nsupportsRenderToCubemap：" + SystemInfo.supportsRenderToCubemap +
                "\nsupportsShadows：" + SystemInfo.supportsShadows +
                "\nsupportsSparseTextures：" + SystemInfo.supportsSparseTextures +
                "\nsupportsStencil：" + SystemInfo.supportsStencil +
                "\nsupportsVertexPrograms：" + SystemInfo.supportsVertexPrograms +
                "\nsupportsVibration：" + SystemInfo.supportsVibration +
                "\n内存大小：" + SystemInfo.systemMemorySize;

            // vSyncCount 0 is needed for Unity to honour targetFrameRate; with vSync on, the frame
            // rate follows the display.
            Application.targetFrameRate = 60;
            QualitySettings.vSyncCount = 0;

            NewbieNodeMessage.NewbieNodeReq(NewbieNodeConst.PC_HotUpdate);

            // 更新游戏资源
            yield return Launcher.DoCoroutine(SingletonObject<UpdateManager>.Instance.DoUpdateResource(null, OnUpateProgress));

            // Each yield waits for the previous step to finish, so the resource manager
            // initializes only after the update coroutine has completed.
            yield return resManager.Initialize();

            // 加载资源
            yield return DoLoadMainSceneAssetBundle();

            ////加载loading
            UILoading.CreateInstance();
            ////加载dotween
            DOTweenComponent dotweenmaster = DOTween.Init() as DOTweenComponent;
            // DOTween.Init's result is cast to the component type; if the cast yields null,
            // renaming and keeping it across scene loads are skipped.
            if (dotweenmaster != null)
            {
                dotweenmaster.gameObject.name = "DOTween";
                GameObject.DontDestroyOnLoad(dotweenmaster.gameObject);
            }

            //加载动态字体自适应
            Launcher.Instance.gameObject.AddComponent<DynamicFontTextureRebuildTracker>();

            mainCamera = Camera.main;
            // Boots Lua; this must come before the unhandled-message hookup below, because
            // ProcessMsgInLua calls the OnNetMessage function that OnBundleLoad looks up.
            OnBundleLoad();

            // 消息处理器，lua有token缓存，不能先与lua的handler进行加载
            SysMsgHandler.Init();
            LoginMsgHandler.Init();
            ScriptMsgHandler.Init();

            LuaSerialize.Init(Lua.lua);

            // 设置未被c#中处理的消息的处理回调
            Singleton<LYBMsgDispatcher>.Instance.UnhandledMsgHandler = ProcessMsgInLua;
        }

        /// <summary>
        /// 客户端版：连平台给的账号服务器，用平台给的用户和密码登录
        /// </summary>
        public override void OnLoaded()
        {
            // Only the client login program logs in here; Launcher derives the user id and
            // password in Awake, and they are serialized in that order into the Login request.
            if (GameConst.LoginProgram == (int)ProgramType.Client)
            {
                AccountServer.Instance.SetServerInfo(LoginConfig.ServerId, LoginConfig.IP, LoginConfig.Port);
                AccountServer.Instance.Connect();
                LYBSerializerIn ar = new LYBSerializerIn();
                ar.Handle(ref Launcher.Instance.cmdUserId);
                ar.Handle(ref Launcher.Instance.cmdPwd);
                AccountServer.Instance.Server.Send(MsgID.Login, MsgID.Login_Request, ar);
            }
        }

        public override void OnUpdate()
        {
            base.OnUpdate();
            // Timers, the account connection, the game connection and resources are pumped once
            // per frame, in this order.
            TimerManager.Instance.Execute();
            AccountServer.Instance.Execute();
            GameServer.Instance.Execute();
            resManager.OnUpdate();
            // Counts are output only while the game server exists and has statistics on; Launcher
            // sets that flag from defaultOpenDebugPanel.
            if (GameServer.Instance.Server != null && GameServer.Instance.Server.StatisticsMessage)
            {
                OutputPanel.Output(GameServer.Instance.Server.MessageCountText, OutputPanel.OutputType.消息数量);
                OutputPanel.Output(GameServer.Instance.Server.MessageCurCountText, OutputPanel.OutputType.当前消息数量);
            }
            // Ctrl + I 切换设备信息显示
            if (Input.GetKeyDown(KeyCode.I) && Input.GetKey(KeyCode.LeftControl))
            {
                showInfo = !showInfo;
            }
        }

        public override void OnGUI()
        {
            base.OnGUI();
            if (showInfo)
            {
                GUILayout.Box(systemInfo);
            }
        }

        // 无task后，把lua的此方法作为unhandler传给C#的dispatcher
        static LYBMsgSerializerOut arOut = new LYBMsgSerializerOut();
        /// <summary>
        /// Stays null until OnBundleLoad fetches it; arOut above is a single reader shared by every
        /// ProcessMsgInLua call and reset each time.
        /// </summary>
        static LuaFunction luaFuncOnNetMessage = null;
        /// <summary>
        /// Progress callback for the resource update; the value is passed straight to the loading
        /// bar.
        /// </summary>
        private void OnUpateProgress(float prog)
        {
            UILoading.Show(prog, "更新中 ");
        }

        /// <summary>
        /// Order matters: the Lua state is prepared, initialized and bound before any script loads,
        /// platform.lua loads before Main.lua, and Main runs once before the looper is attached and
        /// OnNetMessage is looked up.
        /// </summary>
        private void OnBundleLoad()
        {
            // 藉助luaBinder等辅助工具。将c#的一些类映射到lua使用
            NewbieNodeMessage.NewbieNodeReq(NewbieNodeConst.PC_ScriptRun);
            Lua.Prepare();
            Lua.Initialize();
            LuaBinder.Bind(Lua.lua);

            // 使得lua支持协程
            LuaCoroutine.Register(Lua.lua, Launcher.Instance);

            Lua.Load("platform.lua");
            Lua.Load("Main.lua");
            LuaFunction lfMain = Lua.GetFunction("Main");  // 根据lua的函数名。来获取一个函数代理对象
            lfMain.Call();   // 进行调用
            // Releases the function reference once Main has run; Main is not kept.
            lfMain.Dispose();
            lfMain = null;

            // 启动lua主循环
            LuaLooper looper = Launcher.Instance.GameObject.AddComponent<LuaLooper>();
            // The looper is attached to the Launcher object, which is kept across scene loads, and
            // drives this Lua state.
            looper.luaState = Lua.lua;

            // 获取网络消息通知函数
            luaFuncOnNetMessage = Lua.GetFunction("OnNetMessage");

            // 处理lua的c#的rpc调用
            LuaRpc.Init(Lua.lua);
        }

        /// <summary>
        /// Runs for each message the dispatcher leaves unhandled and calls Lua
        /// OnNetMessage(firstID, secondID, reader) as a protected call. The reader is the one
        /// static arOut, reset onto this packet's buffer and advanced past two bytes, so Lua reads
        /// from the third byte on; a reader reference kept by Lua would see the next message's
        /// data.
        /// </summary>
        private void ProcessMsgInLua(byte firstID, byte secondID, TMemoryBufferEx onePacketBuff)
        {
            luaFuncOnNetMessage.BeginPCall();
            luaFuncOnNetMessage.Push(firstID);
            luaFuncOnNetMessage.Push(secondID);
            arOut.ResetStream();
            arOut.Reset(onePacketBuff);
            arOut.Skip(2);
            luaFuncOnNetMessage.Push(arOut);
            luaFuncOnNetMessage.PCall();
            luaFuncOnNetMessage.EndPCall();
        }

        private IEnumerator DoLoadMainSceneAssetBundle()
        {
            // Loads the start background and atlases over the full progress range (ratio 1).
            var file_list = resManager.GetFileList("atlas&start", "atlas&selectLevel", "prefabs&start_bg");
            yield return Launcher.DoCoroutine(DoLoadAssetBundle(file_list, 1));
        }

        /// <summary>
        /// The first call loads the fishing bundles, runs onloaded and only then sets
        /// fishingAssetsLoaded. Later calls just show 0.3 s of fake progress, fill the bar and run
        /// onloaded.
        /// </summary>
        public IEnumerator DoLoadFishingSceneAssetBundle(System.Action onloaded)
        {
            NewbieNodeMessage.NewbieNodeReq(NewbieNodeConst.PC_LoadArcadeSource);
            if (!fishingAssetsLoaded)
            {
                var file_list = resManager.GetFileList("prefabs&fish", "prefabs&weapon", "atlas&fishing", "prefabs&fishing_scene");
                yield return Launcher.DoCoroutine(DoLoadAssetBundle(file_list, 1f));
                if (onloaded != null)
                {
                    onloaded();
                }
                fishingAssetsLoaded = true;
            }
            else
            {
                yield return Launcher.DoCoroutine(DoLoadEmpty(0.3f));
                UILoading.Show(1, "载入中 ");
                if (onloaded != null)
                {
                    onloaded();
                }
            }
        }
        public IEnumerator DoLoadNewbieGuideFishingSceneAssetBundle(System.Action onloaded)
        {
            // The path list comes from the Lua table preload_list.newbie_guide, so Lua must
            // already be booted; the table is read even when loading is then skipped.
            LuaTable table = Lua.lua.GetTable("preload_list.newbie_guide", true);
            object[] objs = table.ToArray();
            string[] pathes = new string[objs.Length];
            for (int i = 0; i < objs.Length; i++)
            {
                pathes[i] = objs[i].ToString();
            }
            // Skipped when either the newbie-guide set or the full fishing set has been loaded;
            // the skip branch only shows fake progress and calls onloaded.
            if (!fishingAssetsLoadedNewbieGuide && !fishingAssetsLoaded)
            {
                var file_list = resManager.GetFileList(pathes);
                yield return Launcher.DoCoroutine(DoLoadAssetBundle(file_list, 1f));
                if (onloaded != null)
                {
                    onloaded();
                }
                fishingAssetsLoadedNewbieGuide = true;
            }
            else
            {
                yield return Launcher.DoCoroutine(DoLoadEmpty(0.3f));
                UILoading.Show(1, "载入中 ");
                if (onloaded != null)
                {
                    onloaded();
                }
            }
        }
        /// <summary>
        /// For callers with nothing to load: runs the 0.3 s fake progress, fills the bar and calls
        /// onloaded.
        /// </summary>
        public IEnumerator DoLoadEmpty(System.Action onloaded)
        {
            // The float argument selects the private float overload, not this method.
            yield return Launcher.DoCoroutine(DoLoadEmpty(0.3f));
            UILoading.Show(1, "载入中 ");
            if (onloaded != null)
            {
                onloaded();
            }
        }
        // 加载资源里所有的东西   explore_1到source目录的文件 load atlas prefab texture shader textAsset
        IEnumerator DoLoadAssetBundle(string[] file_list, float ratio)
        {
            // Loads each entry of file_list in order from source/ plus its real bundle name,
            // waiting for each one before the next. path, index and dirTemp are shared with the
            // callback, which reads the loop's i and path as they stand when it runs.
            string path = null;
            int index = -1;
            string dirTemp = null;

            for (int i = 0; i < file_list.Length; i++)
            {
                path = ResourceManager.GetRealBundleName(file_list[i]);
                // NeedRelease(path) is evaluated here with the bundle name, before the callback
                // can rewrite path.
                yield return resManager.LoadAssetBundleAsync("source/" + path, (UnityEngine.Object[] objs) =>
                {
                    // Entries use '&' as a directory separator. With one, the first loaded asset
                    // is registered under the entry's directory unless the rewritten path contains
                    // atlas/ or font/: for prefabs&fish, dirTemp becomes prefabs/fish, then
                    // prefabs. Without one, the asset is registered under the empty directory.
                    index = file_list[i].LastIndexOf("&");
                    if (index != -1)
                    {
                        path = path.Substring(0, index).Replace("&", "/");  // 替换成/  存储的时候按照文件目录存储
                        if (path.IndexOf("atlas/") == -1 && path.IndexOf("font/") == -1)
                        {
                            dirTemp = file_list[i].Replace("&", "/");
                            dirTemp = dirTemp.Substring(0, dirTemp.LastIndexOf('/'));
                            ResourceManager.AddSourceInLocal(dirTemp, objs[0]);
                        }
                    }
                    else
                    {
                        ResourceManager.AddSourceInLocal("", objs[0]);
                    }
                }, ResourceManager.NeedRelease(path));
                // Progress uses the index before the increment: with 4 files and ratio 1 the bar
                // shows 0, 0.25, 0.5 and 0.75, then 0.99 after the loop; a ratio below 1 scales
                // these down.
                UILoading.Show(((float)i) / file_list.Length * ratio, "载入中 ");
            }
            UILoading.Show(0.99f, "载入中 ");
        }

        /// <summary>
        /// Fake progress: ten equal waits, each followed by another tenth of the bar, then one
        /// extra wait. For time 0.3 that is 11 waits of 0.03 s, about 0.33 s, ending at a full bar.
        /// </summary>
        IEnumerator DoLoadEmpty(float time = 0.3f)
        {
            float waitTime = time / 10f;
            for (int i = 1; i <= 10; i++)
            {
                yield return new WaitForSeconds(waitTime);
                UILoading.Show(i / 10.0f);
            }
            yield return new WaitForSeconds(waitTime);
        }
    }

}
