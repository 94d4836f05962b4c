/*
 * Scene entry point that owns the single GameApp and forwards Unity's update, enable, disable,
 * destroy and GUI callbacks to it. Awake keeps one persistent instance. It then either fills a
 * server-choice dropdown (standalone program) or, for the client program, collects key/value
 * launch parameters from the command line and a one-shot param file and derives the login user id,
 * server and password from them. A Windows client without credentials starts the upstream launcher
 * and quits. Otherwise the window is sized and the Initialize coroutine runs GameApp's
 * initialization followed by OnLoaded. Focus and quit events also go to Lua functions once Lua is
 * running.
 */
using GameData;
using UnityEngine;
using System.IO;
using System.Net;
using System.Collections;
using System.Collections.Generic;
using System;
using Network;
using GameCommon;
using GameNet;
using System.Text;
using LuaInterface;
using UnityDLL;
using UnityDLL.LuaCustom;
using UnityDLL.GameLogic;
using Debugger;
using UnityDLL.GameLogic.Common;
using GameLogic;
using Manager;
using UnityDLL.NetMsgHandler;
using UnityEngine.UI;

namespace GameLogic
{
    public class Launcher : MonoBehaviour
    {
        // 渠道使用
        public class IPAndPortInfo
        {
            /// <summary>
            /// Holds the chosen server; the IP, Port and ServerId properties read and write these
            /// fields directly.
            /// </summary>
            public string ip;
            public ushort port;
            public string serverId;
        }
        /// <summary>
        /// Copied into the game server's statistics flag in Awake; that flag decides whether
        /// GameApp outputs message counts each frame.
        /// </summary>
        public bool defaultOpenDebugPanel = true;

        private static Launcher instance;

        public static Launcher Instance { get { return instance; } }

        [HideInInspector]
        public string IP { get { return ipInfo.ip; } set { ipInfo.ip = value; } }
        [HideInInspector]
        public UInt16 Port { get { return ipInfo.port; } set { ipInfo.port = value; } }
        [HideInInspector]
        public string ServerId { get { return ipInfo.serverId; } set { ipInfo.serverId = value; } }
        /// <summary>
        /// These read-only values come from the parsed launch parameters and are null when a key
        /// was not supplied; parameters are parsed only for the client program.
        /// </summary>
        [HideInInspector]
        public string SN { get { return GetValue("sn"); } }
        [HideInInspector]
        public string Icon { get { return GetValue("middle_icon"); } }
        [HideInInspector]
        public string SmallIcon { get { return GetValue("small_icon"); } }
        [HideInInspector]
        public string LauncherPath { get { return GetValue("LauncherPath"); } }
        [HideInInspector]
        public string NodeLogerIP { get { return GetValue("logoutRecord"); } }
        [HideInInspector]
        public string PT { get { return GetValue("pt"); } }
        [HideInInspector]
        public string RoleName { get { return GetValue("role_name"); } }
        [HideInInspector]
        public string ChargeUrl { get { return GetValue("cz"); } }
        [HideInInspector]
        public GameObject GameObject { get { return go; } }
        [HideInInspector]
        public Transform Transform { get { return trans; } }

        /// <summary>
        /// Created in Awake before the duplicate check; receives every forwarded lifecycle
        /// callback.
        /// </summary>
        private App app;
        private GameObject go;
        private Transform trans;
        /// <summary>
        /// Command-line text before \client.exe, set only in client mode; the param file is looked
        /// for there.
        /// </summary>
        private static string exePath;
        // 登录机的命令行默认passwd可以是固定值  避免不必要的加密和解密
        private Dictionary<string, string> loginMachineParams = new Dictionary<string, string>();
        /// <summary>
        /// Filled by GetAccountAndPwd and CalcPwd; GameApp.OnLoaded sends both in the login
        /// request, and Awake quits a Windows client if either is empty.
        /// </summary>
        public string cmdUserId = null;
        public string cmdPwd = null;
        // 选择服务器
        private IPAndPortInfo ipInfo = new IPAndPortInfo();
        /// <summary>
        /// May be null; then testGo stays unset and ShowServerList or HideServerList cannot be
        /// used.
        /// </summary>
        public Dropdown dropdown;
        /// <summary>
        /// Parent object of the dropdown; this is what gets shown, hidden or destroyed.
        /// </summary>
        private GameObject testGo;

