/*
 * Per-text list of link tag names and colors, serialized so it is set in the Inspector.
 */
using UnityEngine;

/// <summary>
/// 超链接中标签不经常改动，所以采取直接绑定在文本中
/// </summary>
public class HrefColor : MonoBehaviour {

    public HrefColorData[] hrefColors;
}

/// <summary>
/// 绑定数据，标签名（暗语名），颜色
/// </summary>
[System.Serializable]
public class HrefColorData
{
    public string hrefName;
    public Color _hrefColor = Color.white;
}
