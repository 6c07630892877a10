using System.Windows.Forms;

namespace ODD
{
    public partial class frmBrowseRecord : Form
    {
        public frmBrowseRecord(int visitorId)
        {
            InitializeComponent();
        }
    }
}
