using System.Windows.Forms;

namespace ODD
{
    public partial class frmSettingOften : Form
    {
        public frmSettingOften()
        {
            InitializeComponent();
        }
    }
}
