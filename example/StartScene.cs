using GameCommon;
using GameLogic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 启动场景，像 Unity 场景里存的那样：Launcher 物体（服务器下拉列表在它的父物体下）和 AssetsManager 物体
/// </summary>
public static class StartScene
{
    /// <summary>
    /// 建好场景；Launcher 的序列化字段 dropdown 在 Awake 之前就有值
    /// </summary>
    public static Launcher Build()
    {
        new GameObject("AssetsManager").AddComponent<AssetsManager>();

        GameObject go = new GameObject("Launcher");
        go.SetActive(false);
        Launcher launcher = go.AddComponent<Launcher>();
        GameObject serverList = new GameObject("ServerList");
        GameObject dropdown = new GameObject("Dropdown");
        dropdown.transform.SetParent(serverList.transform);
        launcher.dropdown = dropdown.AddComponent<Dropdown>();
        go.SetActive(true);
        return launcher;
    }
}
