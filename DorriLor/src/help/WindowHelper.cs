/*
 * Wraps a few user32 window functions, declared as P/Invoke externs in the nested WinApi class.
 * FindWindow and SetForegroundWindow catch TypeLoadException and then return IntPtr.Zero or do
 * nothing. Active, IsActive and Exist call WinApi directly without that handling. Handles from
 * FindWindow can be passed to Active, SetForegroundWindow and IsActive.
 */
using System;
using System.Runtime.InteropServices;

namespace DorriLor.help
{
    public class WindowHelper
    {
        /// <summary>
        /// A null class name or title matches any value for that part, and IntPtr.Zero means no
        /// window matched.
        /// </summary>
        public static IntPtr FindWindow(string lpClassName, string lpWindowTitle)
        {
            try
            {
                return WinApi.FindWindow(lpClassName, lpWindowTitle);
            }
            catch (TypeLoadException)
            {
                // No user32 off Windows: no window is found.
                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// 最大化显示窗体，并把窗体移动到最前面，为用户激活一个窗体
        /// </summary>
        /// <param name="hwnd"></param>
        public static void Active(IntPtr hwnd)
        {
            WinApi.ShowWindow(hwnd, WinApi.SW_SHOWMAXIMIZED);
            WinApi.SetForegroundWindow(hwnd);
        }

        /// <summary>
        /// 将创建指定窗口的线程设置到前台，并且激活该窗口
        /// </summary>
        /// <param name="hwnd"></param>
        public static void SetForegroundWindow(IntPtr hwnd)
        {
            try
            {
                WinApi.SetForegroundWindow(hwnd);
            }
            catch (TypeLoadException)
            {
                // No user32 off Windows: the window stays where it is.
            }
        }

        /// <summary>
        /// 根据窗口句柄判断句柄对应的窗口是否处于激活状态
        /// </summary>
        /// <returns></returns>
        public static bool IsActive(IntPtr handle)
        {
            // The handle is compared with the current foreground handle, so the result is true
            // only when this exact handle is in front.
            IntPtr active = WinApi.GetForegroundWindow();
            if (active == handle)
            {
                return true;
            }
            return false;
        }

        public static bool Exist(string form_title)
        {
            // Matches the exact window title with any class; a zero handle means no such window
            // exists.
            IntPtr hwnd = WinApi.FindWindow(null, form_title);
            if (hwnd == IntPtr.Zero)
            {
                return false;
            }

            return true;
        }

        #region WindowHelper.WinApi
        public class WinApi
        {
            /// <summary>
            /// These are nCmdShow values for ShowWindow; Active uses SW_SHOWMAXIMIZED.
            /// </summary>
            public const int SW_HIDE = 0;
            public const int SW_SHOWNORMAL = 1;
            public const int SW_SHOW = 5;
            public const int SW_SHOWNA = 8;
            public const int SW_SHOWMAXIMIZED = 3;

            /// <summary>
            /// List-view message codes are offsets from LVM_FIRST, so LVM_GETHEADER is 0x1000 + 31
            /// = 0x101F and LVM_SETICONSPACING is 0x1000 + 53 = 0x1035.
            /// </summary>
            public const int LVM_FIRST = 0x1000;
            public const int LVM_GETHEADER = (LVM_FIRST + 31);
            public const int LVM_SETICONSPACING = (LVM_FIRST + 53);
            public const int LVS_EX_HEADERDRAGDROP = 0x10;
            public const int SE_SHUTDOWN_PRIVILEGE = 19;

            [DllImport("user32.Dll")]
            public static extern IntPtr FindWindow(string lpClassName, string lpWindowTitle);

            [DllImport("user32.Dll")]
            public static extern void SetForegroundWindow(IntPtr hWnd);

            [DllImport("user32.Dll")]
            public static extern bool EnableWindow(IntPtr hWnd, bool bEnable);

            [DllImport("user32.Dll")]
            public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

            /// <summary>
            /// Sends a window message synchronously with integer parameters, for codes such as the
            /// LVM_ values above.
            /// </summary>
            [DllImport("user32.Dll")]
            public static extern int SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

            /// <summary>
            /// hWndInsertAfter is taken as an int here, so special positions are passed as their
            /// numeric values.
            /// </summary>
            [DllImport("user32.Dll")]
            public static extern bool SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

            /// <summary>
            /// 返回激活窗口句柄。
            /// </summary>
            /// <returns></returns>
            [DllImport("user32.dll")]
            public static extern IntPtr GetForegroundWindow();
        }
        #endregion
    }
}
