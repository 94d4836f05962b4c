/*
 * Times named code sections with Stopwatch and writes the elapsed seconds to the Unity console.
 * DebugWatch.Begin starts a stopwatch, wraps it in a DWatch and keeps it in one static list shared
 * by all callers. End, called with a name or with the DWatch itself, stops it through DWatch.Stop,
 * which logs the result, and removes it from the list. Begin does not check names, so End by name
 * acts on the first entry with that name.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Diagnostics;
using Debug = UnityEngine.Debug;

public class DWatch
{
    public string Name { get; set; }
    public Stopwatch Stopwatch { get; set; }

    /// <summary>
    /// 停止计时
    /// </summary>
    /// <param name="desc"></param>
    /// <returns></returns>
    public DWatch Stop(string desc = "")
    {
        if (Stopwatch != null)
        {
            // A second call skips stopping and logs the same elapsed time again.
            if (Stopwatch.IsRunning) {
                Stopwatch.Stop();
            }
            Debug.Log(ToString() + "!!\n Total:" + desc);
        }
        else {
            Debug.Log("");
        }
        return this;
    }

    //返回时间
    public override string ToString()
    {
        if (Stopwatch != null)
        {
            // Elapsed.TotalSeconds is fractional, so 1500 ms shows as 1.5; the color tags are
            // Unity rich text.
            return string.Format("End of the execute M[<color=green>{0}</color>],total time spent T[<color=red>{1}</color>]", Name, Stopwatch.Elapsed.TotalSeconds);
        }
        else
        {
            return "error: the Stopwatch is null";
        }
    }

}

public class DebugWatch
{
    static List<DWatch> currentDWatchs = new List<DWatch>();
    /// <summary>
    /// 计时
    /// </summary>
    /// <param name="Name"></param>
    /// <param name="CusDesc"></param>
    /// <returns></returns>
    public static DWatch Begin(string Name, string CusDesc = "")
    {
        Stopwatch w = new Stopwatch();
        DWatch dw = new DWatch()
        {
            Name = Name,
            Stopwatch = w
        };
        w.Start();
        currentDWatchs.Add(dw);
        return dw;
    }

    public static void End(string name, string desc = "")
    {
        DWatch dw = GetDwatchByName(name);
        if (dw != null)
        {
            dw.Stop(desc);
        }
        Remove(dw);
    }

    public static void End(DWatch dw)
    {
        if (dw != null)
        {
            Debug.Log(dw.ToString());
            dw.Stop();
            // Find compares references, so only this exact instance is removed, never another
            // watch with the same name.
            DWatch finddw = currentDWatchs.Find(s => s == dw);
            if (finddw != null)
            {
                currentDWatchs.Remove(finddw);
            }
        }
    }

    private static void Remove(DWatch dw)
    {
        currentDWatchs.Remove(dw);
    }

    private static DWatch GetDwatchByName(string name)
    {
        if (currentDWatchs != null)
        {
            return currentDWatchs.Find(s => s.Name == name);
        }
        return null;
    }
}
