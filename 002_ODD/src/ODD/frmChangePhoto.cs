using System.Windows.Forms;

namespace ODD
{
    public partial class frmChangePhoto : Form
    {
        public frmChangePhoto()
        {
            InitializeComponent();
        }
    }
}