        /// <summary>
        /// Runs the coroutine on the single Launcher, so Awake must have set Instance first; Unity
        /// stops the coroutine if that object is destroyed.
        /// </summary>
        public static Coroutine DoCoroutine(IEnumerator coroutine)
        {
            return Instance.StartCoroutine(coroutine);
        }

        void Awake()
        {
            // Built before the duplicate check, so the forwarding callbacks always have an app to
            // call.
            app = new GameApp();
            Debug.Log("Editor Launchar");
            IntPtr wh = WIN32Charp.GetProcessWnd();
            WIN32Charp.SetWindowTextW(wh, "海洋达人 1.0.2");

            // The first Launcher becomes the persistent instance; any later one destroys its own
            // object and stops here.
            if (instance == null)
            {
                instance = this;
                go = gameObject;
                trans = transform;
                UnityEngine.Object.DontDestroyOnLoad(gameObject);
            }
            else
            {
                Destroy(this.gameObject);
                return;
            }

            // Standalone builds get the server list; other programs only hide it if a dropdown is
            // assigned.
            if (GameConst.LoginProgram == (int)ProgramType.Standalone)
            {
                InitIpInfo();
            }
            else
            {
                if (dropdown != null)
                {
                    testGo = dropdown.transform.parent.gameObject;
                    HideServerList();
                }
            }

            if (GameConst.LoginProgram == (int)ProgramType.Client)
            {
                // 和命令行参数一样 直接写入文件 避免手动打包的命令行参数不正确的问题
                int index = Environment.CommandLine.IndexOf("\\client.exe");
                // The command line must contain \client.exe, otherwise index is -1 and Substring
                // throws. Parameters start 11 characters later, the length of that text.
                exePath = Environment.CommandLine.Substring(0, index);
                string paramsString = Environment.CommandLine.Substring(index + 11);
                // Command-line pairs are added before the file's, so on a duplicate key the
                // command-line value is kept and the later one is only logged.
                UnpackParams(paramsString);
                string cmdFilePath = exePath + "\\" + cmdLineFile;
                Debug.Log("文本路径:" + cmdFilePath);
                if (File.Exists(cmdFilePath))
                {
                    // The file is read as UTF-16 and deleted afterwards, so its parameters apply
                    // only to the first start that finds it.
                    string[] textLines = File.ReadAllLines(cmdFilePath, Encoding.Unicode);
                    Debug.Log("file begin");
                    for (int i = 0; i < textLines.Length; i++)
                    {
                        UnpackParams(textLines[i]);
                    }
                    Debug.Log("file end");
                    File.Delete(cmdFilePath);
                }
                else
                {
                    Debug.Log("没有文本参数");
                }
                foreach (var kv in loginMachineParams)
                {
                    Debug.LogError("key:" + kv.Key);
                }
                // Sets the user id and server first; CalcPwd then builds the password from the
                // same parameters.
                GetAccountAndPwd();
                CalcPwd();
            }

            // 平台监测无命令行时直接返回上游界面
            if (ByUtil.IsWindowsClient() && GameConst.LoginProgram == (int)ProgramType.Client && (string.IsNullOrEmpty(cmdUserId) || string.IsNullOrEmpty(cmdPwd)))
            {
                // Without credentials, the upstream launcher is started if its path exists, and
                // the finally block quits in every case, so Initialize is never started.
                try
                {
                    if (LauncherPath != null && File.Exists(LauncherPath))
                        System.Diagnostics.Process.Start(LauncherPath);
                }
                catch (Exception ex)
                {
                    Debug.LogError(ex);
                }
                finally
                {
                    ByUtil.ApplicatoinQuit();
                }
            }
            else
            {
                // 要求游戏画面按照最大比例显示
                ComputeResolution();
                // Raises the .NET limit on simultaneous HTTP connections per host for web requests
                // made by this process.
                ServicePointManager.DefaultConnectionLimit = 50;
                NewbieNodeMessage.NewbieNodeReq(NewbieNodeConst.PC_MainRun);
                GameServer.Instance.Server.StatisticsMessage = defaultOpenDebugPanel;
                StartCoroutine(Initialize());
            }
        }

