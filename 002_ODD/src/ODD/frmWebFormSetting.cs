using System.Windows.Forms;

namespace ODD
{
    public partial class frmWebFormSetting : Form
    {
        public frmWebFormSetting()
        {
            InitializeComponent();
        }
    }
}
