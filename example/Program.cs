/*
 * Runs a fixed-rate frame loop: it builds the start scene, then calls Player.Frame once per frame
 * until Player.HasQuit and sleeps off the unused time. Ctrl+C only sets a flag, and the loop turns
 * that flag into Application.Quit.
 */
using System;
using System.Diagnostics;
using System.Threading;
using UnityEngine;

/// <summary>
/// 做 Unity 的那一份：建启动场景，按 Application.targetFrameRate 跑帧直到游戏退出；Ctrl+C 请游戏退出
/// </summary>
public static class Program
{
    private static volatile bool quitAsked;

    public static void Main()
    {
        Console.CancelKeyPress += (sender, e) =>
        {
            // Cancelling the key press keeps the process alive, so shutdown goes through
            // Application.Quit and the loop.
            e.Cancel = true;
            quitAsked = true;
        };
        StartScene.Build();
        Stopwatch clock = Stopwatch.StartNew();
        while (!Player.HasQuit)
        {
            if (quitAsked)
            {
                quitAsked = false;
                Application.Quit();
                continue;
            }
            float frame = 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 60);
            clock.Restart();
            Player.Frame(frame);
            // Leftover time in whole milliseconds, truncated. For example, at 30 fps with 0.010 s
            // used, (0.0333 - 0.010) * 1000 gives 23; zero or less means no sleep.
            int rest = (int)((frame - clock.Elapsed.TotalSeconds) * 1000);
            if (rest > 0)
            {
                Thread.Sleep(rest);
            }
        }
    }
}
