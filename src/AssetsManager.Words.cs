/*
 * Loads the filter word text from StreamingAssets into SrcText on enable, reading the file only
 * while SrcText is still null.
 */
using System.IO;
using UnityEngine;

public partial class AssetsManager
{
    /// <summary>
    /// 屏蔽字表：StreamingAssets 下的 filterwords.txt，词之间用 | 分隔
    /// </summary>
    public const string FilterWordsFile = "filterwords.txt";

    private void OnEnable()
    {
        if (SrcText == null)
        {
            SrcText = File.ReadAllText(Path.Combine(Application.streamingAssetsPath, FilterWordsFile)).Trim();
        }
    }
}
