using System.Windows.Forms;

namespace ODD
{
    public partial class frmPersonalInfo : Form
    {
        public frmPersonalInfo(int visitorId, TreeNode treeNode)
        {
            InitializeComponent();
        }
    }
}
