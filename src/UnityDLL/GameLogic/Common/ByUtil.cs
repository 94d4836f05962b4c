/*
 * Static helpers for the game. The server values are read through from Launcher on every access. A
 * quit raises isPrepareQuit before it is requested. There is also a name filter, and a component
 * lookup by type name that uses reflection over each type and its base types.
 */
using System;
using System.Text;
using UnityEngine;

namespace UnityDLL.GameLogic.Common
{
    /// <summary>
    /// 捕鱼的工具方法
    /// </summary>
    public static class ByUtil
    {
        /// <summary>
        /// 游戏自己要退出（ApplicatoinQuit）：Launcher 不再拦下退出
        /// </summary>
        public static bool isPrepareQuit;

        /// <summary>
        /// 登录器给的服务器（同 Launcher）
        /// </summary>
        public static string ServerId { get { return global::GameLogic.Launcher.Instance.ServerId; } }
        public static string IP { get { return global::GameLogic.Launcher.Instance.IP; } }
        public static ushort Port { get { return global::GameLogic.Launcher.Instance.Port; } }

        /// <summary>
        /// 打包出来的客户端（不在编辑器里运行）
        /// </summary>
        public static bool IsWindowsClient()
        {
            // True in any built player, whatever the platform, and false only inside the editor.
            return !Application.isEditor;
        }

        public static void ApplicatoinQuit()
        {
            isPrepareQuit = true;
            Application.Quit();
        }

        /// <summary>
        /// 平台用户名去掉空白和控制字符（\u001F 是登录串的分隔符）
        /// </summary>
        public static string GetFilterName(string name)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in name)
            {
                if (!char.IsWhiteSpace(c) && !char.IsControl(c))
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 物体自身或其下（激活的，深度优先）第一个类型名为 typeName 的组件（基类的名字也算），没有时为 null
        /// </summary>
        public static Component GetComponentInChildren(Transform root, string typeName)
        {
            // GetComponentsInChildren with no argument includes the root itself but skips inactive
            // objects; the first match in its order wins.
            foreach (Component c in root.GetComponentsInChildren<Component>())
            {
                if (IsType(c, typeName))
                {
                    return c;
                }
            }
            return null;
        }

        /// <summary>
        /// 组件的类型或它的某个基类名为 typeName
        /// </summary>
        internal static bool IsType(Component c, string typeName)
        {
            for (Type t = c.GetType(); t != null; t = t.BaseType)
            {
                // Compares the short type name only, so same-named types from different namespaces
                // both match. A base name such as "MonoBehaviour" matches every script component.
                if (t.Name == typeName)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
