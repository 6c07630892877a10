/*
 * Wraps the ODDWin web service proxy in static methods, so callers never pass the session ticket;
 * every method takes it from ConfigInfo.Ticket. Many methods also supply ConfigInfo.UserId or
 * ConfigInfo.Mac themselves. Most calls go through one shared static proxy, while
 * GetVisitorListById and ChatNotOpenGet each create and dispose a proxy of their own. Overloads
 * fix a default query type before forwarding. Results pass straight back to the caller, except in
 * MessageUpdate, which turns a nonzero result code into an exception.
 */
using System.Collections.Generic;
using System.Collections;
using ODD.ODDWinService;
using System.Data;



namespace ODD
{
    public class ODDServices
    {
        /// <summary>
        /// Shared proxy created on first use of the class and reused by every method here that does
        /// not build its own. Nothing in this class disposes it.
        /// </summary>
        public static ODDWin service = new ODDWin();
        #region 广告服务
        /// <summary>
        /// 获取广告列表
        /// </summary>
        /// <param name="getType"></param>
        /// <returns></returns>
        public static IList<AdvertisementInfo> AdvertisementGet(int getType)
        {
            // Scoped to the signed-in user through ConfigInfo.UserId; getType is forwarded as
            // given.
            return service.AdvertisementGet(ConfigInfo.Ticket, ConfigInfo.UserId, getType);
        }
        /// <summary>
        /// 删除广告
        /// </summary>
        /// <param name="advertisementId"></param>
        public static void AdvertisementDelete(int advertisementId)
        {
            // Only the ticket and the id are sent; nothing is returned to report the outcome.
            service.AdvertisementDelete(ConfigInfo.Ticket, advertisementId);
        }

        #endregion



        #region 访客服务

        /// <summary>
        /// 得到访客列表
        /// </summary>
        /// <param name="isInit"></param>
        /// <returns></returns>
        public static DataTable GetVisitorListById(bool isInit)
        {
            // The using block disposes this short-lived proxy even when the call throws. The
            // returned table is obtained before disposal happens.
            using (ODDWin service = new ODDWin())
                return service.GetVisitorListById(ConfigInfo.Ticket, ConfigInfo.UserId,
                    ConfigInfo.Mac, isInit);
        }

        /// <summary>
        /// 查询访客
        /// </summary>
        /// <param name="paramId"></param>
        /// <returns></returns>
        public static DataTable GetOnlineByPamarId(int paramId)
        {
            // Defaults getType to 1, so GetOnlineByPamarId(7) is the same as GetOnlineByPamarId(7,
            // 1).
            return GetOnlineByPamarId(paramId,1);
        }

        /// <summary>
        /// 查询访客
        /// </summary>
        /// <param name="paramId"></param>
        /// <param name="getType"></param>
        /// <returns></returns>
        public static DataTable GetOnlineByPamarId(int paramId, int getType)
        {
            // Uses the shared proxy, unlike GetVisitorListById, which builds its own.
            return service.GetOnlineByPamarId(ConfigInfo.Ticket,paramId,getType);
        }

        /// <summary>
        /// 获取本地内时用户的所访访客
        /// </summary>
        /// <returns></returns>
        public static DataTable GetVisitorIdByUserId(bool isInit)
        {
            // Forwards the ticket, user id, ConfigInfo.Mac and isInit in that order; the table is
            // returned as the proxy gives it.
            return service.GetVisitorIdByUserId(ConfigInfo.Ticket, ConfigInfo.UserId,
                ConfigInfo.Mac, isInit);
        }

        /// <summary>
        /// 获取访客信息
        /// </summary>
        /// <param name="visitorId"></param>
        /// <returns></returns>
        public static DataTable VisitorMemoGet(int visitorId)
        {
            // Fixes the query type at 5. VisitorRemrakGet uses 1 for the same service method, and
            // the byte overload lets the caller choose.
            return service.VisitorMemoGet(ConfigInfo.Ticket, visitorId, ConfigInfo.UserId, 5);
        }

