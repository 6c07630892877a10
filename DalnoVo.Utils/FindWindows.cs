using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DalnoVo.Utils
{
    /// <summary>
    /// Looks up and flashes forms of this process only. FindWindow scans Application.OpenForms, not
    /// the desktop, so windows of other programs are never found.
    /// </summary>
    public class FindWindows
    {
        [DllImport("user32.dll", EntryPoint = "FlashWindow")]
        private static extern bool FlashWindowApi(IntPtr hWnd, bool bInvert);

        /// <summary>
        /// 按标题查找本程序打开的窗体
        /// </summary>
        /// <param name="className">窗体类名，为空时不比较</param>
        /// <param name="windowName">窗体标题</param>
        /// <returns>窗体句柄，找不到时为IntPtr.Zero</returns>
        public static IntPtr FindWindow(string className, string windowName)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.Text == windowName && (className == null || form.GetType().Name == className))
                    return form.Handle;
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// 闪烁窗体（仅Windows下有任务栏闪烁）
        /// </summary>
        public static bool FlashWindow(IntPtr handle, bool invert)
        {
            // FlashWindow is a user32 call, so other platforms get false without the handle being
            // touched.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return false;
            return FlashWindowApi(handle, invert);
        }
    }
}
