using System.Windows.Forms;

namespace ODD
{
    public partial class frmEditCalendar : Form
    {
        public frmEditCalendar()
        {
            InitializeComponent();
        }
    }
}
