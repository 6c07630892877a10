/*
 * Edits the chat settings of one of the user's websites. Load fetches the user's sites on a
 * background thread and fills cbxWebName with their names. Each change of selection fetches that
 * site's settings, float positions and window styles on another thread and shows them through
 * WebInit. WebList and the combo items share indexes, and WebId holds the selected site for the
 * advanced-settings form and for saving. Save copies the controls into a WebInfo, and a worker
 * thread writes it back as six WebUpdate calls, closing the form when all succeed.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using ODD.ODDWinService;

namespace ODD
{
    public partial class frmWebFormSetting : Form
    {
        /// <summary>
        /// Carries one untyped result from a worker thread to a UI-thread handler through
        /// BeginInvoke.
        /// </summary>
        private delegate void myDelegate(object obj);

        /// <summary>
        /// Lets the three service results reach WebInit in one marshalled call.
        /// </summary>
        private delegate void WebInitDelegate(WebInfo webInfo, IList<FloatPositionInfo> positions, IList<StyleInfo> styles);

        /// <summary>
        /// 用户的网站
        /// </summary>
        private IList<WebInfo> WebList;

        /// <summary>
        /// Id of the site picked in cbxWebName, set on every selection change and read by the
        /// advanced-settings button and by save.
        /// </summary>
        private int WebId;

        public frmWebFormSetting()
        {
            InitializeComponent();
            StyleSet();
        }

        /// <summary>
        /// 样式设置
        /// </summary>
        private void StyleSet()
        {
            StyleControls.StyleForm(this);
            StyleControls.StyleButton(btnAdvSetting, btnSave, btnCancel);
        }

        private void frmWebFormSetting_Load(object sender, EventArgs e)
        {
            Thread thread = new Thread(WebNameGetThreadMethod);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 获取网站名称线程
        /// </summary>
        private void WebNameGetThreadMethod()
        {
            try
            {
                // Users.UserWebGetByUserId runs on this thread while the argument is evaluated,
                // and only its result is handed to WebNameInit.
                BeginInvoke(new myDelegate(WebNameInit), Users.UserWebGetByUserId());
            }
            catch
            {
                // BeginInvoke needs a window handle, so the error message is queued only when the
                // form's handle exists.
                if (IsHandleCreated)
                    BeginInvoke(new MethodInvoker(delegate { MessageShow.ShowMessage("无法响应,请检查网络或与供应商联系!"); }));
            }
        }

        /// <summary>
        /// 显示网站名称
        /// </summary>
        private void WebNameInit(object obj)
        {
            WebList = (IList<WebInfo>)obj;
            foreach (WebInfo webInfo in WebList)
            {
                cbxWebName.Items.Add(webInfo.WebName);
            }
            // Setting the first index raises SelectedIndexChanged, which loads that site's
            // settings; an empty list leaves nothing selected and nothing loaded.
            if (WebList.Count > 0)
            {
                cbxWebName.SelectedIndex = 0;
            }
        }

        private void cbxWebName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items were added in WebList order, so the selected index points at the same site in
            // WebList.
            WebId = WebList[cbxWebName.SelectedIndex].WebId;
            Thread thread = new Thread(WebGetThreadMethod);
            thread.IsBackground = true;
            thread.Start(WebId);
        }

        /// <summary>
        /// 获取网站设置、浮动位置和交谈窗口样式线程
        /// </summary>
        private void WebGetThreadMethod(object webId)
        {
            try
            {
                // The three service calls run one after another on this thread before anything
                // reaches the UI; if any of them throws, none of the results are shown.
                BeginInvoke(new WebInitDelegate(WebInit), ODDServices.WebGet((int)webId, 1),
                    ODDServices.FloatPositionGet((int)webId), ODDServices.StyleGet((int)webId, 2));
            }
            catch
            {
                if (IsHandleCreated)
                    BeginInvoke(new MethodInvoker(delegate { MessageShow.ShowMessage("无法响应,请检查网络或与供应商联系!"); }));
            }
        }

        /// <summary>
        /// 显示网站设置
        /// </summary>
        private void WebInit(WebInfo webInfo, IList<FloatPositionInfo> positions, IList<StyleInfo> styles)
        {
            cbxInitMessage.Checked = webInfo.IsInitMessageEnable;
            txtInitMessage.Text = webInfo.InitMessage;
            txtInviteMessage.Text = webInfo.InviteMessage;
            cbxAutoInvite.Checked = webInfo.IsAutoInviteEnable;
            txtAutoInviteMessage.Text = webInfo.AutoInviteMessage;
            cbxEnable.Checked = webInfo.IsEnable;
            // Cleared on every site change so that the lists never mix the entries of two sites.
            cbxFloatPosition.Items.Clear();
            foreach (FloatPositionInfo positionInfo in positions)
            {
                cbxFloatPosition.Items.Add(positionInfo);
                // The item flagged "1" is selected, and if several are flagged the last one wins.
                // If none is flagged, nothing is selected and save does nothing.
                if (positionInfo.IsUsing == "1")
                {
                    cbxFloatPosition.SelectedItem = positionInfo;
                }
            }
            cbxClientStyle.Items.Clear();
            foreach (StyleInfo styleInfo in styles)
            {
                cbxClientStyle.Items.Add(styleInfo);
                if (styleInfo.IsUsing == "1")
                {
                    cbxClientStyle.SelectedItem = styleInfo;
                }
            }
        }

        private void btnAdvSetting_Click(object sender, EventArgs e)
        {
            new frmAdvSetting(WebId).Show();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Without both selections no setting is sent and the form stays open with no message.
            if (cbxFloatPosition.SelectedItem == null || cbxClientStyle.SelectedItem == null)
            {
                return;
            }
            WebInfo webInfo = new WebInfo();
            webInfo.WebId = WebId;
            webInfo.IsInitMessageEnable = cbxInitMessage.Checked;
            webInfo.InitMessage = txtInitMessage.Text;
            webInfo.InviteMessage = txtInviteMessage.Text;
            webInfo.IsAutoInviteEnable = cbxAutoInvite.Checked;
            webInfo.AutoInviteMessage = txtAutoInviteMessage.Text;
            webInfo.FloatPositionId = ((FloatPositionInfo)cbxFloatPosition.SelectedItem).FloatPositionId;
            webInfo.ClientStyleId = ((StyleInfo)cbxClientStyle.SelectedItem).StyleId;
            webInfo.IsEnable = cbxEnable.Checked;
            Thread thread = new Thread(WebSaveThreadMethod);
            thread.IsBackground = true;
            thread.Start(webInfo);
        }

        /// <summary>
        /// 保存网站设置线程(setType 1欢迎语 2邀请语 3自动邀请语 4浮动位置 6交谈窗口样式 9启用网站)
        /// </summary>
        private void WebSaveThreadMethod(object obj)
        {
            WebInfo webInfo = (WebInfo)obj;
            try
            {
                // Each setting is written by its own call, in the order 1, 2, 3, 4, 6, 9. A
                // failure stops the remaining calls while earlier writes stay applied, and the
                // form stays open with an error message.
                ODDServices.WebUpdate(webInfo.WebId, "", webInfo.IsInitMessageEnable, webInfo.InitMessage, 1);
                ODDServices.WebUpdate(webInfo.WebId, "", false, webInfo.InviteMessage, 2);
                ODDServices.WebUpdate(webInfo.WebId, "", webInfo.IsAutoInviteEnable, webInfo.AutoInviteMessage, 3);
                ODDServices.WebUpdate(webInfo.WebId, "", false, webInfo.FloatPositionId.ToString(), 4);
                ODDServices.WebUpdate(webInfo.WebId, "", false, webInfo.ClientStyleId.ToString(), 6);
                ODDServices.WebUpdate(webInfo.WebId, "", webInfo.IsEnable, "", 9);
                // Close is queued on the UI thread only after all six writes have returned.
                BeginInvoke(new MethodInvoker(Close));
            }
            catch
            {
                if (IsHandleCreated)
                    BeginInvoke(new MethodInvoker(delegate { MessageShow.ShowMessage("网站设置失败，请重试!"); }));
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            MessageShow.Dispose(this);
        }
    }
}