        IEnumerator Initialize()
        {
            yield return new WaitForSeconds(0.05f);
            // Yielding the IEnumerator runs OnInitialize as a nested coroutine, so OnLoaded runs
            // only after all of its steps have finished.
            yield return app.OnInitialize();
            app.OnLoaded();
        }

        private void Update()
        {
            app.OnUpdate();
        }

        private void FixedUpdate()
        {
            app.OnFixedUpdate();
        }

        private void LateUpdate()
        {
            app.OnLateUpdate();
        }

        private void OnEnable()
        {
            // Unity calls OnEnable after Awake, so app is already set; enable and disable map to
            // unpause and pause.
            app.OnUnpause();
        }

        private void OnDisable()
        {
            app.OnPause();
        }

        void OnDestroy()
        {
            // The app gets OnQuit first; only the active instance clears the static reference, so
            // destroying a duplicate leaves Instance in place.
            app.OnQuit();
            if (instance == this)
                instance = null;
        }

        private void OnGUI()
        {
            app.OnGUI();
        }
        /// <summary>
        /// 解析命令行
        /// </summary>
        /// <param name="str"></param>
        private void UnpackParams(string str)
        {
            // Reads key/value pairs from one string until Read returns null; the first value seen
            // for a key is kept.
            JsonReader p = new JsonReader(str);
            JsonReader.KeyValue keyValue = null;
            while ((keyValue = p.Read()) != null)
            {
                if (loginMachineParams.ContainsKey(keyValue.key))
                    Debug.Log("key重复:" + keyValue.key);
                else
                    loginMachineParams.Add(keyValue.key, keyValue.value);
            }
        }
        /// <summary>
        /// Name of the parameter file next to the executable.
        /// </summary>
        private static string cmdLineFile = "param.tmp";          // 临时文件路径
        private void GetAccountAndPwd()
        {
            // Without qid nothing is set and cmdUserId stays null, which makes Awake quit on a
            // Windows client.
            if (GetValue("qid") == null) return;
            cmdUserId = ByUtil.GetFilterName(GetValue("qid"));

            if (GameConst.LoginProgram == (int)ProgramType.Client)
            {
                ServerId = GetValue("serverid");
                IP = GetValue("serverip");
                // The port may carry a colon, so ":9250" becomes 9250; a missing or non-numeric
                // port throws.
                Port = ushort.Parse(GetValue("port").Replace(":", string.Empty));
                // The server now comes from the parameters, so the manual selector is removed.
                DestroyDropdown();
            }
        }

        private void CalcPwd()
        {
            // checktype is 0 when absent; non-numeric text throws in GetValueInt.
            int checkType = GetValueInt("checktype");
            string _qid = GetValue("qid");
            string fcm = null;

            string fcm_stat = GetValue("fcm");
            string dtime = GetValue("dtime");
            string serverid = GetValue("serverid");
            string sign = GetValue("sign");
            string pt = GetValue("pt");
            // pt is compared in upper case, so pw and PW take the same branch; a missing pt
            // becomes the empty string.
            if (pt != null) pt = pt.ToUpper();
            else pt = "";

            switch (pt)
            {
                case "PW":
                    fcm = "PW" + "\u001F" + serverid + "\u001F" + _qid;
                    // For PW the password is the sign parameter unchanged, and the rest of the
                    // method is skipped.
                    this.cmdPwd = sign;
                    return;
                default:
                    if (pt != null) fcm = pt + "\u001F" + serverid + "\u001F" + _qid;
                    else fcm = _qid;
                    break;
            }

            // Missing sso and person become empty strings.
            string sso = GetValue("sso");
            if (sso == null) sso = "";
            string person = GetValue("person");
            if (person == null) person = "";

            if (checkType == 2) // 兼容新的登录校验
            {
                // (checkType + 31) is added as a number before string concatenation, giving 33:
                // with fcm=1, dtime=t, yvl=y and sign=s the password is 331&t&y&s. A missing piece
                // concatenates as empty text.
                sign = (checkType + 31) + fcm_stat + "&" + dtime + "&" + GetValue("yvl") + "&" + sign;
            }
            else //老的 一些平台使用   新平台使用
            {
                // Any other checktype, including the default 0, gives the number plus sso, & and
                // person; for checktype 0, sso a and person b that is 31a&b.
                sign = (checkType + 31) + sso + "&" + person;
            }

            this.cmdPwd = sign;
        }

