/*
 * Lets the user choose a window style. Load fetches the styles for ConfigInfo.UserId on a
 * background thread, and StyleInit lists them with the style in use preselected. Save hands the
 * chosen style id to a worker thread, which runs StyleSave on the UI thread through Invoke. The
 * form is closed through MessageShow.Dispose after saving or on cancel.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using ODD.ODDWinService;

namespace ODD
{
    public partial class frmWinFormSetting : Form
    {
        /// <summary>
        /// Carries one untyped value into a UI-thread call through BeginInvoke or Invoke.
        /// </summary>
        private delegate void myDelegate(object obj);

        public frmWinFormSetting()
        {
            InitializeComponent();
            StyleSet();
        }

        /// <summary>
        /// 样式设置
        /// </summary>
        private void StyleSet()
        {
            StyleControls.StyleForm(this);
            StyleControls.StyleButton(btnSave, btnCancel);
        }

        private void frmWinFormSetting_Load(object sender, EventArgs e)
        {
            Thread thread = new Thread(StyleGetThreadMethod);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 获取窗口样式线程
        /// </summary>
        private void StyleGetThreadMethod()
        {
            try
            {
                // Errors are swallowed here, so a failed fetch leaves the list empty and save does
                // nothing.
                BeginInvoke(new myDelegate(StyleInit), ODDServices.StyleGet(ConfigInfo.UserId, 1));
            }
            catch
            {
            }
        }

        /// <summary>
        /// 显示窗口样式，选中正在使用的样式
        /// </summary>
        private void StyleInit(object obj)
        {
            foreach (StyleInfo styleInfo in (IList<StyleInfo>)obj)
            {
                cbxStyle.Items.Add(styleInfo);
                // A style flagged "1" is selected, and with several flagged the last one wins.
                if (styleInfo.IsUsing == "1")
                {
                    cbxStyle.SelectedItem = styleInfo;
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // With no style chosen the click does nothing.
            if (cbxStyle.SelectedItem == null)
            {
                return;
            }
            Thread thread = new Thread(StyleSaveThreadMethod);
            thread.IsBackground = true;
            thread.Start(((StyleInfo)cbxStyle.SelectedItem).StyleId);
        }

        /// <summary>
        /// 保存窗口样式线程：在界面线程保存，主窗体计时器的StyleSet不会在写入ODDConfig.xml之前读回旧样式
        /// </summary>
        private void StyleSaveThreadMethod(object styleId)
        {
            try
            {
                // Invoke blocks this thread until StyleSave finishes. Any exception from it is
                // swallowed, which leaves the form open.
                Invoke(new myDelegate(StyleSave), styleId);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 保存窗口样式：打开的窗体通过ConfigInfo.IsUpdate换成新样式
        /// </summary>
        private void StyleSave(object styleId)
        {
            // The form is disposed only after UserUpdateOther has returned.
            Users.UserUpdateOther((int)styleId);
            MessageShow.Dispose(this);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            MessageShow.Dispose(this);
        }
    }
}
