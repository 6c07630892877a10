/*
 * Moves chat messages between the HTML editor, the remote service and a local XML history.
 * SendMessage reads the editor body, posts it through ODDServices.ChatCreate, appends it to the
 * record view and passes it to SaveChatRecords. ChatGet takes messages fetched from the service,
 * rebuilds their tags, URL-decodes and sanitizes them, shows them, and saves them the same way.
 * SaveChatRecords writes one XML file per peer id under XmlFiles/ChatRecords with the newest
 * record first. ChatRecordDataSourceGet pages through that same file and ChattingRecordDelete
 * removes it, while ChattingRecentGet and CommonWordGet fill UI data from a local file and from
 * the service.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using mshtml;
using System.Web;
using System.Data;
using System.Xml;
using DalnoVo.Utils;
using ODD.ODDWinService;
using Ganss.Xss;


namespace ODD
{
    class Chatting
    {
        /// <summary>
        /// ChatGet and ChatRecordsGet both use this instance to strip markup from incoming message
        /// text before it is added to a record document's innerHTML. Because it is static readonly,
        /// one instance serves every call.
        /// </summary>
        private static readonly HtmlSanitizer Sanitizer = new HtmlSanitizer();

        #region Web页面初始化

        /// <summary>
        /// Web页面初始化
        /// </summary>
        /// <param name="wbChatting">聊天Web控件</param>
        /// <param name="wbChattingRecords">聊天记录Web控件</param>
        public static void WebBrowseInit(WebBrowser wbChatting, WebBrowser wbChattingRecords)
        {
            // Both controls load the same local page from the application directory, and the other
            // methods here then read and write that page's body.
            wbChatting.Navigate(Globals.AppPath + "/Blank.html");
            wbChattingRecords.Navigate(Globals.AppPath + "/Blank.html");
        }
        #endregion
        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="chatToId">消息接收人Id</param>
        /// <param name="chatName">消息接收人名称</param>
        /// <param name="docChatting">发送消息WebDocument</param>
        /// <param name="docChattingRecords">聊天记录WebDocument</param>
        /// <returns></returns>
        public static Boolean SendMessage(int chatToId, string chatName, IHTMLDocument2 docChatting, IHTMLDocument2 docChattingRecords, Int32 insertType)
        {
            // The result stays false on empty input and on any exception that the catch below
            // swallows. True is returned only after the message was posted, shown and saved and
            // the editor was cleared.
            Boolean b = false;
            try
            {
                // The editor's HTML is sent as it is. The check below removes non-breaking-space
                // entities and then empty paragraph pairs, so "<P>&nbsp;</P>" becomes "<P></P>"
                // and then "", which has length 0 and counts as empty.
                string str = docChatting.body.innerHTML.Trim();
                //为空判断

                if (str.Replace("&nbsp;", "").Replace("<P></P>", "").Length == 0)
                {
                    MessageShow.ShowMessage("您的输入信息不可为空");
                    b = false;
                }
                else
                {
                    ChatInfo ci = new ChatInfo();
                    ci.ChatFromId = ConfigInfo.UserId;
                    ci.ChatToId = chatToId;
                    ci.ChatMessage = str;
                    // Convert.ToInt16 throws OverflowException for an insertType outside
                    // -32768..32767, and the catch turns that into a false return before anything
                    // is posted.
                    ci.ChatType = Convert.ToInt16(insertType);

                    // The message is posted before the local echo and save. If this call throws,
                    // nothing is shown or saved and the editor keeps its text.
                    ODDServices.ChatCreate(ci);
                    // The sender is shown with the fixed label for "you" and the local clock time
                    // in yyyy-MM-dd HH:mm:ss format, followed by the editor HTML.
                    docChattingRecords.body.innerHTML += "<font color=green style='font-size:9pt;'>您" + "&nbsp;&nbsp;" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "</font><br>" +
                        "<font color=#800080 style='font-size:11pt;'>" + str + "</font><BR>";
                    // Record type 0 marks an outgoing message, while ChatGet saves incoming ones
                    // as type 1. The history file is keyed by the recipient id. SaveChatRecords
                    // catches its own errors, so the editor is still cleared if saving fails.
                    SaveChatRecords(0, "您", chatName, str, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), chatToId);
                    docChatting.body.innerHTML = string.Empty;
                    b = true;
                }
            }
            catch { }
            return b;
        }


        /// <summary>
        /// 获得聊天记录
        /// </summary>
        /// <param name="visitorId">当前用户ID</param>
        public static IList<ChatInfo> ChatGetList(int visitorid, int pageIndex, ref int rpageCount)
        {
            // rpageCount is passed by reference, so whatever the service call leaves in it reaches
            // the caller.
            return ODDServices.ChatGetList(visitorid, pageIndex, ref rpageCount);
        }

        /// <summary>
        /// 获取聊天信息
        /// </summary>
        /// <param name="doc"></param>
        public static void ChatGet(IList<ChatInfo> chatList, IHTMLDocument2 docChattingRecords, WebBrowser wb)
        {
            String temp;
            foreach (ChatInfo ci in chatList)
            {

                // Messages arrive URL-encoded, with [[ and ]] in place of angle brackets. The
                // steps run in this order: rebuild the tags, URL-decode, then sanitize, so the
                // sanitizer sees the final markup. For example, "[[b]]hi%20there[[/b]]" becomes
                // "<b>hi there</b>" before it is sanitized.
                temp = Sanitizer.Sanitize(HttpUtility.UrlDecode(ci.ChatMessage.Replace("[[", "<").Replace("]]", ">")));
                // Face image references that use a fixed remote prefix are rewritten to the local
                // Images/FaceImages folder under ApplicationPath. This runs after sanitizing, so
                // it only changes URLs the sanitizer kept.
                temp = temp.Replace("http://s.faces.example/oddface", ConfigInfo.ApplicationPath + "Images/FaceImages");
                    // The nick name is HTML-encoded because it does not go through the sanitizer.
                    // If the record document is null, display is skipped, but the message is still
                    // saved below.
                    if (docChattingRecords != null)
                    docChattingRecords.body.innerHTML += "<font color=green style='font-size:9pt;'>" + HttpUtility.HtmlEncode(ci.NickName) + "&nbsp;&nbsp;" + ci.TimeFlag.ToString() +
                        "</font><BR><font color=#800080 style='font-size:11pt;'>" + temp + "</font><BR>";
                    if (wb.Document != null)
                        wb.Document.Body.ScrollTop = wb.Document.Body.ScrollRectangle.Top;
                    // Incoming messages are stored as type 1 in the file keyed by the sender's id,
                    // using the sanitized text with face URLs already rewritten.
                    SaveChatRecords(1, ci.NickName, "您", temp, ci.TimeFlag.ToString(), ci.ChatFromId);
            }
            // The notification sound plays once per batch, and only when the batch holds at least
            // one message. Its file name comes from ODDConfig.xml through Globals.SoundGet with
            // argument 3.
            if (chatList.Count > 0)
            {
                MessageShow.SoundPlayer(Globals.AppPath + "/Sounds/" + Globals.SoundGet(Globals.AppPath + "/XmlFiles/ODDConfig.xml", 3));
            }
        }
        #region 保存聊天记录
        /// <summary>
        /// 保存聊天记录
        /// </summary>
        /// <param name="CharFrom">聊天信息发送人</param>
        /// <param name="CharTo">聊天信息接收人</param>
        /// <param name="CharMessage">聊天信息</param>
        /// <param name="CharDateTime">聊天时间</param>
        private static void SaveChatRecords(int chatType, string chatFrom, string chatTo, string chatMessage, string chatDateTime, int chatToId)
        {
            try
            {
                // Only RecordSaveType 0 writes local history. Any other value makes this method do
                // nothing.
                if (ConfigInfo.RecordSaveType == 0)
                {
                    //把路径创建好
                    Globals.DirectoryFind(Globals.AppPath + "/XmlFiles/ChatRecords/", true);
                    //文件名
                    String filename = Globals.AppPath + "/XmlFiles/ChatRecords/" + chatToId.ToString() + "CharRecords.xml";
                    XmlDocument xd = XmlProvider.GetInstance().XmlDocIni(filename, true);
                    XmlNode xnParent = null;
                    XmlNode xnRecords = null;
                    // If the loaded document has no XmlRoot element, xnParent is null, the next
                    // line throws, and the catch drops the save.
                    xnParent = xd.SelectSingleNode("XmlRoot");
                    // The CharRecords container is only created when XmlRoot has no children at
                    // all. If XmlRoot holds some other child but no CharRecords, xnRecords is null
                    // and the catch drops the record.
                    if (!xnParent.HasChildNodes)
                    {
                        xnParent.AppendChild(xd.CreateNode(XmlNodeType.Element, "", "CharRecords", ""));
                    }
                    xnRecords = xnParent.SelectSingleNode("CharRecords");
                    // Attribute order matters. ChatRecordDataSourceGet reads attributes by
                    // position 0..4 as type, sender, recipient, time and message.
                    XmlElement xn = xd.CreateElement("Record");
                    xn.SetAttribute("RecordType", chatType.ToString());
                    xn.SetAttribute("CharFrom", chatFrom.ToString());
                    xn.SetAttribute("CharTo", chatTo.ToString());
                    xn.SetAttribute("CharDateTime", chatDateTime);
                    xn.SetAttribute("CharMessage", chatMessage);
                    // Inserting before the first child keeps the newest record first, so page 1 in
                    // ChatRecordDataSourceGet holds the 20 most recent entries. When the container
                    // is empty, FirstChild is null and InsertBefore appends the record.
                    xnRecords.InsertBefore(xn, xnRecords.FirstChild);
                    //文档保存
                    xd.Save(filename);
                }
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// 获取常用短语
        /// </summary>
        /// <param name="Cbx">ComboBox控件</param>
        /// <param name="visitorId">当前用户ID</param>
        /// <param name="getType">获取类型</param>
        public static void CommonWordGet(ComboBox Cbx, int visitorId, int getType)
        {
            //如果获取类型为刷新则将当前Id 替换为登录Id
            if (getType == 3)
            {
                // getType 3 ignores the passed id and loads phrases for the logged-in user.
                visitorId = ConfigInfo.UserId;
            }
            IList<CommonWordInfo> wordList = ODDServices.CommonWordGet(visitorId, getType);
            // Items are appended to whatever the box already holds. Index 0 is the placeholder
            // prompt, so phrase i of wordList sits at index i+1.
            Cbx.Items.Add("----请选择常用语----");
            foreach (CommonWordInfo cwi in wordList)
            {
                Cbx.Items.Add(cwi.CommonWordName);
            }
            Cbx.SelectedIndex = 0;
            
        }
        /// <summary>
        /// 获取最近聊天用户列表
        /// </summary>
        /// <returns></returns>
        public static DataTable ChattingRecentGet()
        {
            // Each entry is a "ColumnName,TypeName" pair that XmlProvider.CreateDataTable turns
            // into a typed column.
            string[] coumnNameStr = new string[] { 
                "NodeName,System.Int64", 
                "NodeText,System.String", 
                "ToolTipText,System.String",
                "DateTime,System.DateTime"};
            DataTable dataTable = XmlProvider.GetInstance().CreateDataTable(coumnNameStr);
            try
            {
                XmlNodeList nodeList = XmlProvider.GetInstance().XmlReadReturnNodes(Globals.AppPath + "/XmlFiles/", "ChattingRecent.xml", "ChattingRecent", true);
                // The node list is read backwards, so the last node in the file becomes the first
                // row. j caps the loop at 101 rows (0 through 100). For example, 150 nodes produce
                // rows for nodes 149 down to 49.
                for (int i = nodeList.Count - 1, j = 0; i >= 0 && j <= 100; j++, i--)
                {
                    DataRow drNew = dataTable.NewRow();
                    XmlElement xe = (XmlElement)nodeList[i];
                    // Attributes are read by position as id, display text, tooltip and time. A
                    // malformed entry throws, and the catch ends the whole loop while keeping the
                    // rows added so far.
                    drNew["NodeName"] = Convert.ToInt64(xe.Attributes[0].Value);
                    drNew["NodeText"] = xe.Attributes[1].Value;
                    drNew["ToolTipText"] = xe.Attributes[2].Value;
                    drNew["DateTime"] = Convert.ToDateTime(xe.Attributes[3].Value);
                    dataTable.Rows.Add(drNew);
                }
            }
            catch
            {
            }
            return dataTable;
        }
        /// <summary>
        /// 获取聊天记录用作数据源
        /// </summary>
        /// <param name="chatToId">接收人ID</param>
        /// <param name="pageIndex">分页页码</param>
        /// <param name="pageCount">输出参数-页总数</param>
        /// <returns></returns>
        public static DataTable ChatRecordDataSourceGet(int chatToId, int pageIndex, out int pageCount)
        {
            DataTable dataTable = new DataTable();
            // pageCount and an empty table are set before the try, so a missing or unreadable file
            // returns zero pages and no rows.
            pageCount = 0;
            try
            {
                string[] coumnNameStr = new string[] { 
                "RecordType,System.Int32", 
                "CharFrom,System.String", 
                "CharTo,System.String",
                "CharDateTime,System.DateTime",
                "CharMessage,System.String"};
                dataTable = XmlProvider.GetInstance().CreateDataTable(coumnNameStr);

                string filename = ConfigInfo.ApplicationPath + "/XmlFiles/ChatRecords/" + chatToId.ToString() + "CharRecords.xml";
                XmlDocument xd = XmlProvider.GetInstance().XmlDocIni(filename, true);
                XmlNode xnParent = null;
                XmlNode xnChild = null;
                xnParent = xd.SelectSingleNode("XmlRoot");
                xnChild = xnParent.SelectSingleNode("CharRecords");
                // This is ceiling division at 20 records per page. 45 records give 45/20 = 2, plus
                // 1 for the remainder of 5, so 3 pages; 40 records give exactly 2.
                if (xnChild.ChildNodes.Count % 20 > 0)
                {
                    pageCount = xnChild.ChildNodes.Count / 20 + 1;
                }
                else
                {
                    pageCount = xnChild.ChildNodes.Count / 20;
                }
                for (int i = 0; i < xnChild.ChildNodes.Count; i++)
                {
                    // pageIndex is 1-based: page 2 keeps indexes 20..39. A pageIndex of 0, or one
                    // beyond pageCount, yields no rows.
                    if (i >= (pageIndex - 1) * 20 && i < pageIndex * 20)
                    {
                        DataRow drNew = dataTable.NewRow();
                        XmlElement xe = (XmlElement)xnChild.ChildNodes[i];
                        // An unparsable type or date throws, and the catch returns the rows
                        // collected so far with the page count already set.
                        drNew["RecordType"] = Convert.ToInt16(xe.Attributes[0].Value);
                        drNew["CharFrom"] = xe.Attributes[1].Value;
                        drNew["CharTo"] = xe.Attributes[2].Value;
                        drNew["CharDateTime"] = Convert.ToDateTime(xe.Attributes[3].Value);
                        drNew["CharMessage"] = xe.Attributes[4].Value;
                        dataTable.Rows.Add(drNew);
                    }
                }
            }
            catch { }
            return dataTable;
        }
        /// <summary>
        /// 获取聊天记录
        /// </summary>
        /// <param name="chatList"></param>
        /// <param name="doc"></param>
        public static void ChatRecordsGet(IList<ChatInfo> chatList, IHTMLDocument2 doc)
        {
            String dtime = String.Empty;
            // An empty list writes only a "no records" heading.
            if (chatList.Count == 0)
            {
                doc.body.innerHTML += "<font color='#000080'><B>无任何聊天记录</B><br><hr color='#000080'></font>";
            }
            foreach (ChatInfo ci in chatList)
            {
                try
                {
                    DateTime mydatetime = ci.TimeFlag;
                    String newtime = mydatetime.ToString();
                    // Messages are grouped by date. A heading is written whenever the text before
                    // the first space of the timestamp changes, so the list should be in time
                    // order. If the culture's format has no space, IndexOf returns -1, Substring
                    // throws, and the catch skips that message.
                    if (dtime != newtime.Substring(0, newtime.IndexOf(' ')))
                    {
                        dtime = newtime.Substring(0, newtime.IndexOf(' '));
                        doc.body.innerHTML += "<font color='#000080'><B>日期:" + dtime + "</B><br><hr color='#000080'></font>";
                    }
                    // The nick name is HTML-encoded. The message goes through the same rebuild,
                    // decode and sanitize steps as in ChatGet, but without the face URL rewrite.
                    doc.body.innerHTML += "<font color=green style='font-size:9pt;'>" + HttpUtility.HtmlEncode(ci.NickName) + "&nbsp;&nbsp;" + newtime +
                        "</font><br><font color=#800080 style='font-size:11pt;'>" + Sanitizer.Sanitize(HttpUtility.UrlDecode(ci.ChatMessage.Replace("[[", "<").Replace("]]", ">"))) +
                        "</font><br><br>";
                }
                catch { }
            }

        }

        /// <summary>
        /// 获取聊天记录
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="doc"></param>
        public static void ChatRecordsGet(DataTable dt, IHTMLDocument2 doc)
        {
            // The using block disposes the caller's table once rendering ends, so the caller must
            // not reuse it afterwards.
            using (dt)
            {
                String dtime = String.Empty;
                if (dt.Rows.Count == 0)
                {
                    doc.body.innerHTML += "<font color='#000080'><B>无任何聊天记录</B><br><hr color='#000080'></font>";
                }
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    try
                    {
                        // Columns are read by index: 4 for the time, 2 for the shown name and 5
                        // for the message HTML. An index error, or a time without a space, is
                        // caught per row and only that row is skipped.
                        string time = dt.Rows[i][4].ToString();
                        if (dtime != time.Substring(0, time.IndexOf(' ')))
                        {
                            dtime = time.Substring(0, time.IndexOf(' '));
                            doc.body.innerHTML += "<font color='#000080'><B>日期:" + dtime + "</B><br><hr color='#000080'></font>";
                        }
                        doc.body.innerHTML += "<font color=green style='font-size:9pt;'>" + HttpUtility.HtmlEncode(dt.Rows[i][2].ToString()) + "&nbsp;&nbsp;" + time +
                             "</font><br><font color=#800080 style='font-size:11pt;'>" + dt.Rows[i][5].ToString() +
                             "</font><br><br>";
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// 删除聊天记录
        /// </summary>
        /// <param name="chatToId"></param>
        public static void ChattingRecordDelete(int chatToId)
        {
            try
            {
                String filename = Globals.AppPath + "/XmlFiles/ChatRecords/" + chatToId.ToString() + "CharRecords.xml";
                // File.Delete does nothing when the file does not exist. Other failures, such as a
                // locked file or an invalid path, are swallowed.
                System.IO.File.Delete(filename);
            }
            catch
            {
            }
        }
    }
}
