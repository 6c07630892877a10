/*
 * Lets the user choose which users a visitor's chat is transferred to. On load, the candidate
 * users are listed in a checkbox tree, with the ones already assigned checked, and the commit
 * button sends the checked ids back through ClientMemoUpdate. Loading starts a thread that
 * immediately marshals DialogChangeGet onto the UI thread with Invoke, so the service call itself
 * runs on the UI thread.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Data;
using DalnoVo.Utils;

namespace ODD
{
    public partial class frmDialogChange : Form
    {
        private int ThisVisitorId = 0;


        private string ThisVisitorName = string.Empty;



        /// <summary>
        /// Id and display name of the visitor being transferred. The id drives both the lookup and
        /// the update; the name is used only in the confirmation text.
        /// </summary>
        public frmDialogChange(int VisitorId,string VisitorName)
        {
            ThisVisitorId = VisitorId;
            ThisVisitorName = VisitorName;
            InitializeComponent();

            StyleSet();
        }

        private void ODDDialogChangeForm_Load(object sender, EventArgs e)
        {
         
            Thread DialogChangeGetThread = new Thread(new ThreadStart(DialogChangeThread));
            DialogChangeGetThread.Start();
          
          
        }

        private delegate void DialogChangeDelegate();
        private void DialogChangeThread()
        {
            try
            {
                this.Invoke(new DialogChangeDelegate(DialogChangeGet));
            }
            catch
            {
            }
         
        }

        /// <summary>
        /// Each row becomes a node keyed by UserId, with NickName as its text, or UserName when the
        /// nickname is empty. The assigned ids are read from the first row only, as a comma list,
        /// so "3,7" checks the nodes keyed 3 and 7. Any exception, including Rows[0] on an empty
        /// table, ends loading with whatever nodes were already added.
        /// </summary>
        private void DialogChangeGet()
        {
            try
            {
                DataTable memoDataTable = ODDServices.VisitorMemoGet(ThisVisitorId);

                for (int i = 0; i < memoDataTable.Rows.Count; i++)
                {
                    string nickname = memoDataTable.Rows[i]["NickName"].ToString();
                    if (memoDataTable.Rows[i]["NickName"].ToString() == "")
                    {
                        nickname = memoDataTable.Rows[i]["UserName"].ToString();
                    }
                    treeView1.Nodes.Add(memoDataTable.Rows[i]["UserId"].ToString(), nickname);
                }


                string changechatusers = memoDataTable.Rows[0]["ChangeChatUsers"].ToString();
                Array changeUsersArray = changechatusers.Split(',');
                foreach (TreeNode node in treeView1.Nodes)
                {
                    for (int i = 0; i < changeUsersArray.Length; i++)
                    {
                        if (node.Name == changeUsersArray.GetValue(i).ToString())
                        {
                            node.Checked = true;
                        }
                    }
                }

                memoDataTable.Dispose();
            }
            catch
            {
            }
        }

   

        private void StyleSet()
        {
            StyleControls.StyleForm(this);
            StyleControls.StyleButton(Btn_DialogChangeCommit, Btn_DialogChangeCancel);
        }

        private void Btn_DialogChangeCancel_Click(object sender, EventArgs e)
        {
            MessageShow.Dispose(this);
        }

        private void Btn_DialogChangeCommit_Click(object sender, EventArgs e)
        {

            // Checked node keys are joined with trailing commas, so nodes 3 and 7 give "3,7,", and
            // the last comma is removed before sending. An empty selection is sent as an empty
            // string after a cancel confirmation.
            string userids = string.Empty;
            string usernames = string.Empty;
            for (int i = 0; i < treeView1.Nodes.Count; i++)
            {
                if (treeView1.Nodes[i].Checked)
                {
                    userids += treeView1.Nodes[i].Name + ",";
                    usernames += treeView1.Nodes[i].Text + ",";
                }
            }

            if (userids.Length == 0)
            {
                if(MessageShow.ShowMessageYesNo("您确定要取消对话转接吗","易展叮当") == DialogResult.Yes)
                {

                    ODDServices.ClientMemoUpdate(ThisVisitorId, userids, 0);

                    MessageShow.ShowMessage("取消对话转接成功");

                    MessageShow.Dispose(this);
                }
                
            }
            else
            {
                userids = userids.Substring(0, userids.Length - 1);

                if (MessageShow.ShowMessageYesNo("您确定要将客户" + ThisVisitorName + "进行对话转接吗","易展叮当") == DialogResult.Yes)
                {
                    ODDServices.ClientMemoUpdate(ThisVisitorId, userids, 0);

                    MessageShow.ShowMessage("对话已转接");

                    MessageShow.Dispose(this);

                }
            }
        }


    }
}
