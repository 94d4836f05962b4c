/*
 * Exposes the login IP, port and server id as static properties read from Launcher.Instance on
 * every access.
 */
using UnityEngine;

namespace GameLogic.Common 
{
    public class LoginConfig
    {
        public static string IP { get { return Launcher.Instance.IP; } }
        public static ushort Port { get { return Launcher.Instance.Port; } }
        public static string ServerId { get { return Launcher.Instance.ServerId; } }
    }
}
