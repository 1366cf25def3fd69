using System;
using System.Runtime.InteropServices;

namespace LightPenIII
{
    /// <summary>
    /// The mouse hook that choosing a colour ends. Nothing in the program sets a hook, so
    /// _hookID stays zero and UnhookWindowsHookEx only returns false.
    /// </summary>
    public static class MouseHook
    {
        public static IntPtr _hookID = IntPtr.Zero;

        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool UnhookWindowsHookEx(IntPtr hhk);
    }
}
