/*
 * Hands a URL (or any path) to the Windows shell with the "open" verb, so the system's default
 * handler for it starts without taking focus. The shell's return value is ignored; only managed
 * exceptions are caught, and they are printed to the console.
 */
using System;
using System.Runtime.InteropServices;

namespace SytaTor
{
    class OpenIE
    {
        [DllImport("shell32.dll")]
        private static extern IntPtr ShellExecute(IntPtr hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, ShowCommands nShowCmd);

        /// <summary>
        /// Show-window codes passed to ShellExecute. Several names share one number; for example
        /// SW_NORMAL and SW_SHOWNORMAL are both 1.
        /// </summary>
        public enum ShowCommands : int
        {
            SW_HIDE = 0,
            SW_SHOWNORMAL = 1,
            SW_NORMAL = 1,
            SW_SHOWMINIMIZED = 2,
            SW_SHOWMAXIMIZED = 3,
            SW_MAXIMIZE = 3,
            SW_SHOWNOACTIVATE = 4,
            SW_SHOW = 5,
            SW_MINIMIZE = 6,
            SW_SHOWMINNOACTIVE = 7,
            SW_SHOWNA = 8,
            SW_RESTORE = 9,
            SW_SHOWDEFAULT = 10,
            SW_FORCEMINIMIZE = 11,
            SW_MAX = 11
        }

        public static void Open(string sUrl) //sUrl为传入的url链接
        {
            try
            {
                //该方法其实就是  Process.Start("http://www.baidu.com")
                ShellExecute(IntPtr.Zero, "open", sUrl, "", "", ShowCommands.SW_SHOWNOACTIVATE);
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception when creating Internet  Explorer object {0}", e);
            }
        }

    }

}
