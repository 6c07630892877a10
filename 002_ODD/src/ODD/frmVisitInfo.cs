using System.Windows.Forms;

namespace ODD
{
    public partial class frmVisitInfo : Form
    {
        public frmVisitInfo(int visitorId)
        {
            InitializeComponent();
        }
    }
}
