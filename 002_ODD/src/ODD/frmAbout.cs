using System.Windows.Forms;

namespace ODD
{
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
        }
    }
}
