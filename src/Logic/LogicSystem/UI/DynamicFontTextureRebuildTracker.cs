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

    private void OnTextureRebuilt(Font font1)
    {
        isDirty = true;
        dirtyFonts.Add(font1);
    }


    private void LateUpdate()
    {
        if (isDirty)
        {
            isDirty = false;
            Text[] scripts = GameObject.FindObjectsOfType<Text>();
            foreach (var i in scripts)
            {
                if (dirtyFonts.Contains(i.font))
                {
                    i.FontTextureChanged();
                }

            }
            dirtyFonts.Clear();
        }
    }
}
