using System;
using System.Windows.Forms;

namespace ODD
{
    public partial class frmAbout : Form
    {
        public frmAbout()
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
            StyleControls.StyleButton(btnClose);
        }

        private void frmAbout_Load(object sender, EventArgs e)
        {
            lblVersion.Text = $"版本：{System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString()}";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            MessageShow.Dispose(this);
        }
    }
}
