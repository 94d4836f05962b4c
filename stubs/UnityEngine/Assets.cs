// 替身：UnityEngine 的资源类型 Sprite、Font、Material、TextAsset、AssetBundle（普通的容器，没有美术资源，缺的都是空白占位）
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    /// <summary>图片（空白占位）</summary>
    public sealed class Sprite : Object
    {
    }

    /// <summary>字体；动态字体贴图重建时发 textureRebuilt（替身里由 Player.RebuildFontTexture 发出）</summary>
    public sealed class Font : Object
    {
        public static event Action<Font> textureRebuilt;

        public Font()
        {
        }

        public Font(string name)
        {
            this.name = name;
        }

        internal static void InvokeTextureRebuilt(Font font)
        {
            textureRebuilt?.Invoke(font);
        }

        internal static void ResetEvent()
        {
            textureRebuilt = null;
        }
    }

    /// <summary>材质：只保存 shader 参数</summary>
    public class Material : Object
    {
        private Dictionary<string, float> m_floats = new Dictionary<string, float>();

        public void SetFloat(string name, float value)
        {
            m_floats[name] = value;
        }

        public float GetFloat(string name)
        {
            float value;
            m_floats.TryGetValue(name, out value);
            return value;
        }
    }

    /// <summary>文本资源</summary>
    public class TextAsset : Object
    {
        private readonly string m_text;

        public TextAsset(string text)
        {
            m_text = text;
        }

        public string text
        {
            get { return m_text; }
        }
    }

    /// <summary>异步操作；替身里的加载都是同步完成的</summary>
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone
        {
            // In Unity this stays false until the operation finishes.
            get { return true; }
        }
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        internal AssetBundle m_bundle;

        public AssetBundle assetBundle
        {
            get { return m_bundle; }
        }
    }

    /// <summary>资源包：读一个包文件，里面是一个以文件名最后一段 &amp; 命名的空白占位资源</summary>
    public sealed class AssetBundle : Object
    {
        public static AssetBundle LoadFromFile(string path)
        {
            if (!File.Exists(path))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            // The file is only checked for existence and never read. Unity parses the bundle and
            // returns null for a file that is not a valid bundle.
            return new AssetBundle { name = Path.GetFileName(path) };
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            return new AssetBundleCreateRequest { m_bundle = LoadFromFile(path) };
        }

        public Object[] LoadAllAssets()
        {
            string[] parts = Path.GetFileNameWithoutExtension(name).Split('&');
            // The asset is the same whatever the file holds. For example, "ui&main.bundle" gives
            // one Object named "main". Unity returns the assets stored in the bundle.
            return new Object[] { new Object { name = parts[parts.Length - 1] } };
        }

        /// <summary>替身的包不占内存：卸载没有要放的东西</summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
        }
    }
}
