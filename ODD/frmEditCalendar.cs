/*
 * Shows a month calendar in a fixed-size dialog and applies the shared form style after the
 * designer builds it.
 */
using System.Windows.Forms;

namespace ODD
{
    public partial class frmEditCalendar : Form
    {
        public frmEditCalendar()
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
        }
    }
}