        /// <summary>
        /// 获取访客信息
        /// </summary>
        /// <returns></returns>
        public static DataTable VisitorMemoGet()
        {
            // Uses visitor id 0 with the type-5 query, so VisitorMemoGet() is the same call as
            // VisitorMemoGet(0).
            return VisitorMemoGet(0);
        }
        /// <summary>
        /// 获取回访客户备注
        /// </summary>
        /// <param name="visitorId"></param>
        /// <returns></returns>
        public static DataTable VisitorRemrakGet(int visitorId)
        {
            // Same service method as VisitorMemoGet, but with type 1 instead of 5.
            return service.VisitorMemoGet(ConfigInfo.Ticket, visitorId, ConfigInfo.UserId, 1);
        }

        /// <summary>
        /// 获取访客信息
        /// </summary>
        /// <param name="visitorId"></param>
        /// <returns></returns>
        public static DataTable VisitorMemoGet(int visitorId, byte getType)
        {
            // Caller-chosen query type. VisitorMemoGet(id, 5) makes the same request as
            // VisitorMemoGet(id).
            return service.VisitorMemoGet(ConfigInfo.Ticket, visitorId, ConfigInfo.UserId, getType);
        }
        /// <summary>
        /// 更新访客备注
        /// </summary>
        /// <param name="visitorId"></param>
        /// <param name="clientName"></param>
        /// <param name="clientTelephone"></param>
        /// <param name="clientEmail"></param>
        /// <param name="clientFax"></param>
        /// <param name="clientAddress"></param>
        /// <param name="clientExplain"></param>
        public static void VisitorMemoUpdateById(int visitorId, string clientName, string companyName, string clientTelephone, string clientEmail, string clientFax, string clientAddress, string clientExplain)
        {
            // companyName is forwarded second, after clientName. All eight text arguments are
            // strings, so the order here must match the proxy signature exactly; a swap would
            // still compile.
            service.VisitorMemoUpdateById(ConfigInfo.Ticket, visitorId, clientName, companyName, clientTelephone,
                                     clientEmail, clientFax, clientAddress, clientExplain);
        }

        #endregion

        #region 留言服务

        /// <summary>
        /// 获取留言信息
        /// </summary>
        /// <returns></returns>
        public static IList<MessageInfo> MessageGet(int webId,int isRead,int pageIndex,int pageSize,ref int rowCount)
        {
            // rowCount is passed by ref, so any value the proxy sets reaches the caller along with
            // the page of messages.
            return service.MessageGet(ConfigInfo.Ticket, webId, isRead, pageIndex, pageSize, ref rowCount);
        }

        /// <summary>
        /// 获取留言信息
        /// </summary>
        /// <param name="messageId"></param>
        /// <returns></returns>
        public static MessageInfo MessageGetById(int messageId)
        {
            // Fetches a single message by id with no user scoping added here.
            return service.MessageGetById(ConfigInfo.Ticket, messageId);
        }

        /// <summary>
        /// 获取留言信息的条数
        /// </summary>
        /// <param name="webId"></param>
        /// <returns></returns>
        public static DataTable MessageGetCount(int webId)
        {
            // Returns the table for one site; webId is forwarded as given.
            return service.MessageGetCount(ConfigInfo.Ticket, webId);
        }



        /// <summary>
        /// 将留言信息置成已读
        /// </summary>
        /// <param name="messageId"></param>
        /// <param name="isRead"></param>
        /// <param name="updateType">1 置已读标志，2 删除留言</param>
        /// <exception cref="System.Exception">服务返回失败码(非0)时</exception>
        public static void MessageUpdate(int messageId, bool isRead, int updateType = 1)
        {
            // code starts at 0 and is passed by ref. After the call, any value other than 0 counts
            // as failure; for example, code 2 throws an Exception whose message ends in 2.
            // updateType defaults to 1.
            int code = 0;
            service.MessageUpdate(ConfigInfo.Ticket, messageId, isRead, updateType, ref code);
            if (code != 0)
                throw new System.Exception("留言更新失败：" + code);
        }
        #endregion WebService
        #region 设置服务
        /// <summary>
        /// 获取网站设置
        /// </summary>
        /// <returns></returns>
        public static WebInfo WebGet(int webId, int getType)
        {
            // webId and getType are forwarded unchanged after the ticket.
            return service.WebGet(ConfigInfo.Ticket,webId,getType);
        }
        #endregion

