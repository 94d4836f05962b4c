/*
 * Plays a frame-by-frame sprite animation on a UI Image. An Init method stores a loader delegate,
 * a folder, a base name and a frame duration, then loads frames. Frame names are built from the
 * first two underscore-separated parts of the name plus a two-digit counter starting at 01.
 * Loading stops at the first frame the loader returns null for. Init goes through ReFresh, which
 * can first turn a name containing '#' into a face name. Update then cycles through the loaded
 * frames, advancing one frame each time the accumulated delta time reaches Duration.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 动画表情
/// </summary>
public class AnimationFace : Image
{
    /// <summary>
    /// 脸的名字 以_分割
    /// </summary>
    public string FaceName = "";
    /// <summary>
    /// 时间间隔
    /// </summary>
    public float Duration = 0.2f;
    /// <summary>
    /// Seconds accumulated since the last frame switch; Update resets it to 0 on each switch.
    /// </summary>
    private float m_time = 0;
    /// <summary>
    /// Index of the next frame to show; Update wraps it to 0 once it passes the end of m_faces.
    /// </summary>
    private int m_index = 0;
    private List<Sprite> m_faces = new List<Sprite>();

    /// <summary>
    /// 文件夹
    /// </summary>
    private string folder;
    private bool isNativeSize = false;
    /// <summary>
    /// 加载函数
    /// </summary>
    public LoadFunction _LoadFunction;
    /// <summary>
    /// Receives the folder and a frame name such as "face1_1_03"; a null return marks the end of
    /// the sequence.
    /// </summary>
    public delegate Sprite LoadFunction(string folder, string name);
    /// <summary>
    /// 用于Handle
    /// </summary>
    /// <param name="loadFunction"></param>
    /// <param name="folder"></param>
    /// <param name="name"></param>
    /// <param name="duration"></param>
    public void Init2(LoadFunction loadFunction, string folder, string name = "face1_1_01", float duration = 0.2f)
    {
        // With no loader given, frames come from ResourceManager, looked up by both folder and
        // name.
        if (loadFunction == null)
        {
            loadFunction = (x, y) => ResourceManager.LoadSpriteFromResources(x, y);
        }
        m_faces.Clear();
        FaceName = name;
        _LoadFunction = loadFunction;
        this.folder = folder;
        this.Duration = duration;
        // Only the first two underscore parts are kept, so the trailing number is ignored:
        // "face1_1_01" yields prefix "face1_1_", and frames are requested from "face1_1_01"
        // upward. A name without '_' throws here.
        string[] nameSplit = FaceName.Split('_');
        string realName = nameSplit[0] + "_" + nameSplit[1] + "_";

        int i = 1;
        string tempNumber = "";
        while (true)
        {
            if (_LoadFunction != null)
            {
                // Pads to two digits below 10: i = 3 gives "03", and i = 12 gives "12".
                if (i < 10)
                    tempNumber = "0" + i;
                else
                    tempNumber = i.ToString();

                Sprite sprite = _LoadFunction(folder, realName + tempNumber);
                // The first missing frame ends loading, so frame numbers must run contiguously
                // from 01.
                if (sprite == null) return;

                m_faces.Add(sprite);
                i++;
            }
        }
    }
    public void Init2(string folder, string name = "face1_1_01", float duration = 0.2f)
    {
        // This overload's loader ignores the folder and fetches by name alone from AssetsManager.
        _LoadFunction = (x, y) => AssetsManager.Get().GetSprite(y);
        m_faces.Clear();
        FaceName = name;
        this.folder = folder;
        this.Duration = duration;
        string[] nameSplit = FaceName.Split('_');
        string realName = nameSplit[0] + "_" + nameSplit[1] + "_";

        int i = 1;
        string tempNumber = "";
        while (true)
        {
            if (_LoadFunction != null)
            {
                if (i < 10)
                    tempNumber = "0" + i;
                else
                    tempNumber = i.ToString();

                Sprite sprite = _LoadFunction(folder, realName + tempNumber);
                if (sprite == null) return;

                m_faces.Add(sprite);
                i++;
            }
        }
    }
    /// <summary>
    ///  Init 的时候可以使用#xx xx来按顺序修改头像#01 02 03 04 05
    /// </summary>
    public void Init(LoadFunction loadFunction, string folder, string name = "face1_1_01", float duration = 0.2f)
    {
        FaceName = name;
        _LoadFunction = loadFunction;
        if (_LoadFunction == null)
        {
            _LoadFunction = (x, y) => AssetsManager.Get().GetSprite(y);
        }
        this.folder = folder;
        this.Duration = duration;

        ReFresh();
    }

    public void ReFresh()
    {
        m_faces.Clear();
        try
        {
            int index = FaceName.IndexOf('#');
            string changeStr = "";
            if (index >= 0)
            {
                // Takes exactly the three characters after '#'. Fewer throws, which the catch logs
                // before returning with no frames loaded.
                changeStr = FaceName.Substring(index + 1, 3);
            }
            else
            {
                // 没有 # 时不改名，直接加载
                goto LoadFaces;
            }

            string reNumberOne = "1";
            string reNumberTwo = "1";
            int tempNumber = 0;

            // The first digit plus one becomes the first number, and all three characters parsed
            // together become the second. For example, "#012" gives "1" and "12", so FaceName
            // becomes "face1_12_01". A non-numeric part returns with no frames loaded.
            if (int.TryParse(changeStr.Substring(0, 1), out tempNumber))
            {
                reNumberOne = (tempNumber + 1).ToString();
            }
            else
            {
                return;
            }

            if (int.TryParse(changeStr.Substring(0, 3), out tempNumber))
            {
                reNumberTwo = tempNumber.ToString();
            }
            else
            {
                return;
            }

            string change = string.Format("<quad name=face{0}_{1}_01 size=35 width=1 />", reNumberOne, reNumberTwo);
            // Replaces the "#xxx" marker in the GameObject name with a rich-text quad tag naming
            // the same face.
            this.name = this.name.Replace("#" + changeStr, change);

            FaceName = string.Format("face{0}_{1}_01", reNumberOne, reNumberTwo);
        }
        catch (Exception e)
        {
            Debug.LogError("AnimationFace: " + FaceName + " " + e.Message);
            return;
        }

    // Reached both after a '#' rewrite and directly when the name has no '#'.
    LoadFaces:
        string[] nameSplit = FaceName.Split('_');
        string realName = nameSplit[0] + "_" + nameSplit[1] + "_";

        int i = 1;
        string tempNumber2 = "";
        while (true)
        {
            if (_LoadFunction != null)
            {
                if (i < 10)
                    tempNumber2 = "0" + i;
                else
                    tempNumber2 = i.ToString();

                Sprite sprite = _LoadFunction(folder, realName + tempNumber2);
                if (sprite == null) return;

                m_faces.Add(sprite);
                i++;
            }
            else
            {
                // A null loader leaves m_faces empty.
                return;
            }
        }
    }
    private void Update()
    {
        // Nothing happens until frames are loaded, and the first frame appears only after Duration
        // has elapsed.
        if (m_faces.Count > 0)
        {
            if (m_time < Duration)
            {
                m_time += Time.deltaTime;
            }
            else
            {
                // Wraps before indexing, which also covers a reload that loads fewer frames, since
                // loading does not reset m_index.
                if (m_index >= m_faces.Count)
                    m_index = 0;

                this.sprite = m_faces[m_index];
                m_index += 1;
                m_time = 0;
            }
        }
    }
}
