// Stand-in for the DaoService web service client ODD.ODDWinService.ODDWin (not the real service).
// It does the service's work itself, in process, on the store that every ODD process on the
// machine shares (ODDWin.Store.cs); only the members the program calls, in the forms it calls them.
// States: users 1 online, 3 hidden (seen by others as 4), 4 offline; visitors 1 online, 2 chatting,
// 4 offline. Chat types: 0 operator to visitor, 1 visitor to operator, 2 operator to operator.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ODD.ODDWinService
{
    public partial class ODDWin
    {
        private static readonly string[] UserColumns = { "UserId", "UserName", "NickName", "PersonalExplanation",
            "PhotoPath", "OnlineState", "IsAdmin", "IsEnable", "IsReading", "IsSound", "StyleId", "EMail",
            "CompanyName", "CreateUserId", "LastLoginTime" };

        #region Log-in and users

        /// <summary>
        /// Checks a log-in. result: 0 valid, 1 no such user, 2 wrong password, 3 not opened, 4 not enabled.
        /// The password may come as typed or as its MD5; the store keeps the MD5.
        /// </summary>
        public UserInfo LoginYZhanDdUserValidate(string loginName, string pwd, out int result)
        {
            int code = 1;
            UserInfo user = Use(ds =>
            {
                DataRow r = Rows(ds, "Users").FirstOrDefault(u => Same(S(u, "UserName"), (loginName ?? "").Trim()));
                code = r == null ? 1
                    : !Same(S(r, "Password"), Md5(pwd)) && !Same(S(r, "Password"), pwd) ? 2
                    : !B(r, "IsOpened") ? 3
                    : !B(r, "IsEnable") ? 4 : 0;
                return code == 0 ? ToUser(r) : null;
            });
            result = code;
            return user;
        }

        /// <summary>
        /// Logs a user in and issues the ticket. 0 done, -1 no such user, 10 online on another MAC
        /// (log type 10 forces the log-in), 11 online on this MAC and active within the last minute.
        /// </summary>
        public int UserLogin(int userId, int loginState, string mac, string ip, string hostName, int logType, out string ticket)
        {
            string issued = string.Empty;
            int code = Use(ds =>
            {
                DataRow r = Row(ds, "Users", "UserId", userId);
                if (r == null) return -1;
                if (I(r, "OnlineState") != 4 && logType != 10)
                {
                    if (!Same(S(r, "MAC"), mac)) return 10;
                    if (D(r, "LastActiveTime") > DateTime.Now.AddMinutes(-1)) return 11;
                }
                issued = Guid.NewGuid().ToString();
                r["Ticket"] = issued;
                r["OnlineState"] = loginState;
                r["MAC"] = mac;
                r["IP"] = ip;
                r["HostName"] = hostName;
                r["LoginCount"] = I(r, "LoginCount") + 1;
                r["LastLoginTime"] = r["LastActiveTime"] = DateTime.Now;
                return 0;
            });
            ticket = issued;
            return code;
        }

        /// <summary>
        /// Stores the user's state (1 online, 3 hidden, 4 offline); called every 20 seconds to keep it.
        /// </summary>
        public void UserUpdateState(int userId, int state)
        {
            Use(ds =>
            {
                DataRow r = Row(ds, "Users", "UserId", userId);
                if (r == null) return;
                r["OnlineState"] = state;
                r["LastActiveTime"] = DateTime.Now;
            });
        }

        /// <summary>
        /// Sets the user offline, if the ticket is still the user's (not taken over by another log-in).
        /// </summary>
        public void UserLogOut(string ticket, int userId)
        {
            Use(ds =>
            {
                DataRow r = Row(ds, "Users", "UserId", userId);
                if (r != null && S(r, "Ticket") == ticket) r["OnlineState"] = 4;
            });
        }

        /// <summary>
        /// One row: IsThisMAC true when the user is now logged in on another MAC than the caller's;
        /// HasNewMessage 1 while the user's web sites have unread leave-messages.
        /// </summary>
        public DataTable GetUserIsThisMACById(string ticket, int userId, string mac)
        {
            DataTable table = new DataTable("UserMAC");
            table.Columns.Add("IsThisMAC", typeof(bool));
            table.Columns.Add("HasNewMessage", typeof(int));
            Use(ds =>
            {
                DataRow r = Row(ds, "Users", "UserId", userId);
                if (r == null) return;
                List<int> webIds = WebIdsOf(ds, userId);
                bool unread = Rows(ds, "Messages").Any(m => webIds.Contains(I(m, "WebId")) && !B(m, "IsRead"));
                table.Rows.Add(!Same(S(r, "MAC"), mac), unread ? 1 : 0);
            });
            return table;
        }

        /// <summary>
        /// The user's row (NickName, PersonalExplanation, PhotoPath, ...); internetState is the user's state.
        /// </summary>
        public DataTable GetUserById(string ticket, int userId, string mac, bool isInit, out int internetState)
        {
            int state = 4;
            DataTable table = Use(ds =>
            {
                DataRow[] user = Rows(ds, "Users").Where(r => I(r, "UserId") == userId).ToArray();
                if (user.Length > 0) state = I(user[0], "OnlineState");
                return Table("User", ds.Tables["Users"], user, UserColumns);
            });
            internetState = state;
            return table;
        }

        /// <summary>
        /// The department colleagues: the other enabled operators of the user's company.
        /// </summary>
        public DataTable GetUserGroupById(string ticket, int userId, string mac, bool isInit)
        {
            return Use(ds => Seen(Table("Users", ds.Tables["Users"], Colleagues(ds, userId),
                "UserId", "UserName", "NickName", "PersonalExplanation", "PhotoPath", "OnlineState")));
        }

        /// <summary>
        /// isMulti false: the user's row. isMulti true: the other users of the user's company, only those
        /// of web site webId when webId > 0.
        /// </summary>
        public DataTable UserGet(string ticket, int userId, int webId, bool isMulti)
        {
            return Use(ds =>
            {
                DataRow user = Row(ds, "Users", "UserId", userId);
                IEnumerable<DataRow> rows = user == null ? new DataRow[0]
                    : !isMulti ? new[] { user }
                    : Rows(ds, "Users").Where(r => r != user && I(r, "CompanyId") == I(user, "CompanyId")
                        && (webId <= 0 || WebIdsOf(ds, I(r, "UserId")).Contains(webId)));
                return Seen(Table("Users", ds.Tables["Users"], rows, UserColumns));
            });
        }

        /// <summary>
        /// Creates a user in the creator's company. 0 done, 1 the name is taken, -1 failed.
        /// </summary>
        public int UserCreate(string ticket, string userName, string password, string nickName, int createUserId,
            bool isReading, bool isEnable, bool isAdmin)
        {
            return Use(ds =>
            {
                DataRow creator = Row(ds, "Users", "UserId", createUserId);
                if (creator == null || string.IsNullOrWhiteSpace(userName)) return -1;
                if (Rows(ds, "Users").Any(r => Same(S(r, "UserName"), userName.Trim()))) return 1;
                Add(ds, "Users", "UserId", NextId(ds, "Users", "UserId"), "UserName", userName.Trim(),
                    "Password", Md5(password), "NickName", nickName, "CompanyId", I(creator, "CompanyId"),
                    "CompanyName", S(creator, "CompanyName"), "IsAdmin", isAdmin, "IsEnable", isEnable,
                    "IsOpened", true, "IsReading", isReading, "IsSound", true, "StyleId", 1,
                    "CreateUserId", createUserId, "OnlineState", 4, "JoinDate", DateTime.Now);
                return 0;
            });
        }

        /// <summary>
        /// Edits a user. setType 1 nick name, 2 personal explanation (both setValue), 3 IsEnable and
        /// IsReading, 4 password (setValue). 0 done, -1 failed.
        /// </summary>
        public int UserUpdate(string ticket, int userId, string mac, string ip, string hostName, bool isEnable,
            bool isReading, string userName, string setValue, int setType)
        {
            return Use(ds =>
            {
                DataRow r = Row(ds, "Users", "UserId", userId);
                if (r == null) return -1;
                switch (setType)
                {
                    case 1: r["NickName"] = setValue; break;
                    case 2: r["PersonalExplanation"] = setValue; break;
                    case 3: r["IsEnable"] = isEnable; r["IsReading"] = isReading; break;
                    case 4: r["Password"] = Md5(setValue); break;
                    default: return -1;
                }
                return 0;
            });
        }

        /// <summary>
        /// Edits the user's own settings. setType 1 nick name, 2 personal explanation, 3 photo path,
        /// 4 sound on ("1"/"true"), 7 window style id. 0 done, -1 failed.
        /// </summary>
        public int UserUpdateOther(string ticket, string userId, string setValue, int setType)
        {
            int id, styleId;
            if (!int.TryParse(userId, out id)) return -1;
            return Use(ds =>
            {
                DataRow r = Row(ds, "Users", "UserId", id);
                if (r == null) return -1;
                switch (setType)
                {
                    case 1: r["NickName"] = setValue; break;
                    case 2: r["PersonalExplanation"] = setValue; break;
                    case 3: r["PhotoPath"] = setValue; break;
                    case 4: r["IsSound"] = setValue == "1" || Same(setValue, "true"); break;
                    case 7:
                        if (!int.TryParse(setValue, out styleId)) return -1;
                        r["StyleId"] = styleId;
                        break;
                    default: return -1;
                }
                return 0;
            });
        }

        /// <summary>
        /// Deletes a user with the user's web site links. 0 done, -1 no such user.
        /// </summary>
        public int UserDelete(string ticket, int userId)
        {
            return Use(ds =>
            {
                DataRow r = Row(ds, "Users", "UserId", userId);
                if (r == null) return -1;
                foreach (DataRow link in Rows(ds, "UserWebs").Concat(Rows(ds, "Hides")).Where(l => I(l, "UserId") == userId).ToList())
                    link.Delete();
                r.Delete();
                return 0;
            });
        }

        /// <summary>
        /// Links a user to a web site. 0 done, 1 already linked, -1 no such user or web site.
        /// </summary>
        public int UserWebCreate(string ticket, int webId, int userId)
        {
            return Use(ds =>
            {
                if (Row(ds, "Webs", "WebId", webId) == null || Row(ds, "Users", "UserId", userId) == null) return -1;
                if (WebIdsOf(ds, userId).Contains(webId)) return 1;
                Add(ds, "UserWebs", "UserId", userId, "WebId", webId);
                return 0;
            });
        }

        /// <summary>
        /// Unlinks a user from a web site. 0 done, -1 not linked.
        /// </summary>
        public int UserWebDelete(string ticket, int userId, int webId)
        {
            return Use(ds =>
            {
                DataRow link = Rows(ds, "UserWebs").FirstOrDefault(l => I(l, "UserId") == userId && I(l, "WebId") == webId);
                if (link == null) return -1;
                link.Delete();
                return 0;
            });
        }

        /// <summary>
        /// The web sites of the user's company (userId -1: of the caller's company); IsManage marks the user's own.
        /// </summary>
        public List<WebInfo> UserGetWebByAdmin(string ticket, int userId)
        {
            return Use(ds =>
            {
                DataRow user = userId == -1 ? Caller(ds, ticket) : Row(ds, "Users", "UserId", userId);
                if (user == null) return new List<WebInfo>();
                return Rows(ds, "Webs").Where(w => I(w, "CompanyId") == I(user, "CompanyId"))
                    .Select(w => ToWeb(ds, w, I(user, "UserId"))).ToList();
            });
        }

        /// <summary>
        /// The web sites the user is linked to.
        /// </summary>
        public List<WebInfo> UserWebGetByUserId(string ticket, int userId)
        {
            return Use(ds => Rows(ds, "Webs").Where(w => WebIdsOf(ds, userId).Contains(I(w, "WebId")))
                .Select(w => ToWeb(ds, w, userId)).ToList());
        }

        /// <summary>
        /// The web sites of the user's company that the user is not linked to.
        /// </summary>
        public List<WebInfo> UserWebGetByAll(string ticket, int userId)
        {
            return Use(ds =>
            {
                DataRow user = Row(ds, "Users", "UserId", userId);
                return Rows(ds, "Webs").Where(w => user != null && I(w, "CompanyId") == I(user, "CompanyId")
                    && !WebIdsOf(ds, userId).Contains(I(w, "WebId"))).Select(w => ToWeb(ds, w, userId)).ToList();
            });
        }

        /// <summary>
        /// Stores an operator's invitation to a visitor.
        /// </summary>
        public void UserInviteVisitor(string ticket, int visitorId, int webId, int userId, string mac, string message, int inviteType)
        {
            Use(ds => Add(ds, "Invites", "InviteId", NextId(ds, "Invites", "InviteId"), "VisitorId", visitorId,
                "WebId", webId, "UserId", userId, "MAC", mac, "Message", message, "InviteType", inviteType,
                "TimeFlag", DateTime.Now));
        }

        #endregion

        #region Visitors

        /// <summary>
        /// The user's visitors (VisitorId, VisitorName, OnlineState, ...): those of the user's web sites and
        /// those handed over to the user, less the ones the user hid (ClientMemoUpdate type 3).
        /// </summary>
        public DataTable GetVisitorListById(string ticket, int userId, string mac, bool isInit)
        {
            return Use(ds => VisitorsOf(ds, userId));
        }

        /// <summary>
        /// The same visitors as GetVisitorListById.
        /// </summary>
        public DataTable GetVisitorIdByUserId(string ticket, int userId, string mac, bool isInit)
        {
            return Use(ds => VisitorsOf(ds, userId));
        }

        /// <summary>
        /// The state of one visitor (getType 1) or one operator (getType 2), with its OnlineState.
        /// </summary>
        public DataTable GetOnlineByPamarId(string ticket, int paramId, int getType)
        {
            return Use(ds => getType == 2
                ? Seen(Table("User", ds.Tables["Users"], Rows(ds, "Users").Where(r => I(r, "UserId") == paramId),
                    "UserId", "UserName", "NickName", "OnlineState"))
                : Table("Visitor", ds.Tables["Visitors"], Rows(ds, "Visitors").Where(r => I(r, "VisitorId") == paramId),
                    "VisitorId", "VisitorName", "OnlineState", "WebId"));
        }

        /// <summary>
        /// getType 5, visitorId 0: the visitors the user has chat records with (VisitorId, VisitorName, Guid).
        /// getType 5: the user's colleagues (UserId, UserName, NickName) with the visitor's ChangeChatUsers.
        /// Otherwise: the visitor's memo (the return-visit remark).
        /// </summary>
        public DataTable VisitorMemoGet(string ticket, int visitorId, int userId, int getType)
        {
            return Use(ds =>
            {
                DataTable visitors = ds.Tables["Visitors"];
                if (getType == 5 && visitorId == 0)
                {
                    HashSet<int> talked = new HashSet<int>(Rows(ds, "Chats")
                        .Where(c => I(c, "ChatType") == 0 && I(c, "ChatFromId") == userId).Select(c => I(c, "ChatToId"))
                        .Concat(Rows(ds, "Chats").Where(c => I(c, "ChatType") == 1 && I(c, "ChatToId") == userId)
                        .Select(c => I(c, "ChatFromId"))));
                    return Table("Visitors", visitors, Rows(ds, "Visitors").Where(v => talked.Contains(I(v, "VisitorId"))),
                        "VisitorId", "VisitorName", "Guid");
                }
                if (getType == 5)
                {
                    DataRow visitor = Row(ds, "Visitors", "VisitorId", visitorId);
                    DataTable users = Table("Users", ds.Tables["Users"], Colleagues(ds, userId), "UserId", "UserName", "NickName");
                    users.Columns.Add("ChangeChatUsers", typeof(string));
                    foreach (DataRow u in users.Rows)
                        u["ChangeChatUsers"] = visitor == null ? "" : S(visitor, "ChangeChatUsers");
                    return users;
                }
                return Table("VisitorMemo", visitors, Rows(ds, "Visitors").Where(v => I(v, "VisitorId") == visitorId),
                    "VisitorId", "VisitorName", "Guid", "ClientName", "CompanyName", "ClientTelephone", "ClientEmail",
                    "ClientFax", "ClientAddress", "ClientExplain");
            });
        }

        /// <summary>
        /// Saves the visitor's memo.
        /// </summary>
        public void VisitorMemoUpdateById(string ticket, int visitorId, string clientName, string companyName,
            string clientTelephone, string clientEmail, string clientFax, string clientAddress, string clientExplain)
        {
            Use(ds =>
            {
                DataRow r = Row(ds, "Visitors", "VisitorId", visitorId);
                if (r == null) return;
                r["ClientName"] = clientName;
                r["CompanyName"] = companyName;
                r["ClientTelephone"] = clientTelephone;
                r["ClientEmail"] = clientEmail;
                r["ClientFax"] = clientFax;
                r["ClientAddress"] = clientAddress;
                r["ClientExplain"] = clientExplain;
            });
        }

        /// <summary>
        /// setType 0: hands the visitor over to the users listed in setValue ("2,3"; empty cancels);
        /// setType 3: hides the visitor from the calling user.
        /// </summary>
        public void ClientMemoUpdate(string ticket, int visitorId, string setValue, int setType)
        {
            Use(ds =>
            {
                DataRow visitor = Row(ds, "Visitors", "VisitorId", visitorId);
                DataRow user = Caller(ds, ticket);
                if (visitor == null) return;
                if (setType == 0)
                    visitor["ChangeChatUsers"] = setValue ?? "";
                else if (setType == 3 && user != null && !Rows(ds, "Hides").Any(h =>
                    I(h, "VisitorId") == visitorId && I(h, "UserId") == I(user, "UserId")))
                    Add(ds, "Hides", "VisitorId", visitorId, "UserId", I(user, "UserId"));
            });
        }

        /// <summary>
        /// The visitor's visits, latest first, a page of them; rowCount gets the number of all.
        /// </summary>
        public List<VisitorInfo> VisitorDetailGet(string ticket, int visitorId, int pageIndex, int pageSize, ref int rowCount)
        {
            int count = 0;
            List<VisitorInfo> page = Use(ds =>
            {
                DataRow visitor = Row(ds, "Visitors", "VisitorId", visitorId);
                List<DataRow> visits = Rows(ds, "VisitorDetails").Where(d => visitor != null && I(d, "VisitorId") == visitorId)
                    .OrderByDescending(d => D(d, "TimeFlag")).ToList();
                count = visits.Count;
                return Page(visits, pageIndex, pageSize).Select(d => ToVisitor(ds, visitor, d)).ToList();
            });
            rowCount = count;
            return page;
        }

        /// <summary>
        /// The visitor with its latest visit; null when there is no such visitor.
        /// </summary>
        public VisitorInfo VisitorDetailGetLast(string ticket, int visitorId)
        {
            return Use(ds =>
            {
                DataRow visitor = Row(ds, "Visitors", "VisitorId", visitorId);
                return visitor == null ? null : ToVisitor(ds, visitor, Rows(ds, "VisitorDetails")
                    .Where(d => I(d, "VisitorId") == visitorId).OrderByDescending(d => D(d, "TimeFlag")).FirstOrDefault());
            });
        }

        /// <summary>
        /// The IPs (IP, IPCount) that visited the web site at least minCount times, most first.
        /// </summary>
        public DataTable VisitorDetailGetIPCount(string ticket, int webId, int minCount)
        {
            DataTable table = new DataTable("IPCount");
            table.Columns.Add("IP", typeof(string));
            table.Columns.Add("IPCount", typeof(int));
            Use(ds =>
            {
                HashSet<int> visitors = new HashSet<int>(Rows(ds, "Visitors").Where(v => I(v, "WebId") == webId).Select(v => I(v, "VisitorId")));
                foreach (var ip in Rows(ds, "VisitorDetails").Where(d => visitors.Contains(I(d, "VisitorId")))
                    .GroupBy(d => S(d, "IP")).Where(g => g.Count() >= minCount).OrderByDescending(g => g.Count()))
                    table.Rows.Add(ip.Key, ip.Count());
            });
            return table;
        }

        #endregion

        #region Chats

        /// <summary>
        /// Stores a chat, unread; a chat to an online visitor makes the visitor chatting (2).
        /// </summary>
        public void ChatCreate(string ticket, ChatInfo chatInfo, string mac)
        {
            Use(ds =>
            {
                Add(ds, "Chats", "ChatId", NextId(ds, "Chats", "ChatId"), "ChatFromId", chatInfo.ChatFromId,
                    "ChatToId", chatInfo.ChatToId, "ChatType", (int)chatInfo.ChatType, "ChatMessage", chatInfo.ChatMessage,
                    "IsRead", false, "IsDelete", false, "TimeFlag", DateTime.Now);
                DataRow visitor = chatInfo.ChatType == 0 ? Row(ds, "Visitors", "VisitorId", chatInfo.ChatToId) : null;
                if (visitor != null && I(visitor, "OnlineState") == 1) visitor["OnlineState"] = 2;
            });
        }

        /// <summary>
        /// All unread chats sent to the user, oldest first; they stay unread.
        /// </summary>
        public List<ChatInfo> ChatNotOpenGet(string ticket, int userId)
        {
            return Use(ds => ChatsTo(ds, userId).OrderBy(c => I(c, "ChatId")).Select(c => ToChat(ds, c)).ToList());
        }

        /// <summary>
        /// The unread chats one sender sent to the user; they stay unread.
        /// </summary>
        public List<ChatInfo> ChatGetToWin(string ticket, int userId, int visitorId)
        {
            return Use(ds => ChatsTo(ds, userId).Where(c => I(c, "ChatFromId") == visitorId)
                .OrderBy(c => I(c, "ChatId")).Select(c => ToChat(ds, c)).ToList());
        }

        /// <summary>
        /// The unread chats one sender sent to the user, which are then marked read.
        /// </summary>
        public List<ChatInfo> ChatGet(string ticket, int visitorId, int userId)
        {
            return Use(ds =>
            {
                List<DataRow> chats = ChatsTo(ds, userId).Where(c => I(c, "ChatFromId") == visitorId).OrderBy(c => I(c, "ChatId")).ToList();
                chats.ForEach(c => c["IsRead"] = true);
                return chats.Select(c => ToChat(ds, c)).ToList();
            });
        }

        /// <summary>
        /// All chats between the two, oldest first, page pageIndex of pages of 20; pageCount gets the number of pages.
        /// </summary>
        public List<ChatInfo> ChatGetList(string ticket, int visitorId, int userId, int pageIndex, ref int pageCount)
        {
            int pages = 0;
            List<ChatInfo> page = Use(ds =>
            {
                List<DataRow> chats = Rows(ds, "Chats").Where(c =>
                    (I(c, "ChatFromId") == visitorId && I(c, "ChatToId") == userId) ||
                    (I(c, "ChatFromId") == userId && I(c, "ChatToId") == visitorId)).OrderBy(c => I(c, "ChatId")).ToList();
                pages = (chats.Count + 19) / 20;
                return Page(chats, pageIndex, 20).Select(c => ToChat(ds, c)).ToList();
            });
            pageCount = pages;
            return page;
        }

        #endregion

        #region Leave-messages

        /// <summary>
        /// The web site's leave-messages, latest first (isRead -1 all, 0 unread, 1 read), a page of them;
        /// rowCount gets the number of all that match.
        /// </summary>
        public List<MessageInfo> MessageGet(string ticket, int webId, int isRead, int pageIndex, int pageSize, ref int rowCount)
        {
            int count = 0;
            List<MessageInfo> page = Use(ds =>
            {
                List<DataRow> messages = Rows(ds, "Messages").Where(m => I(m, "WebId") == webId
                    && (isRead == -1 || B(m, "IsRead") == (isRead == 1))).OrderByDescending(m => D(m, "TimeFlag")).ToList();
                count = messages.Count;
                return Page(messages, pageIndex, pageSize).Select(ToMessage).ToList();
            });
            rowCount = count;
            return page;
        }

        public MessageInfo MessageGetById(string ticket, int messageId)
        {
            return Use(ds =>
            {
                DataRow r = Row(ds, "Messages", "MessageId", messageId);
                return r == null ? null : ToMessage(r);
            });
        }

        /// <summary>
        /// One row: WebId, MessageCount, NotReadCount.
        /// </summary>
        public DataTable MessageGetCount(string ticket, int webId)
        {
            DataTable table = new DataTable("MessageCount");
            table.Columns.Add("WebId", typeof(int));
            table.Columns.Add("MessageCount", typeof(int));
            table.Columns.Add("NotReadCount", typeof(int));
            Use(ds =>
            {
                List<DataRow> messages = Rows(ds, "Messages").Where(m => I(m, "WebId") == webId).ToList();
                table.Rows.Add(webId, messages.Count, messages.Count(m => !B(m, "IsRead")));
            });
            return table;
        }

        /// <summary>
        /// updateType 1 sets the read flag, 2 deletes the message. code: 0 done, -1 no such message.
        /// </summary>
        public void MessageUpdate(string ticket, int messageId, bool isRead, int updateType, ref int code)
        {
            code = Use(ds =>
            {
                DataRow r = Row(ds, "Messages", "MessageId", messageId);
                if (r == null) return -1;
                if (updateType == 2) r.Delete();
                else r["IsRead"] = isRead;
                return 0;
            });
        }

        #endregion

        #region Web sites

        public WebInfo WebGet(string ticket, int webId, int getType)
        {
            return Use(ds =>
            {
                DataRow web = Row(ds, "Webs", "WebId", webId);
                DataRow user = Caller(ds, ticket);
                return web == null ? null : ToWeb(ds, web, user == null ? 0 : I(user, "UserId"));
            });
        }

        /// <summary>
        /// Sets one web site setting. setType 1 welcome message (setValue, isEnable), 2 invite message,
        /// 3 automatic invite message (setValue, isEnable), 4 float position id, 5 float style id,
        /// 6 chat window style id, 7 advert id, 8 message validation (isEnable), 9 web site enabled (isEnable).
        /// </summary>
        public void WebUpdate(string ticket, int webId, string guid, bool isEnable, string setValue, int setType)
        {
            Use(ds =>
            {
                DataRow r = Row(ds, "Webs", "WebId", webId);
                if (r == null) return;
                int id;
                int.TryParse(setValue, out id);
                switch (setType)
                {
                    case 1: r["InitMessage"] = setValue; r["IsInitMessageEnable"] = isEnable; break;
                    case 2: r["InviteMessage"] = setValue; break;
                    case 3: r["AutoInviteMessage"] = setValue; r["IsAutoInviteEnable"] = isEnable; break;
                    case 4: r["FloatPositionId"] = id; break;
                    case 5: r["FloatStyleId"] = id; break;
                    case 6: r["ClientStyleId"] = id; break;
                    case 7: r["AdvertisementId"] = id; break;
                    case 8: r["IsMessageValidate"] = isEnable; break;
                    case 9: r["IsEnable"] = isEnable; break;
                }
            });
        }

        /// <summary>
        /// The adverts of the user's web sites.
        /// </summary>
        public List<AdvertisementInfo> AdvertisementGet(string ticket, int userId, int getType)
        {
            return Use(ds => Rows(ds, "Adverts").Where(a => WebIdsOf(ds, userId).Contains(I(a, "WebId")))
                .Select(a => new AdvertisementInfo
                {
                    AdvertisementId = I(a, "AdvertisementId"), WebId = I(a, "WebId"),
                    AdvertisementName = S(a, "AdvertisementName"), AdvertisementPath = S(a, "AdvertisementPath"),
                    AdvertismentExplain = S(a, "AdvertismentExplain"), JointDate = D(a, "JoinDate")
                }).ToList());
        }

        /// <summary>
        /// Deletes an advert; web sites that showed it show none. 0 done, -1 no such advert.
        /// </summary>
        public int AdvertisementDelete(string ticket, int advertisementId)
        {
            return Use(ds =>
            {
                DataRow r = Row(ds, "Adverts", "AdvertisementId", advertisementId);
                if (r == null) return -1;
                foreach (DataRow web in Rows(ds, "Webs").Where(w => I(w, "AdvertisementId") == advertisementId))
                    web["AdvertisementId"] = 0;
                r.Delete();
                return 0;
            });
        }

        /// <summary>
        /// The float positions; IsUsing "1" for the web site's.
        /// </summary>
        public List<FloatPositionInfo> FloatPositionGet(string ticket, int webId)
        {
            return Use(ds =>
            {
                DataRow web = Row(ds, "Webs", "WebId", webId);
                return Rows(ds, "FloatPositions").Select(f => new FloatPositionInfo
                {
                    FloatPositionId = I(f, "FloatPositionId"), PositionName = S(f, "PositionName"),
                    PositionExplain = S(f, "PositionExplain"), PositionPath = S(f, "PositionPath"),
                    IsUsing = web != null && I(web, "FloatPositionId") == I(f, "FloatPositionId") ? "1" : "0"
                }).ToList();
            });
        }

        #endregion

        #region Menus, faces, phrases, photos, styles, errors

        /// <summary>
        /// The main menu, ordered by MenuLevel ("01" top level, "0101" below it).
        /// </summary>
        public List<MenuInfo> MenuGet(string ticket)
        {
            return Use(ds => Rows(ds, "Menus").OrderBy(m => S(m, "MenuLevel"), StringComparer.Ordinal).Select(m => new MenuInfo
            {
                MenuId = I(m, "MenuId"), MenuLevel = S(m, "MenuLevel"), MenuKey = S(m, "MenuKey"),
                MenuName = S(m, "MenuName"), TipName = S(m, "MenuName"), MenuUrl = S(m, "MenuUrl"),
                MenuIcon = S(m, "MenuIcon"), IsVisible = true
            }).ToList());
        }

        /// <summary>
        /// The faces: a DataSet with the table Faces (FaceId, FaceName, FacePath: the image address).
        /// </summary>
        public DataSet FaceGet(string ticket)
        {
            return Use(ds =>
            {
                DataSet faces = new DataSet("Faces");
                faces.Tables.Add(ds.Tables["Faces"].Copy());
                return faces;
            });
        }

        /// <summary>
        /// Common phrases. getType 1: of web site paramId; 2: of the web site of visitor paramId;
        /// 3: user paramId's own.
        /// </summary>
        public List<CommonWordInfo> CommonWordGet(string ticket, int paramId, int getType)
        {
            return Use(ds =>
            {
                DataRow visitor = getType == 2 ? Row(ds, "Visitors", "VisitorId", paramId) : null;
                int webId = getType == 1 ? paramId : visitor != null ? I(visitor, "WebId") : -1;
                return Rows(ds, "CommonWords").Where(w => getType == 3
                    ? I(w, "WebId") == 0 && I(w, "UserId") == paramId
                    : I(w, "WebId") == webId).Select(w =>
                {
                    DataRow user = Row(ds, "Users", "UserId", I(w, "UserId"));
                    return new CommonWordInfo
                    {
                        CommonWordId = I(w, "CommonWordId"), WebId = I(w, "WebId"),
                        CommonWordName = S(w, "CommonWordName"), IsVisible = B(w, "IsVisible"),
                        UserName = user == null ? "" : S(user, "UserName"), JoinDate = D(w, "JoinDate")
                    };
                }).ToList();
            });
        }

        /// <summary>
        /// Stores a phrase: of its web site (WebId), or with WebId 0 the calling user's own. 0 done, -1 failed.
        /// </summary>
        public int CommonWordCreate(string ticket, CommonWordInfo commWordInfo)
        {
            return Use(ds =>
            {
                DataRow user = Caller(ds, ticket);
                if (string.IsNullOrEmpty(commWordInfo.CommonWordName) || (commWordInfo.WebId == 0 && user == null)) return -1;
                Add(ds, "CommonWords", "CommonWordId", NextId(ds, "CommonWords", "CommonWordId"),
                    "WebId", commWordInfo.WebId, "UserId", user == null ? 0 : I(user, "UserId"),
                    "CommonWordName", commWordInfo.CommonWordName, "IsVisible", commWordInfo.IsVisible, "JoinDate", DateTime.Now);
                return 0;
            });
        }

        /// <summary>
        /// Changes a phrase's text and visibility. 0 done, -1 no such phrase.
        /// </summary>
        public int CommonWordUpdate(string ticket, CommonWordInfo commWordInfo)
        {
            return Use(ds =>
            {
                DataRow r = Row(ds, "CommonWords", "CommonWordId", commWordInfo.CommonWordId);
                if (r == null) return -1;
                r["CommonWordName"] = commWordInfo.CommonWordName;
                r["IsVisible"] = commWordInfo.IsVisible;
                return 0;
            });
        }

        public int CommonWordDelete(string ticket, int commonWordId)
        {
            return Use(ds =>
            {
                DataRow r = Row(ds, "CommonWords", "CommonWordId", commonWordId);
                if (r == null) return -1;
                r.Delete();
                return 0;
            });
        }

        /// <summary>
        /// The system photos and the user's own; IsSystem "1"/"0", IsUsing "1" for the user's photo.
        /// </summary>
        public List<PhotoInfo> PhotoGet(string ticket, int userId, int getType)
        {
            return Use(ds =>
            {
                DataRow user = Row(ds, "Users", "UserId", userId);
                return Rows(ds, "Photos").Where(p => B(p, "IsSystem") || I(p, "CreateUserId") == userId).Select(p => new PhotoInfo
                {
                    PhotoId = I(p, "PhotoId"), PhotoName = S(p, "PhotoName"), PhotoExplain = S(p, "PhotoExplain"),
                    PhotoPath = S(p, "PhotoPath"), CreateUserId = I(p, "CreateUserId"), JoinDate = D(p, "JoinDate"),
                    IsSystem = B(p, "IsSystem") ? "1" : "0",
                    IsUsing = user != null && S(user, "PhotoPath") == S(p, "PhotoPath") ? "1" : "0"
                }).ToList();
            });
        }

        /// <summary>
        /// Deletes one of the calling user's own photos (system photos are not deletable). 0 done, -1 refused.
        /// </summary>
        public int PhotoDelete(string ticket, int photoId)
        {
            return Use(ds =>
            {
                DataRow r = Row(ds, "Photos", "PhotoId", photoId);
                DataRow user = Caller(ds, ticket);
                if (r == null || user == null || B(r, "IsSystem") || I(r, "CreateUserId") != I(user, "UserId")) return -1;
                r.Delete();
                return 0;
            });
        }

        /// <summary>
        /// The styles of a type: 1 window styles (IsUsing "1" for user paramId's), 2 chat window styles
        /// of the web page (IsUsing "1" for web site paramId's).
        /// </summary>
        public List<StyleInfo> StyleGet(string ticket, int paramId, int styleType)
        {
            return Use(ds =>
            {
                DataRow owner = styleType == 1 ? Row(ds, "Users", "UserId", paramId) : Row(ds, "Webs", "WebId", paramId);
                int usedId = owner == null ? 0 : I(owner, styleType == 1 ? "StyleId" : "ClientStyleId");
                return Rows(ds, "Styles").Where(s => I(s, "StyleType") == styleType).Select(s => new StyleInfo
                {
                    StyleId = I(s, "StyleId"), StyleType = (short)I(s, "StyleType"), StyleName = S(s, "StyleName"),
                    StyleExplain = S(s, "StyleExplain"), StylePath = S(s, "StylePath"),
                    StyleImagePath = S(s, "StyleImagePath"), IsUsing = I(s, "StyleId") == usedId ? "1" : "0"
                }).ToList();
            });
        }

        /// <summary>
        /// Stores an error report.
        /// </summary>
        public void ErrorCreate(string ticket, ErrorInfo errorInfo)
        {
            Use(ds =>
            {
                DataRow user = Caller(ds, ticket);
                Add(ds, "Errors", "ErrorId", NextId(ds, "Errors", "ErrorId"),
                    "UserId", errorInfo.UserId != 0 || user == null ? errorInfo.UserId : I(user, "UserId"),
                    "ErrorSubject", errorInfo.ErrorSubject, "ErrorContent", errorInfo.ErrorContent,
                    "ImproveContent", errorInfo.ImproveContent, "JoinDate", DateTime.Now);
            });
        }

        #endregion
    }
}
