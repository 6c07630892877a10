using System;
using System.Media;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ODD
{
    /// <summary>
    /// 消息提示、声音及窗体的公共操作
    /// </summary>
    public class MessageShow
    {
        /// <summary>
        /// Must equal the id the hotkey was registered with, because UnregisterHotKey matches on
        /// both the window handle and this id.
        /// </summary>
        private const int HotKeyId = 100;

        [DllImport("user32.dll")]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        /// <summary>
        /// 当前消息循环结束后要打开的窗体
        /// </summary>
        public static Form NextForm;

        /// <summary>
        /// 显示提示信息
        /// </summary>
        public static void ShowMessage(string text)
        {
            MessageBox.Show(text, "易展叮当", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 显示提示信息
        /// </summary>
        /// <param name="isQuestion">是否以[是][否][取消]询问</param>
        public static DialogResult ShowMessage(string text, string caption, bool isQuestion)
        {
            if (isQuestion)
                return MessageBox.Show(text, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            return MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// [是][否]询问
        /// </summary>
        public static DialogResult ShowMessageYesNo(string text, string caption)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// [是][否][取消]询问
        /// </summary>
        public static DialogResult ShowMessageYesNoCancel(string text, string caption)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        /// <summary>
        /// 播放声音文件
        /// </summary>
        /// <param name="wavPath">wav文件路径</param>
        public static void SoundPlayer(string wavPath)
        {
            // Any exception, such as one for a missing or unreadable file, is swallowed, so sound
            // problems never reach the caller.
            try
            {
                new SoundPlayer(wavPath).Play();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 关闭并释放窗体
        /// </summary>
        public static void Dispose(Form form)
        {
            // A null or already disposed form is skipped, so calling this twice on the same form
            // does nothing the second time.
            if (form != null && !form.IsDisposed)
            {
                form.Close();
                form.Dispose();
            }
        }

        /// <summary>
        /// 在Application.Exit()之后，于新的消息循环中打开窗体
        /// </summary>
        public static void OpenForm(Form form)
        {
            // Only records the form and opens nothing. Whoever reads NextForm opens it, and a
            // second call replaces the first form.
            NextForm = form;
        }

        /// <summary>
        /// 注销窗体的热键
        /// </summary>
        public static void HotKeyDestroy(Form form)
        {
            // Reading form.Handle creates the window handle if it does not exist yet.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                UnregisterHotKey(form.Handle, HotKeyId);
        }
    }
}
