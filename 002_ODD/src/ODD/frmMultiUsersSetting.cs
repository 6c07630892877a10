using System.Windows.Forms;

namespace ODD
{
    public partial class frmMultiUsersSetting : Form
    {
        public frmMultiUsersSetting()
        {
            InitializeComponent();
        }
    }
}
