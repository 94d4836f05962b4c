// 替身：UnityEngine.Application、Debug、Time（应用、日志、帧时间），按本项目的调用写成
using System;
using System.IO;

namespace UnityEngine
{
    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        /// <summary>每条日志都发给它（测试用它看日志）</summary>
        public static LogCallback logMessageReceived;

        internal static bool s_quitCancelled;

        public static int targetFrameRate { get; set; } = -1;

        /// <summary>在编辑器里运行：这里总是打包出来的游戏，为 false</summary>
        public static bool isEditor
        {
            // Unity returns true while running inside the Editor.
            get { return false; }
        }

        /// <summary>随包资源目录（Player.StreamingAssetsPath，默认是运行程序旁边的 StreamingAssets）</summary>
        public static string streamingAssetsPath
        {
            get { return Player.StreamingAssetsPath; }
        }

        /// <summary>可写目录（Player.PersistentDataPath）</summary>
        public static string persistentDataPath
        {
            get
            {
                Directory.CreateDirectory(Player.PersistentDataPath);
                return Player.PersistentDataPath;
            }
        }

        /// <summary>问每个脚本的 OnApplicationQuit；没有谁 CancelQuit 就退出</summary>
        public static void Quit()
        {
            s_quitCancelled = false;
            Player.Broadcast("OnApplicationQuit");
            if (!s_quitCancelled)
            {
                Player.Shutdown();
            }
        }

        /// <summary>在 OnApplicationQuit 里调用：这次不退出</summary>
        public static void CancelQuit()
        {
            s_quitCancelled = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Write(LogType.Log, message);
        }

        public static void LogWarning(object message)
        {
            Write(LogType.Warning, message);
        }

        public static void LogError(object message)
        {
            Write(LogType.Error, message);
        }

        public static void LogException(Exception exception)
        {
            Write(LogType.Exception, exception);
        }

        private static void Write(LogType type, object message)
        {
            string text = message == null ? "Null" : message.ToString();
            (type == LogType.Log ? Console.Out : Console.Error).WriteLine(type == LogType.Log ? text : type + ": " + text);
            Application.logMessageReceived?.Invoke(text, "", type);
        }
    }

    public static class Time
    {
        /// <summary>这一帧的秒数</summary>
        public static float deltaTime { get; internal set; }

        /// <summary>从开始到这一帧的秒数</summary>
        public static float time { get; internal set; }

        public static int frameCount { get; internal set; }
    }
}
