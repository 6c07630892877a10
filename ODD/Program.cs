using System;
using System.Windows.Forms;

namespace ODD
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmLogin(true));
            //切换用户、被迫下线后，在新的消息循环中打开登录窗口
            while (MessageShow.NextForm != null)
            {
                Form form = MessageShow.NextForm;
                MessageShow.NextForm = null;
                Application.Run(form);
            }
        }
    }
}
