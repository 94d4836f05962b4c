/*
 * Collects the fonts reported by Font.textureRebuilt and, at most once per frame in LateUpdate,
 * tells each Text component using one of them that its font texture changed. The subscription
 * lasts from Awake to OnDestroy.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// 动态字体在使用的时候，有时候调用一系列函数，之后才知道字体已经刷新，需要异步刷新Font.textureRebuilt才会发送通知
/// </summary>
public class DynamicFontTextureRebuildTracker : MonoBehaviour
{
    private bool isDirty = false;

    private List<Font> dirtyFonts = new List<Font>();

    private void Awake()
    {
        Font.textureRebuilt += OnTextureRebuilt;
    }

    private void OnDestroy()
    {
        Font.textureRebuilt -= OnTextureRebuilt;
    }

    private void OnTextureRebuilt(Font font)
    {
        isDirty = true;
        // The same font may be added several times in one frame; Contains still matches, and Clear
        // empties the list afterwards.
        dirtyFonts.Add(font);
    }


    private void LateUpdate()
    {
        if (isDirty)
        {
            isDirty = false;
            // By default this finds only active Text components.
            Text[] texts = GameObject.FindObjectsOfType<Text>();
            foreach (var text in texts)
            {
                if (dirtyFonts.Contains(text.font))
                {
                    text.FontTextureChanged();
                }

            }
            dirtyFonts.Clear();
        }
    }
}
