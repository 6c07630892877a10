/*
 * Pops up a borderless info panel for a tree member, placed with its right edge at the given
 * point. On Load, a background thread fetches either a colleague's user record or a visitor's last
 * visit, then BeginInvokes UserInit or VisitorInit to fill the name and info labels. Any failure
 * leaves the labels empty.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ODD.ODDWinService;

namespace ODD
{
    /// <summary>
    /// 鼠标停留在树节点上时显示的成员信息层
    /// </summary>
    public partial class frmTreeLayer : Form
    {
        private int ThisId = 0;

        private string ThisParentName = string.Empty;

        /// <summary>
        /// 成员信息层
        /// </summary>
        /// <param name="x">信息层右边缘的横坐标</param>
        /// <param name="y">信息层顶端的纵坐标</param>
        /// <param name="id">访客编号或同事的用户编号</param>
        /// <param name="parentName">所在分组的节点名称</param>
        public frmTreeLayer(int x, int y, int id, string parentName)
        {
            ThisId = id;
            ThisParentName = parentName;
            InitializeComponent();

            //右边缘在(x, y)处，信息层显示在成员树的左侧，不遮住鼠标所在的节点
            Location = new Point(x - Width, y);
            StyleSet();
        }

        private void StyleSet()
        {
            StyleControls.StyleForm(this);
        }

        private void frmTreeLayer_Load(object sender, EventArgs e)
        {
            Thread treeLayerThread = new Thread(new ThreadStart(TreeLayerThreadMethod));
            treeLayerThread.IsBackground = true;
            treeLayerThread.Start();
        }

        private delegate void TreeLayerDelegate(object obj);

        /// <summary>
        /// 部门同事取用户信息，访客取最后一次访问信息
        /// </summary>
        private void TreeLayerThreadMethod()
        {
            try
            {
                // Only the exact group name "Departments" selects user data; every other parent
                // name is treated as a visitor group.
                if (ThisParentName == "Departments")
                {
                    // The fetch happens on this worker thread, and only the label update is posted
                    // to the UI thread.
                    this.BeginInvoke(new TreeLayerDelegate(UserInit), new object[] { Users.UserGetUserId(ThisId) });
                }
                else
                {
                    this.BeginInvoke(new TreeLayerDelegate(VisitorInit), new object[] { ODDServices.VisitorDetailGetLast(ThisId) });
                }
            }
            catch
            {
            }
        }

        private void UserInit(object o)
        {
            try
            {
                // A null result or an empty table throws inside the try and is ignored, leaving
                // the panel blank.
                using (DataTable dtUser = o as DataTable)
                {
                    DataRow drUser = dtUser.Rows[0];
                    // Falls back to the user name when the nickname is empty. For example,
                    // NickName "" with UserName "admin" shows "admin".
                    lblName.Text = drUser["NickName"].ToString() == "" ? drUser["UserName"].ToString() : drUser["NickName"].ToString();
                    lblInfo.Text = "用户名：" + drUser["UserName"] + "\n个性签名：" + drUser["PersonalExplanation"] + "\n电子邮件：" + drUser["EMail"];
                }
            }
            catch
            {
            }
        }

        private void VisitorInit(object o)
        {
            try
            {
                // A result that is not a VisitorInfo becomes null, so the next line throws and the
                // catch below ignores it.
                VisitorInfo visitorInfo = o as VisitorInfo;
                lblName.Text = visitorInfo.VisitorName;
                // TimeFlag is shown as a 24-hour year-month-day timestamp with seconds.
                lblInfo.Text = "IP地址：" + visitorInfo.IP + "\n所在地区：" + visitorInfo.NetWorkArea + "\n访问页面：" + visitorInfo.PageTitle +
                    "\n访问时间：" + visitorInfo.TimeFlag.ToString("yyyy-MM-dd HH:mm:ss");
            }
            catch
            {
            }
        }
    }
}
