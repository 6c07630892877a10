/*
 * Shows a web page for editing advertisement images of one site, identified by WebId and the
 * current user id in the query string. The browser navigates on load and again whenever a site
 * name is picked in the combo box. A background thread fetches the user's site list through Users
 * and posts its results to the UI thread with BeginInvoke, switching between the loading panel and
 * the content panel.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using ODD.ODDWinService;

namespace ODD
{
    public partial class frmAdvSetting : Form
    {
        /// <summary>
        /// Lets BeginInvoke pass the fetched site list to WebNameGetInit as one object argument.
        /// </summary>
        private delegate void myDelegate(object obj);

        /// <summary>
        /// Site id used in the page URL; set by the constructor and replaced on each name
        /// selection.
        /// </summary>
        int WebId;

        public frmAdvSetting(int _webId)
        {
            WebId = _webId;            
            InitializeComponent();
            // Runs after InitializeComponent so the controls to be styled already exist.
            StyleSet();
        }

        private void ODDAdvertisementSetting_Load(object sender, EventArgs e)
        {
            WebBrowserNavigateSet();
        }

        /// <summary>
        /// 样式设置
        /// </summary>
        private void StyleSet()
        {
            StyleControls.StyleForm(this);
        }

        private void WebBrowserNavigateSet()
        {
            // For example, WebId 5 and UserId 12 give the query "WebId=5&UserId=12".
            WB_AdvertisementSetting.Navigate("http://www.ads-portal.example/AdvertisementSetting.aspx?WebId=" + WebId.ToString() + "&UserId=" + ConfigInfo.UserId);
        }

        /// <summary>
        /// 获取网络名称
        /// </summary>
        private void WebNameGet()
        {
            Thread MessageThread = new Thread(WebNameGetThreadMethod);
            MessageThread.IsBackground = true;
            MessageThread.Start();
        }

        /// <summary>
        /// 获取消息线程集
        /// </summary>
        private void WebNameGetThreadMethod()
        {
            try
            {
                BeginInvoke(new MethodInvoker(ShowLoadingForm));

                // The service call runs here on the background thread; the three posts run in
                // order on the UI thread, so the loading panel stays up until the list arrives.
                BeginInvoke(new myDelegate(WebNameGetInit), Users.UserWebGetByUserId());

                BeginInvoke(new MethodInvoker(HideLoadingForm));
            }
            catch
            {
                // BeginInvoke needs a window handle, so the content panel is restored only while
                // one exists.
                if (IsHandleCreated)
                {
                    BeginInvoke(new MethodInvoker(HideLoadingForm));
                }
            }
        }

        /// <summary>
        /// 获取网络名称
        /// </summary>
        private void WebNameGetInit(object obj)
        {
            List<WebInfo> ListCompany = obj as List<WebInfo>;
            foreach (WebInfo webInfo in ListCompany)
            {
                // Both combo boxes are filled in step, so index i in one matches index i in the
                // other.
                cbx_WebId.Items.Add(webInfo.WebId);
                cbx_WebName.Items.Add(webInfo.WebName);
            }

            if (ListCompany.Count > 0)
            {
                // Raises SelectedIndexChanged, which loads the page for the first site.
                cbx_WebName.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 获取广告列表
        /// </summary>
        private void AdvertisementGet()
        {
            Thread MessageThread = new Thread(MessageGetThreadMethod);
            MessageThread.IsBackground = true;
            MessageThread.Start();
        }

        /// <summary>
        /// 获取消息线程集
        /// </summary>
        private void MessageGetThreadMethod()
        {
            try
            {
                BeginInvoke(new MethodInvoker(ShowLoadingForm));

                BeginInvoke(new MethodInvoker(HideLoadingForm));
            }
            catch
            {
            }
        }

        /// <summary>
        /// 显示加载窗体
        /// </summary>
        private void ShowLoadingForm()
        {
            Pnl_Advertisement.Visible = false;
            Pnl_Loading.Visible = true;
        }

        /// <summary>
        /// 隐藏加载窗体
        /// </summary>
        private void HideLoadingForm()
        {
            Pnl_Advertisement.Visible = true;
            Pnl_Loading.Visible = false;
        }

        private void cbx_WebName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Relies on the matching order of the two lists to find the id for the chosen name.
            cbx_WebId.SelectedIndex = cbx_WebName.SelectedIndex;
            WebId = Convert.ToInt32(cbx_WebId.SelectedItem);
            WebBrowserNavigateSet();
        }
    }
}