        /// <summary>
        /// Returns 0 for a missing key or a null value; otherwise int.Parse, which throws on
        /// non-numeric text.
        /// </summary>
        private int GetValueInt(string key)
        {
            if (loginMachineParams.ContainsKey(key))
                return loginMachineParams[key] == null ? 0 : int.Parse(loginMachineParams[key]);
            else
                return 0;
        }
        #region 服务器地址

        /// <summary>
        /// Starts by selecting enum value 0 while the dropdown starts on list entry 0; the two
        /// agree only if the enum's first member is the first option.
        /// </summary>
        public void InitIpInfo()
        {
            int index = 0;
            SelectServer((ServerIP)index);

            List<Dropdown.OptionData> iplist = new List<Dropdown.OptionData>();
            iplist.Add(new Dropdown.OptionData(ServerIP.内网_27.ToString()));
            iplist.Add(new Dropdown.OptionData(ServerIP.内网_43.ToString()));
            iplist.Add(new Dropdown.OptionData(ServerIP.内网_86.ToString()));
            iplist.Add(new Dropdown.OptionData(ServerIP.内网_214_9250.ToString()));
            iplist.Add(new Dropdown.OptionData(ServerIP.内网_214_9251.ToString()));
            iplist.Add(new Dropdown.OptionData(ServerIP.外网_S1.ToString()));
            iplist.Add(new Dropdown.OptionData(ServerIP.外网_ban.ToString()));
            iplist.Add(new Dropdown.OptionData(ServerIP.斗鱼_测试服.ToString()));
            iplist.Add(new Dropdown.OptionData(ServerIP.斗鱼_正式服.ToString()));

            if (dropdown != null)
            {
                dropdown.AddOptions(iplist);
                // The listener maps a choice by its option text, so each text must equal an enum
                // member name, or Enum.Parse throws. ipInfo is replaced first, so a member
                // SelectServer does not handle leaves empty fields. The chosen index is stored
                // under IPIndex.
                dropdown.onValueChanged.AddListener((value) =>
                {
                    ipInfo = new IPAndPortInfo();
                    ServerIP ip = (ServerIP)Enum.Parse(typeof(ServerIP), iplist[value].text);
                    SelectServer(ip);
                    AccountServer.Instance.SetServerInfo(ByUtil.ServerId, ByUtil.IP, ByUtil.Port);
                    PlayerPrefs.SetInt("IPIndex", value);
                    Debug.Log(iplist[value].text + "\tindex:" + value);
                });
                testGo = dropdown.transform.parent.gameObject;
                dropdown.value = index;
                // The list starts hidden; ShowServerList brings it back.
                HideServerList();
            }
        }
        /// <summary>
        /// Fills ipInfo with the server id, address and port for each listed server; an unlisted
        /// value leaves ipInfo unchanged.
        /// </summary>
        public void SelectServer(ServerIP ip)
        {
            switch (ip)
            {
                case ServerIP.内网_27:
                    ipInfo.serverId = "1001000";
                    ipInfo.ip = "192.168.1.27";
                    ipInfo.port = 7010;
                    break;
                case ServerIP.内网_86:
                    ipInfo.serverId = "86";
                    ipInfo.ip = "192.168.1.86";
                    ipInfo.port = 7010;
                    break;
                case ServerIP.内网_43:
                    ipInfo.serverId = "43";
                    ipInfo.ip = "192.168.1.43";
                    ipInfo.port = 7010;
                    break;
                case ServerIP.外网_S1:
                    ipInfo.serverId = "1050001";
                    ipInfo.ip = "203.0.113.10";
                    ipInfo.port = 9250;
                    break;
                case ServerIP.内网_214_9250:
                    ipInfo.serverId = "14";
                    ipInfo.ip = "192.168.1.214";
                    ipInfo.port = 9250;
                    break;
                case ServerIP.内网_214_9251:
                    ipInfo.serverId = "100101";
                    ipInfo.ip = "192.168.1.214";
                    ipInfo.port = 9251;
                    break;
                case ServerIP.外网_ban:
                    ipInfo.serverId = "100102";
                    ipInfo.ip = "203.0.113.11";
                    ipInfo.port = 9251;
                    break;
                case ServerIP.斗鱼_测试服:
                    ipInfo.serverId = "100001";
                    ipInfo.ip = "203.0.113.12";
                    ipInfo.port = 9250;
                    break;
                case ServerIP.斗鱼_正式服:
                    ipInfo.serverId = "1000002";
                    ipInfo.ip = "203.0.113.12";
                    ipInfo.port = 9251;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Needs testGo, which is set only when a dropdown exists and is cleared by
        /// DestroyDropdown; otherwise the call throws.
        /// </summary>
        public void ShowServerList()
        {
            testGo.SetActive(true);
        }
        public void HideServerList()
        {
            testGo.SetActive(false);
        }
        public void DestroyDropdown()
        {
            // Does nothing once testGo is null, so repeated calls have no effect.
            if (testGo != null)
            {
                UnityEngine.Object.Destroy(testGo);
                testGo = null;
            }
        }
        #endregion

        /// <summary>
        /// 计算窗口大小  分辨率 16：10
        /// </summary>
        public void ComputeResolution()
        {
            // 要求游戏画面按照最大比例显示
            Resolution resolution = Screen.currentResolution;
            // Fits a 16:10 window at 85% of the limiting side. A height/width ratio of 0.625 or
            // more means width limits: 1280x1024 gives 0.8, so the window is 1088x680. Otherwise
            // height limits: 1920x1080 gives 0.5625, so height 918 and width 1468.8, truncated to
            // 1468.
            float widthAndheightRate = ((float)resolution.height) / resolution.width;
            float width = 0;
            float height = 0;
            if (widthAndheightRate >= 625 / 1000f)
            {
                width = resolution.width * 0.85f;
                height = width * 625 / 1000;
            }
            else
            {
                height = resolution.height * 0.85f;
                width = height / 0.625f;
            }
            // false keeps the game windowed.
            Screen.SetResolution((int)width, (int)height, false);

            Debug.Log(String.Format("屏幕大小:{0} {1}   窗口大小:{2} {3}", resolution.width, resolution.height, width, height));
        }

        /// <summary>
        /// Returns null when the key is absent.
        /// </summary>
        public string GetValue(string key)
        {
            string value = null;
            loginMachineParams.TryGetValue(key, out value);
            return value;
        }
        private void OnApplicationFocus(bool focus)
        {
            // Skipped until the Lua state exists; the Lua handler is optional, and its reference
            // is released after the call.
            if (Lua.lua == null) return;
            LuaFunction func = Lua.GetFunction("OnApplicationFocus");
            if (func != null)
            {
                func.Call(focus);
                func.Dispose();
                func = null;
            }
        }

        // 应用程序结束前调用    Application.Quit()  mono 监听
        private void OnApplicationQuit()
        {
            // 阻止应用退出的几种情况
            if (ByUtil.isPrepareQuit) return;
            // Quitting goes ahead when ByUtil.isPrepareQuit is set or Lua is not running;
            // otherwise the quit is cancelled and Lua's OnApplicationQuit, if defined, is called.
            if (Lua.lua == null) return;

            Application.CancelQuit();

            LuaFunction func = Lua.GetFunction("OnApplicationQuit");
            if (func != null)
            {
                func.Call();
                func.Dispose();
                func = null;
            }
        }
    }
}
