/*
 * Tracks which bundles the downloaded resource list names, loads bundle files from
 * persistentDataPath, and keeps loaded assets in a directory to name to asset table. Initialize
 * must run before GetFileList has anything to filter. LoadAssetBundleAsync hands assets to a
 * callback, which can store them with AddSourceInLocal, and the Load and Instantiate helpers read
 * them back. That table is static and shared by all instances, while the bundle name list belongs
 * to one instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// 资源管理：persistentDataPath 下的资源列表（files.txt）、资源包加载、按目录存放的已加载资源
/// </summary>
public class ResourceManager
{
    /// <summary>
    /// 已加载的资源：目录 → 名字 → 资源
    /// </summary>
    private static Dictionary<string, Dictionary<string, Object>> m_local = new Dictionary<string, Dictionary<string, Object>>();
    /// <summary>
    /// 资源列表里 source/ 下的包名（以 &amp; 分隔目录）
    /// </summary>
    private List<string> m_files = new List<string>();

    /// <summary>
    /// 读 persistentDataPath 下的 files.txt（每行 相对路径|md5），记下 source/ 下的包名
    /// </summary>
    public IEnumerator Initialize()
    {
        m_files.Clear();
        // Reading is synchronous; the coroutine form only lets callers yield on it. A missing
        // files.txt throws here. Only the text before the first '|' is kept, so
        // "source/ui&login|..." stores "ui&login", and lines outside source/ are dropped.
        foreach (string line in File.ReadAllLines(Path.Combine(Application.persistentDataPath, "files.txt")))
        {
            string file = line.Split('|')[0];
            if (file.StartsWith("source/"))
            {
                m_files.Add(file.Substring("source/".Length));
            }
        }
        yield break;
    }

    /// <summary>
    /// 以任一前缀开头的包名（不分大小写），按列表的顺序
    /// </summary>
    public string[] GetFileList(params string[] prefixes)
    {
        List<string> list = new List<string>();
        foreach (string file in m_files)
        {
            foreach (string prefix in prefixes)
            {
                if (file.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                {
                    list.Add(file);
                    // The break stops a name that matches several prefixes from being listed
                    // twice. Passing no prefixes gives an empty array.
                    break;
                }
            }
        }
        return list.ToArray();
    }

    /// <summary>
    /// 包的文件名：包名的小写
    /// </summary>
    public static string GetRealBundleName(string key)
    {
        return key.ToLowerInvariant();
    }

    /// <summary>
    /// 加载完后是否卸载包：资源都交给了本地存放，包本身不再需要
    /// </summary>
    public static bool NeedRelease(string path)
    {
        // The path is ignored and the answer is always true.
        return true;
    }

    /// <summary>
    /// 加载 persistentDataPath 下的包文件，把其中的资源交给 onLoaded，unload 时随后卸载包
    /// </summary>
    public IEnumerator LoadAssetBundleAsync(string path, Action<Object[]> onLoaded, bool unload)
    {
        AssetBundleCreateRequest request = AssetBundle.LoadFromFileAsync(Path.Combine(Application.persistentDataPath, path));
        yield return request;
        AssetBundle bundle = request.assetBundle;
        // A bundle that fails to load ends the coroutine quietly; onLoaded is then never called.
        if (bundle == null)
        {
            yield break;
        }
        onLoaded(bundle.LoadAllAssets());
        if (unload)
        {
            // Unload(false) frees the bundle but keeps the assets just loaded, which the callback
            // may have stored.
            bundle.Unload(false);
        }
    }

    /// <summary>
    /// 每帧由 GameApp 调用；加载都在协程里完成，这里没有要做的
    /// </summary>
    public void OnUpdate()
    {
    }

    /// <summary>
    /// 把资源按名字存到目录 dir 下
    /// </summary>
    public static void AddSourceInLocal(string dir, Object obj)
    {
        Dictionary<string, Object> folder;
        if (!m_local.TryGetValue(dir, out folder))
        {
            folder = new Dictionary<string, Object>();
            m_local.Add(dir, folder);
        }
        // Indexer assignment means a second asset with the same name in the same directory
        // replaces the first.
        folder[obj.name] = obj;
    }

    /// <summary>
    /// 目录 dir 下名为 name 的资源，没有时为 null
    /// </summary>
    public static Object LoadResourceFromLocal(string dir, string name)
    {
        Dictionary<string, Object> folder;
        Object obj;
        if (m_local.TryGetValue(dir, out folder) && folder.TryGetValue(name, out obj))
        {
            return obj;
        }
        return null;
    }

    /// <summary>
    /// 复制一个存放的 GameObject，没有时为 null
    /// </summary>
    public static Object InstantiateFromResources(string dir, string name)
    {
        // An entry that exists but is not a GameObject also gives null.
        GameObject go = LoadResourceFromLocal(dir, name) as GameObject;
        if (go == null)
        {
            return null;
        }
        return Object.Instantiate(go);
    }

    /// <summary>
    /// 存放的图片，没有时为 null
    /// </summary>
    public static Sprite LoadSpriteFromResources(string folder, string name)
    {
        return LoadResourceFromLocal(folder, name) as Sprite;
    }
}
