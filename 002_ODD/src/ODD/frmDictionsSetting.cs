using System.Windows.Forms;

namespace ODD
{
    public partial class frmDictionsSetting : Form
    {
        public frmDictionsSetting()
        {
            InitializeComponent();
        }
    }
}
