using System.Windows.Forms;

namespace ODD
{
    public partial class frmTreeLayer : Form
    {
        public frmTreeLayer(int x, int y, int id, string parentName)
        {
            InitializeComponent();
        }
    }
}
