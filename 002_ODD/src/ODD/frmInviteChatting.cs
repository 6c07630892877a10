using System.Windows.Forms;

namespace ODD
{
    public partial class frmInviteChatting : Form
    {
        public frmInviteChatting(int visitorId, string visitorName)
        {
            InitializeComponent();
        }
    }
}
