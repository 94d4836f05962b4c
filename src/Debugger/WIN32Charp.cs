/*
 * Wraps Win32 window calls so they do nothing elsewhere: GetProcessWnd yields IntPtr.Zero off
 * Windows, and SetWindowTextW returns false for a zero handle before making any native call.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Debugger
{
    /// <summary>
    /// Win32 窗口调用：找本进程的主窗口、设窗口标题；没有 Win32 窗口的系统上什么也不做
    /// </summary>
    public static class WIN32Charp
    {
        [DllImport("user32.dll", EntryPoint = "SetWindowTextW", CharSet = CharSet.Unicode)]
        private static extern bool NativeSetWindowTextW(IntPtr hWnd, string text);

        /// <summary>
        /// 本进程的主窗口，没有则为 IntPtr.Zero
        /// </summary>
        public static IntPtr GetProcessWnd()
        {
            if (!OperatingSystem.IsWindows())
            {
                return IntPtr.Zero;
            }
            // This is also zero when the process has no main window, and SetWindowTextW then
            // rejects it.
            return Process.GetCurrentProcess().MainWindowHandle;
        }

        public static bool SetWindowTextW(IntPtr hWnd, string text)
        {
            if (hWnd == IntPtr.Zero)
            {
                return false;
            }
            return NativeSetWindowTextW(hWnd, text);
        }
    }
}
