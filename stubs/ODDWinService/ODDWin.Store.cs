// Stand-in for the DaoService web service client (not the real service): the store it works on.
// Every ODD process on the machine shares one DataSet saved as an XML file with its schema
// (ODDStore.xml). Each call locks the file, reads it, acts, and writes it back if it changed.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace ODD.ODDWinService
{
    public partial class ODDWin : IDisposable
    {
        private static readonly object Gate = new object();

        /// <summary>
        /// The store file: appSettings "ODDStorePath", relative to the program folder; default ODDStore.xml.
        /// </summary>
        public static string StorePath { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
            ConfigurationManager.AppSettings["ODDStorePath"] ?? "ODDStore.xml");

        public void Dispose()
        {
        }

        /// <summary>
        /// Locks the store, reads it, runs act on it and writes it back when act changed it.
        /// </summary>
        private static T Use<T>(Func<DataSet, T> act)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StorePath);
            lock (Gate)
            {
                using (FileStream file = Open(path))
                {
                    try
                    {
                        DataSet ds = new DataSet();
                        ds.ReadXml(file, XmlReadMode.ReadSchema);
                        ds.AcceptChanges();
                        T result = act(ds);
                        if (ds.HasChanges())
                        {
                            file.SetLength(0);
                            file.Position = 0;
                            ds.WriteXml(file, XmlWriteMode.WriteSchema);
                        }
                        return result;
                    }
                    finally
                    {
                        file.Unlock(0, int.MaxValue);
                    }
                }
            }
        }

        private static void Use(Action<DataSet> act)
        {
            Use<object>(ds => { act(ds); return null; });
        }

        /// <summary>
        /// Opens the store for this process alone, waiting a while for another process to let it go.
        /// FileShare.None keeps other processes out on Windows; the region lock does so under Mono,
        /// which does not enforce share modes between processes.
        /// </summary>
        private static FileStream Open(string path)
        {
            for (int tries = 0; ; tries++)
            {
                FileStream file = null;
                try
                {
                    file = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                    file.Lock(0, int.MaxValue);
                    return file;
                }
                catch (IOException) when (tries < 200 && File.Exists(path))
                {
                    if (file != null) file.Dispose();
                    Thread.Sleep(50);
                }
            }
        }

        private static IEnumerable<DataRow> Rows(DataSet ds, string table)
        {
            return ds.Tables[table].Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted);
        }

        private static DataRow Row(DataSet ds, string table, string key, int id)
        {
            return Rows(ds, table).FirstOrDefault(r => I(r, key) == id);
        }

        private static int NextId(DataSet ds, string table, string key)
        {
            return Rows(ds, table).Select(r => I(r, key)).DefaultIfEmpty(0).Max() + 1;
        }

        /// <summary>
        /// Adds a row given as column name, value, column name, value ...
        /// </summary>
        private static DataRow Add(DataSet ds, string table, params object[] pairs)
        {
            DataRow row = ds.Tables[table].NewRow();
            for (int i = 0; i < pairs.Length; i += 2)
                row[(string)pairs[i]] = pairs[i + 1] ?? DBNull.Value;
            ds.Tables[table].Rows.Add(row);
            return row;
        }

        /// <summary>
        /// A result table with the named columns (typed as in the store) of the given rows.
        /// </summary>
        private static DataTable Table(string name, DataTable source, IEnumerable<DataRow> rows, params string[] columns)
        {
            DataTable table = new DataTable(name);
            foreach (string column in columns)
                table.Columns.Add(column, source.Columns[column].DataType);
            foreach (DataRow row in rows)
                table.Rows.Add(columns.Select(c => row[c]).ToArray());
            return table;
        }

        private static string S(DataRow r, string column)
        {
            return r.IsNull(column) ? "" : r[column].ToString();
        }

        private static int I(DataRow r, string column)
        {
            return r.IsNull(column) ? 0 : Convert.ToInt32(r[column]);
        }

        private static bool B(DataRow r, string column)
        {
            return !r.IsNull(column) && (bool)r[column];
        }

        private static DateTime D(DataRow r, string column)
        {
            return r.IsNull(column) ? DateTime.MinValue : (DateTime)r[column];
        }

        private static bool Same(string a, string b)
        {
            return string.Equals(a ?? "", b ?? "", StringComparison.OrdinalIgnoreCase);
        }

        private static string Md5(string text)
        {
            using (MD5 md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? "")).Select(b => b.ToString("X2")));
        }

        /// <summary>
        /// The user whose ticket this is, or null.
        /// </summary>
        private static DataRow Caller(DataSet ds, string ticket)
        {
            return string.IsNullOrEmpty(ticket) ? null : Rows(ds, "Users").FirstOrDefault(r => S(r, "Ticket") == ticket);
        }

        private static List<int> WebIdsOf(DataSet ds, int userId)
        {
            return Rows(ds, "UserWebs").Where(r => I(r, "UserId") == userId).Select(r => I(r, "WebId")).ToList();
        }

        private static bool InList(string list, int id)
        {
            return (list ?? "").Split(',').Any(s => s.Trim() == id.ToString());
        }

        /// <summary>
        /// The state other users see: a hidden (3) user looks offline (4).
        /// </summary>
        private static int SeenState(DataRow user)
        {
            int state = I(user, "OnlineState");
            return state == 3 ? 4 : state;
        }

        /// <summary>
        /// Shows a result table's OnlineState as other users see it.
        /// </summary>
        private static DataTable Seen(DataTable users)
        {
            foreach (DataRow r in users.Rows)
                r["OnlineState"] = SeenState(r);
            return users;
        }

        private static string NameOf(DataRow user)
        {
            return S(user, "NickName") == "" ? S(user, "UserName") : S(user, "NickName");
        }

        /// <summary>
        /// The other enabled users of the user's company.
        /// </summary>
        private static IEnumerable<DataRow> Colleagues(DataSet ds, int userId)
        {
            DataRow user = Row(ds, "Users", "UserId", userId);
            return user == null ? Enumerable.Empty<DataRow>() : Rows(ds, "Users").Where(r =>
                I(r, "CompanyId") == I(user, "CompanyId") && I(r, "UserId") != userId && B(r, "IsEnable"));
        }

        /// <summary>
        /// The visitors of the user's web sites and those handed over to the user, less the ones the user hid.
        /// </summary>
        private static DataTable VisitorsOf(DataSet ds, int userId)
        {
            List<int> webIds = WebIdsOf(ds, userId);
            HashSet<int> hidden = new HashSet<int>(Rows(ds, "Hides").Where(r => I(r, "UserId") == userId).Select(r => I(r, "VisitorId")));
            IEnumerable<DataRow> visitors = Rows(ds, "Visitors").Where(r =>
                (webIds.Contains(I(r, "WebId")) || InList(S(r, "ChangeChatUsers"), userId)) && !hidden.Contains(I(r, "VisitorId")));
            return Table("Visitors", ds.Tables["Visitors"], visitors,
                "VisitorId", "VisitorName", "OnlineState", "WebId", "Guid", "IP", "NetWorkArea", "UpdateDateTime");
        }

        private static IEnumerable<DataRow> ChatsTo(DataSet ds, int userId)
        {
            return Rows(ds, "Chats").Where(r => I(r, "ChatToId") == userId && I(r, "ChatType") != 0 && !B(r, "IsRead"));
        }

        private static List<T> Page<T>(IEnumerable<T> items, int pageIndex, int pageSize)
        {
            return items.Skip((Math.Max(pageIndex, 1) - 1) * pageSize).Take(pageSize).ToList();
        }

        private static UserInfo ToUser(DataRow r)
        {
            return new UserInfo
            {
                UserId = I(r, "UserId"), UserName = S(r, "UserName"), LoginName = S(r, "UserName"),
                NickName = S(r, "NickName"), EMail = S(r, "EMail"), IsAdmin = B(r, "IsAdmin"),
                CompanyID = I(r, "CompanyId"), CompanyName = S(r, "CompanyName"), IsEnable = B(r, "IsEnable"),
                IsReading = B(r, "IsReading"), CreateUserId = I(r, "CreateUserId"), LoginCount = I(r, "LoginCount"),
                LastLoginTime = D(r, "LastLoginTime"), LastLoginIP = S(r, "IP"), LastActiveTime = D(r, "LastActiveTime"),
                HeaderImg = S(r, "PhotoPath"), Signatures = S(r, "PersonalExplanation"),
                UserState = (byte)I(r, "OnlineState"), JoinDate = D(r, "JoinDate")
            };
        }

        private static WebInfo ToWeb(DataSet ds, DataRow r, int userId)
        {
            int webId = I(r, "WebId");
            IEnumerable<DataRow> operators = Rows(ds, "UserWebs").Where(uw => I(uw, "WebId") == webId)
                .Select(uw => Row(ds, "Users", "UserId", I(uw, "UserId"))).Where(u => u != null);
            return new WebInfo
            {
                WebId = webId, UserId = userId, IsManage = WebIdsOf(ds, userId).Contains(webId),
                WebName = S(r, "WebName"), WebEmail = S(r, "WebEmail"),
                InitMessage = S(r, "InitMessage"), IsInitMessageEnable = B(r, "IsInitMessageEnable"),
                InviteMessage = S(r, "InviteMessage"), AutoInviteMessage = S(r, "AutoInviteMessage"),
                IsAutoInviteEnable = B(r, "IsAutoInviteEnable"), FloatPositionId = I(r, "FloatPositionId"),
                FloatStyleId = (short)I(r, "FloatStyleId"), ClientStyleId = I(r, "ClientStyleId"),
                AdvertisementId = I(r, "AdvertisementId"), IsEnable = B(r, "IsEnable"),
                IsMessageValidate = B(r, "IsMessageValidate"), JoinDate = D(r, "JoinDate"),
                OnLineState = operators.Any(u => SeenState(u) != 4) ? 1 : 4
            };
        }

        private static ChatInfo ToChat(DataSet ds, DataRow r)
        {
            int fromId = I(r, "ChatFromId");
            DataRow visitor = I(r, "ChatType") == 1 ? Row(ds, "Visitors", "VisitorId", fromId) : null;
            DataRow user = visitor == null ? Row(ds, "Users", "UserId", fromId) : null;
            return new ChatInfo
            {
                ChatId = I(r, "ChatId"), ChatFromId = fromId, ChatToId = I(r, "ChatToId"),
                ChatType = (short)I(r, "ChatType"), ChatMessage = S(r, "ChatMessage"),
                NickName = visitor != null ? S(visitor, "VisitorName") : user != null ? NameOf(user) : "",
                IsRead = B(r, "IsRead"), IsDelete = B(r, "IsDelete"), TimeFlag = D(r, "TimeFlag")
            };
        }

        private static MessageInfo ToMessage(DataRow r)
        {
            return new MessageInfo
            {
                MessageId = I(r, "MessageId"), WebId = I(r, "WebId"), MessageSubject = S(r, "MessageSubject"),
                MessageContent = S(r, "MessageContent"), ClientName = S(r, "ClientName"),
                ClientEmail = S(r, "ClientEmail"), ClientPhone = S(r, "ClientPhone"),
                ClientCompanyName = S(r, "ClientCompanyName"), ClientCompanyAddress = S(r, "ClientCompanyAddress"),
                ReferUrl = S(r, "ReferUrl"), IsRead = B(r, "IsRead"), TimeFlag = D(r, "TimeFlag")
            };
        }

        /// <summary>
        /// A visitor with one of its visits (or none); VisitorCount is the number of its visits.
        /// </summary>
        private static VisitorInfo ToVisitor(DataSet ds, DataRow visitor, DataRow detail)
        {
            int visits = Rows(ds, "VisitorDetails").Count(d => I(d, "VisitorId") == I(visitor, "VisitorId"));
            VisitorInfo info = new VisitorInfo
            {
                VisitorId = I(visitor, "VisitorId"), WebId = I(visitor, "WebId"), Guid = S(visitor, "Guid"),
                VisitorName = S(visitor, "VisitorName"), IP = S(visitor, "IP"), NetWorkArea = S(visitor, "NetWorkArea"),
                UpdateDateTime = D(visitor, "UpdateDateTime"), VisitorCount = visits, IsFirst = visits <= 1
            };
            if (detail != null)
            {
                info.VisitorDetailId = I(detail, "VisitorDetailId");
                info.IP = S(detail, "IP");
                info.NetWorkArea = S(detail, "NetWorkArea");
                info.ReferHost = S(detail, "ReferHost");
                info.ReferUrl = S(detail, "ReferUrl");
                info.PageUrl = S(detail, "PageUrl");
                info.PageTitle = S(detail, "PageTitle");
                info.WebBowser = S(detail, "WebBowser");
                info.NetWorkType = S(detail, "NetWorkType");
                info.TimeFlag = D(detail, "TimeFlag");
            }
            return info;
        }
    }
}
