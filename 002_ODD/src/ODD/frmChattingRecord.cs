using System.Windows.Forms;

namespace ODD
{
    public partial class frmChattingRecord : Form
    {
        public frmChattingRecord(int visitorId)
        {
            InitializeComponent();
        }
    }
}
