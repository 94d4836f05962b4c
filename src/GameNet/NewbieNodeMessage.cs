/*
 * Logs a startup node. When a logging host is set, it also reports the node's number over HTTP on
 * a background task, without blocking the caller.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using GameData;
using GameLogic;
using UnityEngine;

namespace GameNet
{
    /// <summary>
    /// 记录启动节点：写日志；登录器给了记录地址（Launcher.NodeLogerIP）时，在后台线程 GET http://地址/?node=节点号
    /// </summary>
    public static class NewbieNodeMessage
    {
        /// <summary>
        /// One shared client for all reports instead of a new one per request.
        /// </summary>
        private static readonly HttpClient s_http = new HttpClient();

        public static void NewbieNodeReq(NewbieNodeConst node)
        {
            Debug.Log("新手节点:" + node);
            string ip = Launcher.Instance.NodeLogerIP;
            if (string.IsNullOrEmpty(ip))
            {
                return;
            }
            string url = "http://" + ip + "/?node=" + (int)node;
            Task.Run(async () =>
            {
                // Only delivery matters: the response is disposed unread, and any failure is
                // logged as a warning.
                try
                {
                    (await s_http.GetAsync(url)).Dispose();
                }
                catch (Exception e)
                {
                    Debug.LogWarning("新手节点没有送到 " + url + ": " + e.Message);
                }
            });
        }
    }
}
