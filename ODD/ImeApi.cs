using System.Windows.Forms;

namespace ODD
{
    /// <summary>
    /// 输入法设置
    /// </summary>
    public class ImeApi
    {
        /// <summary>
        /// 打开窗体的输入法
        /// </summary>
        public static void SetIme(Form form)
        {
            // This only switches the IME on and does not pick an input language.
            form.ImeMode = ImeMode.On;
        }
    }
}