        #region 菜鼠命令服务
        /// <summary>
        /// 获取菜单命令
        /// </summary>
        /// <returns></returns>
        public static IList<MenuInfo> MenuGet()
        {
            // Needs only the ticket; no user id is added.
            return service.MenuGet(ConfigInfo.Ticket);
        }
        #endregion

        #region 表情管理服务
        /// <summary>
        ///  获取表情列表
        /// </summary>
        /// <returns></returns>
        public static DataSet FaceGet()
        {
            // Returns the whole DataSet from the proxy with no filtering here.
            return service.FaceGet(ConfigInfo.Ticket);
        }
        #endregion

        #region 错误信息报告服务
        /// <summary>
        /// 错误信息报告
        /// </summary>
        /// <param name="errorInfo"></param>
        public static void ErrorCreate(ErrorInfo errorInfo)
        {
            // Sends the error record with the ticket; no result comes back.
            service.ErrorCreate(ConfigInfo.Ticket, errorInfo);
        }
        #endregion

        #region 快捷短语服务
        /// <summary>
        /// 短语获取
        /// </summary>
        /// <param name="paramId"></param>
        /// <param name="getType"></param>
        /// <returns></returns>
        public static IList<CommonWordInfo> CommonWordGet(int paramId, int getType)
        {
            // paramId and getType are forwarded as given.
            return service.CommonWordGet(ConfigInfo.Ticket, paramId, getType);
        }

        /// <summary>
        /// 短语创建
        /// </summary>
        /// <param name="commWordInfo"></param>
        /// <returns></returns>
        public static int CommonWordCreate(CommonWordInfo commWordInfo)
        {
            // Returns the proxy's integer result unchanged. The same holds for CommonWordUpdate
            // and CommonWordDelete.
            return service.CommonWordCreate(ConfigInfo.Ticket, commWordInfo);
        }

        /// <summary>
        /// 短语更新
        /// </summary>
        /// <param name="commWordInfo"></param>
        /// <returns></returns>
        public static int CommonWordUpdate(CommonWordInfo commWordInfo)
        {
            return service.CommonWordUpdate(ConfigInfo.Ticket, commWordInfo);
        }

        /// <summary>
        /// 短语删除
        /// </summary>
        /// <param name="commonWordId"></param>
        /// <returns></returns>
        public static int CommonWordDelete(int commonWordId)
        {
            return service.CommonWordDelete(ConfigInfo.Ticket, commonWordId);
        }
        #endregion

        #region     头像服务
        public static IList<PhotoInfo> PhotoGet()
        {
            // Always requests type 1 for the signed-in user's photos.
            return service.PhotoGet(ConfigInfo.Ticket, ConfigInfo.UserId, 1);
        }

        /// <summary>
        /// 删除头像
        /// </summary>
        /// <param name="photoId"></param>
        public static void PhotoDelete(int photoId)
        {
            service.PhotoDelete(ConfigInfo.Ticket, photoId);
        }
        #endregion

        #region 访客服务

        /// <summary>
        /// 根据访客编号取访客访问记录
        /// </summary>
        /// <param name="visitorId"></param>
        /// <returns></returns>
        public static IList<VisitorInfo> VisitorDetailGet(int visitorId, int pageIndex,int pageSize,ref int rowCount)
        {
            // Paged like MessageGet: pageIndex and pageSize go through as given, and rowCount
            // comes back by ref.
            return service.VisitorDetailGet(ConfigInfo.Ticket, visitorId, pageIndex, pageSize, ref rowCount);
        }

        /// <summary>
        /// 根据访客编号取访客访问记录
        /// </summary>
        /// <param name="visitorId"></param>
        /// <returns></returns>
        public static VisitorInfo VisitorDetailGetLast(int visitorId)
        {
            // Returns a single VisitorInfo for the visitor rather than a list.
            return service.VisitorDetailGetLast(ConfigInfo.Ticket, visitorId);
        }

