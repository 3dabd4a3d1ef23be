/*
 * Declares three user32.dll functions: find a window by class or title, show it asynchronously,
 * and bring it to the foreground. SetLastError lets callers read Marshal.GetLastWin32Error after a
 * failure.
 */
using System;
using System.Runtime.InteropServices;

namespace WELNORA.Common
{
    public class WindowHelper
    {
        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr FindWindow(String lpClassName, String lpWindowName);
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool ShowWindowAsync(IntPtr hWnd, Int32 cmdShow);
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
    }
}
