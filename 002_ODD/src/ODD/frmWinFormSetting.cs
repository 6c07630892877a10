using System.Windows.Forms;

namespace ODD
{
    public partial class frmWinFormSetting : Form
    {
        public frmWinFormSetting()
        {
            InitializeComponent();
        }
    }
}