        /// <summary>
        ///  获取访客最大IP重复数
        /// </summary>
        /// <param name="minCount"></param>
        /// <returns></returns>
        public static DataTable VisitorDetailGetIPCount(int webId, int minCount)
        {
            // webId and minCount are forwarded in that order after the ticket.
            return service.VisitorDetailGetIPCount(ConfigInfo.Ticket, webId,minCount);
        }
        #endregion

        #region 界面服务
        public static IList<StyleInfo> StyleGet(int paramId, int styleType)
        {
            // paramId and styleType are forwarded unchanged.
            return service.StyleGet(ConfigInfo.Ticket, paramId, styleType);
        }
        #endregion

        #region 浮动服务
        public static IList<FloatPositionInfo> FloatPositionGet(int webId)
        {
            // Returns the float positions for one site id.
            return service.FloatPositionGet(ConfigInfo.Ticket, webId);
        }
        #endregion

        #region 聊天服务
        /// <summary>
        /// 聊天内容添加
        /// </summary>
        /// <param name="chatInfo"></param>
        public static void ChatCreate(ChatInfo chatInfo)
        {
            // Sends ConfigInfo.Mac along with the ticket and the chat record.
            service.ChatCreate(ConfigInfo.Ticket, chatInfo,ConfigInfo.Mac);
        }
        /// <summary>
        /// 获取未读聊天记录
        /// </summary>
        /// <param name="visitorId"></param>
        /// <returns></returns>
        public static IList<ChatInfo> ChatGetToWin(int visitorId)
        {
            // Passes the user id before the visitor id, while ChatGet and ChatGetList pass the
            // visitor id first.
            return service.ChatGetToWin(ConfigInfo.Ticket, ConfigInfo.UserId,visitorId);
        }

        /// <summary>
        /// 获取未读聊天记录
        /// </summary>
        /// <returns></returns>
        public static IList<ChatInfo> ChatNotOpenGet()
        {
            // Builds its own proxy instead of using the shared one and disposes it once the list
            // has been read, so the returned list outlives the proxy.
            ODDWin service = new ODDWin();
            IList<ChatInfo> chatInfos = service.ChatNotOpenGet(ConfigInfo.Ticket, ConfigInfo.UserId);
            service.Dispose();
            return chatInfos;
        }
        /// <summary>
        /// 获取聊天记录
        /// </summary>
        /// <param name="visitorId"></param>
        /// <returns></returns>
        public static IList<ChatInfo> ChatGet(int visitorId)
        {
            // The visitor id comes before ConfigInfo.UserId in this call.
            return service.ChatGet(ConfigInfo.Ticket,visitorId,ConfigInfo.UserId);
        }
        /// <summary>
        /// 分页获取聊天列表
        /// </summary>
        /// <param name="visitorId"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public static IList<ChatInfo> ChatGetList(int visitorId,int pageIndex,ref int rageCount)
        {
            // rageCount travels by ref like rowCount in the other paged calls, so any value the
            // proxy sets is visible to the caller after the call returns.
            return service.ChatGetList(ConfigInfo.Ticket, visitorId, ConfigInfo.UserId, pageIndex,ref rageCount);
        }
        #endregion

        #region 服务设置
        /// <summary>
        /// 网站服务设置
        /// </summary>
        /// <param name="webId"></param>
        /// <param name="guid"></param>
        /// <param name="isEnable"></param>
        public static void WebUpdate(int webId, string guid, bool isEnable,string setValue,int setType)
        {
            // guid, isEnable, setValue and setType are forwarded unchanged after the ticket and
            // webId.
            service.WebUpdate(ConfigInfo.Ticket, webId, guid, isEnable, setValue, setType);
        }
        #endregion

        #region  访客备注服务
        /// <summary>
        /// 更新访客备注
        /// </summary>
        /// <param name="visitorId"></param>
        public static void  ClientMemoUpdate(int visitorId,string setValue, int setType)
        {
            // General form of MainForms.SetClientDelete, which calls the same proxy method with an
            // empty value and setType 3.
            service.ClientMemoUpdate(ConfigInfo.Ticket, visitorId,setValue,setType);
        }

        #endregion
    }
}
