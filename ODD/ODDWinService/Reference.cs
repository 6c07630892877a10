#pragma warning disable 1591

namespace ODD.ODDWinService {
    
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18033")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class AdvertisementInfo {
        
        /// <summary>
        /// The class has no explicit constructor, so a new instance starts with 0 in every int,
        /// null in every string and DateTime.MinValue (0001-01-01 00:00:00) in every date until a
        /// setter or the serializer writes it.
        /// </summary>
        private int advertisementIdField;
        
        private string advertisementNameField;
        
        private string advertisementPathField;
        
        /// <summary>
        /// XmlSerializer takes the element name from the property name, so the property tied to
        /// this field must keep its exact spelling for the XML on both sides to match.
        /// </summary>
        private string advertismentExplainField;
        
        /// <summary>
        /// Same name and int type as WebInfo.WebId, so a value can be copied between them with no
        /// conversion; nothing here checks that such a record exists.
        /// </summary>
        private int webIdField;
        
        /// <summary>
        /// JointDate and TimeFlag are separate fields; setting one never touches the other, so they
        /// can hold unrelated times.
        /// </summary>
        private System.DateTime jointDateField;
        
        private System.DateTime timeFlagField;
        
        /// <remarks/>
        public int AdvertisementId {
            // Getters in every class here only return the stored field, so reading a property
            // never changes state and returns exactly what was last set.
            get {
                return this.advertisementIdField;
            }
            // Setters store the value unchecked; 0, negative ids and int.MaxValue are all kept as
            // given.
            set {
                this.advertisementIdField = value;
            }
        }
        
        /// <remarks/>
        public string AdvertisementName {
            get {
                return this.advertisementNameField;
            }
            set {
                this.advertisementNameField = value;
            }
        }
        
        /// <remarks/>
        public string AdvertisementPath {
            get {
                return this.advertisementPathField;
            }
            set {
                this.advertisementPathField = value;
            }
        }
        
        /// <remarks/>
        public string AdvertismentExplain {
            get {
                return this.advertismentExplainField;
            }
            set {
                this.advertismentExplainField = value;
            }
        }
        
        /// <remarks/>
        public int WebId {
            get {
                return this.webIdField;
            }
            set {
                this.webIdField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime JointDate {
            get {
                return this.jointDateField;
            }
            set {
                this.jointDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime TimeFlag {
            get {
                return this.timeFlagField;
            }
            set {
                this.timeFlagField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18033")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ChatInfo {
        
        /// <summary>
        /// Nine fields, of which only NickName and ChatMessage are reference types; the rest
        /// default to 0, false or DateTime.MinValue when the serializer finds no element for them.
        /// </summary>
        private int chatFromIdField;
        
        private string nickNameField;
        
        private string chatMessageField;
        
        private System.DateTime timeFlagField;
        
        /// <summary>
        /// ChatId, ChatFromId and ChatToId are three independent ints; nothing here requires them
        /// to differ or to be set together.
        /// </summary>
        private int chatIdField;
        
        private int chatToIdField;
        
        /// <summary>
        /// A short holds -32768 to 32767; a caller converting a larger int such as 40000 with an
        /// unchecked cast stores -25536 (40000 - 65536).
        /// </summary>
        private short chatTypeField;
        
        /// <summary>
        /// A bool element that is missing from the XML leaves false here, so an absent value and an
        /// explicit false look the same to the reader.
        /// </summary>
        private bool isDeleteField;
        
        private bool isReadField;
        
        /// <remarks/>
        public int ChatFromId {
            get {
                return this.chatFromIdField;
            }
            set {
                this.chatFromIdField = value;
            }
        }
        
        /// <remarks/>
        public string NickName {
            get {
                return this.nickNameField;
            }
            set {
                this.nickNameField = value;
            }
        }
        
        /// <remarks/>
        public string ChatMessage {
            // The text is returned as stored, with no length limit or trimming; null means no
            // element was read, which differs from an empty string.
            get {
                return this.chatMessageField;
            }
            set {
                this.chatMessageField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime TimeFlag {
            get {
                return this.timeFlagField;
            }
            set {
                this.timeFlagField = value;
            }
        }
        
        /// <remarks/>
        public int ChatId {
            get {
                return this.chatIdField;
            }
            set {
                this.chatIdField = value;
            }
        }
        
        /// <remarks/>
        public int ChatToId {
            get {
                return this.chatToIdField;
            }
            set {
                this.chatToIdField = value;
            }
        }
        
        /// <remarks/>
        public short ChatType {
            get {
                return this.chatTypeField;
            }
            // Only values that already fit in a short can be assigned; converting from int must
            // happen at the call site.
            set {
                this.chatTypeField = value;
            }
        }
        
        /// <remarks/>
        public bool IsDelete {
            get {
                return this.isDeleteField;
            }
            set {
                this.isDeleteField = value;
            }
        }
        
        /// <remarks/>
        public bool IsRead {
            get {
                return this.isReadField;
            }
            set {
                this.isReadField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18033")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class FloatPositionInfo {
        
        /// <summary>
        /// Unlike the bool flags in other classes, IsUsing here is text, so callers test it by
        /// comparing strings, and it is null when never set.
        /// </summary>
        private string isUsingField;
        
        /// <summary>
        /// Same int type as WebInfo.FloatPositionId, so values copy across without a cast.
        /// </summary>
        private int floatPositionIdField;
        
        private string positionNameField;
        
        private string positionExplainField;
        
        /// <summary>
        /// The path is held as plain text; no file or URL check is made, so a malformed or empty
        /// path is stored and serialized unchanged.
        /// </summary>
        private string positionPathField;
        
        private System.DateTime timeFlagField;
        
        /// <remarks/>
        public string IsUsing {
            get {
                return this.isUsingField;
            }
            // Assigning null is allowed and makes XmlSerializer leave the element out when
            // writing.
            set {
                this.isUsingField = value;
            }
        }
        
        /// <remarks/>
        public int FloatPositionId {
            get {
                return this.floatPositionIdField;
            }
            set {
                this.floatPositionIdField = value;
            }
        }
        
        /// <remarks/>
        public string PositionName {
            get {
                return this.positionNameField;
            }
            set {
                this.positionNameField = value;
            }
        }
        
        /// <remarks/>
        public string PositionExplain {
            get {
                return this.positionExplainField;
            }
            set {
                this.positionExplainField = value;
            }
        }
        
        /// <remarks/>
        public string PositionPath {
            get {
                return this.positionPathField;
            }
            set {
                this.positionPathField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime TimeFlag {
            get {
                return this.timeFlagField;
            }
            set {
                this.timeFlagField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18033")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class StyleInfo {
        
        /// <summary>
        /// IsUsing is a string here too, as in FloatPositionInfo and PhotoInfo, so the same text
        /// comparison applies.
        /// </summary>
        private string isUsingField;
        
        private int styleIdField;
        
        private string styleNameField;
        
        private string styleExplainField;
        
        private string stylePathField;
        
        /// <summary>
        /// StyleImagePath and StylePath are stored separately; setting one never derives or changes
        /// the other.
        /// </summary>
        private string styleImagePathField;
        
        /// <summary>
        /// StyleType is a short, while StyleId is an int, so values moved between the two need an
        /// explicit cast.
        /// </summary>
        private short styleTypeField;
        
        private System.DateTime timeFlagField;
        
        /// <remarks/>
        public string IsUsing {
            get {
                return this.isUsingField;
            }
            set {
                this.isUsingField = value;
            }
        }
        
        /// <remarks/>
        public int StyleId {
            get {
                return this.styleIdField;
            }
            set {
                this.styleIdField = value;
            }
        }
        
        /// <remarks/>
        public string StyleName {
            get {
                return this.styleNameField;
            }
            set {
                this.styleNameField = value;
            }
        }
        
        /// <remarks/>
        public string StyleExplain {
            get {
                return this.styleExplainField;
            }
            set {
                this.styleExplainField = value;
            }
        }
        
        /// <remarks/>
        public string StylePath {
            get {
                return this.stylePathField;
            }
            // Like every setter in these classes, it replaces the old value outright, with no
            // event or change tracking.
            set {
                this.stylePathField = value;
            }
        }
        
        /// <remarks/>
        public string StyleImagePath {
            get {
                return this.styleImagePathField;
            }
            set {
                this.styleImagePathField = value;
            }
        }
        
        /// <remarks/>
        public short StyleType {
            get {
                return this.styleTypeField;
            }
            set {
                this.styleTypeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime TimeFlag {
            get {
                return this.timeFlagField;
            }
            set {
                this.timeFlagField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18033")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class VisitorInfo {
        
        /// <summary>
        /// Eighteen fields hold one visitor record, including two separate ids (VisitorId and
        /// VisitorDetailId) and two separate dates; each is set on its own.
        /// </summary>
        private int visitorIdField;
        
        private int webIdField;
        
        /// <summary>
        /// Although named Guid, the value is a string, so no parsing happens; a value in any
        /// format, or null, passes through unchanged.
        /// </summary>
        private string guidField;
        
        /// <summary>
        /// The address is kept as text, so IPv4 and IPv6 forms are stored alike and nothing checks
        /// that the string is a valid address.
        /// </summary>
        private string ipField;
        
        private string netWorkAreaField;
        
        private string visitorNameField;
        
        /// <summary>
        /// UpdateDateTime and TimeFlag are independent; nothing here refreshes either when other
        /// properties change.
        /// </summary>
        private System.DateTime updateDateTimeField;
        
        private System.DateTime timeFlagField;
        
        private int visitorDetailIdField;
        
        /// <summary>
        /// ReferHost and ReferUrl are stored separately; nothing derives the host from the URL, so
        /// the two can disagree.
        /// </summary>
        private string referHostField;
        
        private string referUrlField;
        
        private string pageUrlField;
        
        private string pageTitleField;
        
        /// <summary>
        /// An int count tops out at 2147483647; a caller that increments past that in an unchecked
        /// context gets -2147483648.
        /// </summary>
        private int visitorCountField;
        
        private string webBowserField;
        
        private string netWorkTypeField;
        
        /// <summary>
        /// IsFirst defaults to false, the same as an explicit false from the XML.
        /// </summary>
        private bool isFirstField;
        
        /// <summary>
        /// ShowUserId is a long while the other ids are int; putting a large value into an int
        /// needs a cast that truncates, e.g. 3000000000 becomes -1294967296.
        /// </summary>
        private long showUserIdField;
        
        /// <remarks/>
        public int VisitorId {
            get {
                return this.visitorIdField;
            }
            set {
                this.visitorIdField = value;
            }
        }
        
        /// <remarks/>
        public int WebId {
            get {
                return this.webIdField;
            }
            set {
                this.webIdField = value;
            }
        }
        
        /// <remarks/>
        public string Guid {
            // Returns the stored string reference; since strings cannot be modified, a caller
            // cannot change this record through the returned value.
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        /// <remarks/>
        public string IP {
            get {
                return this.ipField;
            }
            set {
                this.ipField = value;
            }
        }
        
        /// <remarks/>
        public string NetWorkArea {
            get {
                return this.netWorkAreaField;
            }
            set {
                this.netWorkAreaField = value;
            }
        }
        
        /// <remarks/>
        public string VisitorName {
            get {
                return this.visitorNameField;
            }
            set {
                this.visitorNameField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime UpdateDateTime {
            get {
                return this.updateDateTimeField;
            }
            set {
                this.updateDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime TimeFlag {
            get {
                return this.timeFlagField;
            }
            set {
                this.timeFlagField = value;
            }
        }
        
        /// <remarks/>
        public int VisitorDetailId {
            get {
                return this.visitorDetailIdField;
            }
            set {
                this.visitorDetailIdField = value;
            }
        }
        
        /// <remarks/>
        public string ReferHost {
            get {
                return this.referHostField;
            }
            set {
                this.referHostField = value;
            }
        }
        
        /// <remarks/>
        public string ReferUrl {
            get {
                return this.referUrlField;
            }
            set {
                this.referUrlField = value;
            }
        }
        
        /// <remarks/>
        public string PageUrl {
            get {
                return this.pageUrlField;
            }
            set {
                this.pageUrlField = value;
            }
        }
        
        /// <remarks/>
        public string PageTitle {
            get {
                return this.pageTitleField;
            }
            set {
                this.pageTitleField = value;
            }
        }
        
        /// <remarks/>
        public int VisitorCount {
            get {
                return this.visitorCountField;
            }
            set {
                this.visitorCountField = value;
            }
        }
        
        /// <remarks/>
        public string WebBowser {
            get {
                return this.webBowserField;
            }
            set {
                this.webBowserField = value;
            }
        }
        
        /// <remarks/>
        public string NetWorkType {
            get {
                return this.netWorkTypeField;
            }
            set {
                this.netWorkTypeField = value;
            }
        }
        
        /// <remarks/>
        public bool IsFirst {
            get {
                return this.isFirstField;
            }
            set {
                this.isFirstField = value;
            }
        }
        
        /// <remarks/>
        public long ShowUserId {
            get {
                return this.showUserIdField;
            }
            set {
                this.showUserIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18033")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class PhotoInfo {
        
        /// <summary>
        /// IsUsing and IsSystem are both strings, so both are compared as text and both are null
        /// until set.
        /// </summary>
        private string isUsingField;
        
        private string isSystemField;
        
        private int photoIdField;
        
        private string photoNameField;
        
        private string photoExplainField;
        
        private string photoPathField;
        
        /// <summary>
        /// CreateUserId has the same int type as UserInfo.UserId, so values move between them with
        /// no conversion.
        /// </summary>
        private int createUserIdField;
        
        /// <summary>
        /// JoinDate and TimeFlag are kept apart; a new instance has both at DateTime.MinValue.
        /// </summary>
        private System.DateTime joinDateField;
        
        private System.DateTime timeFlagField;
        
        /// <remarks/>
        public string IsUsing {
            get {
                return this.isUsingField;
            }
            set {
                this.isUsingField = value;
            }
        }
        
        /// <remarks/>
        public string IsSystem {
            get {
                return this.isSystemField;
            }
            set {
                this.isSystemField = value;
            }
        }
        
        /// <remarks/>
        public int PhotoId {
            get {
                return this.photoIdField;
            }
            set {
                this.photoIdField = value;
            }
        }
        
        /// <remarks/>
        public string PhotoName {
            get {
                return this.photoNameField;
            }
            set {
                this.photoNameField = value;
            }
        }
        
        /// <remarks/>
        public string PhotoExplain {
            get {
                return this.photoExplainField;
            }
            set {
                this.photoExplainField = value;
            }
        }
        
        /// <remarks/>
        public string PhotoPath {
            get {
                return this.photoPathField;
            }
            // Setting the path does not check it against any stored file; the string is kept and
            // serialized as given.
            set {
                this.photoPathField = value;
            }
        }
        
        /// <remarks/>
        public int CreateUserId {
            get {
                return this.createUserIdField;
            }
            set {
                this.createUserIdField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime JoinDate {
            get {
                return this.joinDateField;
            }
            set {
                this.joinDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime TimeFlag {
            get {
                return this.timeFlagField;
            }
            set {
                this.timeFlagField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18033")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class UserInfo {
        
        /// <summary>
        /// The largest record in this set; all fields are independent, so no property keeps any
        /// other in step, and each starts at its type default.
        /// </summary>
        private int userIdField;
        
        private string eMailField;
        
        private string userNameField;
        
        private string loginNameField;
        
        /// <summary>
        /// Password is serialized like any other public property, so whatever text is stored here
        /// is written into the XML and into runtime output from SerializableAttribute.
        /// </summary>
        private string passwordField;
        
        private bool isAdminField;
        
        /// <summary>
        /// CompanyID is a long, wider than the int ids around it; assigning it to an int needs an
        /// explicit cast.
        /// </summary>
        private long companyIDField;
        
        private System.DateTime lastLoginTimeField;
        
        private string discuzPwdField;
        
        private int discuzUIDField;
        
        private int loginCountField;
        
        /// <summary>
        /// Also a long, like CompanyID and VisitorInfo.ShowUserId, so those values can be copied
        /// into it with no conversion.
        /// </summary>
        private long lastShowIDField;
        
        /// <summary>
        /// MenuGroups is an int while MenuInfo.MenuGroup is a short; moving 70000 across with an
        /// unchecked cast yields 4464 (70000 - 65536).
        /// </summary>
        private int menuGroupsField;
        
        private bool isEnableField;
        
        private string nickNameField;
        
        private bool sexField;
        
        /// <summary>
        /// Defaults to DateTime.MinValue, so an unset date reads as 0001-01-01 rather than as no
        /// value.
        /// </summary>
        private System.DateTime borthdayField;
        
        private int createUserIdField;
        
        private System.DateTime joinDateField;
        
        private System.DateTime timeFlagField;
        
        private int projectIdField;
        
        private string projectNameField;
        
        private string projectVersionField;
        
        private string projectSpecialPasswordField;
        
        private int projectItemField;
        
        private int userProjectIdField;
        
        /// <summary>
        /// IsManage is an int here but a bool in WebInfo, so copying between the two needs a
        /// conversion that the caller chooses.
        /// </summary>
        private int isManageField;
        
        private bool isDalnovoField;
        
        private bool isShowAloneField;
        
        private int roleIdField;
        
        /// <summary>
        /// RoleIdList is a single string next to the int RoleId; nothing splits the list or keeps
        /// it consistent with RoleId.
        /// </summary>
        private string roleIdListField;
        
        private string lastLoginIPField;
        
        private string companyNameField;
        
        private string departmentField;
        
        private string phoneField;
        
        private string faxField;
        
        private int provinceIdField;
        
        private string addressField;
        
        private string postField;
        
        private string referUrlField;
        
        private bool isReadingField;
        
        /// <summary>
        /// The counter has no cap or reset here; any int, including negatives, is stored.
        /// </summary>
        private int errorLoginCountField;
        
        private bool isQuestionField;
        
        private string answerField;
        
        /// <summary>
        /// IsConfrim is an int rather than a bool, so it can hold values other than 0 and 1.
        /// </summary>
        private int isConfrimField;
        
        private string confrimRemarkField;
        
        /// <summary>
        /// A byte holds 0 to 255; an unchecked cast of 300 stores 44 (300 - 256).
        /// </summary>
        private byte gradeIdField;
        
        private string gradeNameField;
        
        /// <summary>
        /// UserStatus and UserState are two separate byte fields; setting one leaves the other
        /// unchanged.
        /// </summary>
        private byte userStatusField;
        
        private string validateCodeField;
        
        private string orderEmailField;
        
        private string headerImgField;
        
        private string birthplaceField;
        
        private string positionField;
        
        private string jobField;
        
        private string qqField;
        
        /// <summary>
        /// Moneys and AllMoney are stored independently; no rule here keeps one at or below the
        /// other.
        /// </summary>
        private int moneysField;
        
        private int allMoneyField;
        
        private int expField;
        
        private string showListNameField;
        
        /// <summary>
        /// RegisterRefer is a short, so only -32768 to 32767 can be held.
        /// </summary>
        private short registerReferField;
        
        private bool isVisibleCompanyField;
        
        private int cityIdField;
        
        private string mobileField;
        
        private string mSNField;
        
        private byte userStateField;
        
        private byte levelTypeField;
        
        private byte levelIdField;
        
        private int oldIdField;
        
        private int memberTypeField;
        
        private string typeNameField;
        
        private int commendUserIdField;
        
        private bool isReadMsgField;
        
        private byte expertTypeField;
        
        private string signaturesField;
        
        private string introductionField;
        
        private string resumeField;
        
        private string achievementField;
        
        private string createUserNameField;
        
        private int userTypeField;
        
        /// <summary>
        /// LastActiveTime and LastLoginTime are separate; neither is updated when the other is set.
        /// </summary>
        private System.DateTime lastActiveTimeField;
        
        /// <remarks/>
        public int UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        public string EMail {
            get {
                return this.eMailField;
            }
            set {
                this.eMailField = value;
            }
        }
        
        /// <remarks/>
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        /// <remarks/>
        public string LoginName {
            get {
                return this.loginNameField;
            }
            set {
                this.loginNameField = value;
            }
        }
        
        /// <remarks/>
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        public bool IsAdmin {
            get {
                return this.isAdminField;
            }
            set {
                this.isAdminField = value;
            }
        }
        
        /// <remarks/>
        public long CompanyID {
            get {
                return this.companyIDField;
            }
            set {
                this.companyIDField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime LastLoginTime {
            get {
                return this.lastLoginTimeField;
            }
            set {
                this.lastLoginTimeField = value;
            }
        }
        
        /// <remarks/>
        public string DiscuzPwd {
            get {
                return this.discuzPwdField;
            }
            set {
                this.discuzPwdField = value;
            }
        }
        
        /// <remarks/>
        public int DiscuzUID {
            get {
                return this.discuzUIDField;
            }
            set {
                this.discuzUIDField = value;
            }
        }
        
        /// <remarks/>
        public int LoginCount {
            get {
                return this.loginCountField;
            }
            set {
                this.loginCountField = value;
            }
        }
        
        /// <remarks/>
        public long LastShowID {
            get {
                return this.lastShowIDField;
            }
            set {
                this.lastShowIDField = value;
            }
        }
        
        /// <remarks/>
        public int MenuGroups {
            get {
                return this.menuGroupsField;
            }
            set {
                this.menuGroupsField = value;
            }
        }
        
        /// <remarks/>
        public bool IsEnable {
            get {
                return this.isEnableField;
            }
            set {
                this.isEnableField = value;
            }
        }
        
        /// <remarks/>
        public string NickName {
            get {
                return this.nickNameField;
            }
            set {
                this.nickNameField = value;
            }
        }
        
        /// <remarks/>
        public bool Sex {
            get {
                return this.sexField;
            }
            set {
                this.sexField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Borthday {
            get {
                return this.borthdayField;
            }
            set {
                this.borthdayField = value;
            }
        }
        
        /// <remarks/>
        public int CreateUserId {
            get {
                return this.createUserIdField;
            }
            set {
                this.createUserIdField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime JoinDate {
            get {
                return this.joinDateField;
            }
            set {
                this.joinDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime TimeFlag {
            get {
                return this.timeFlagField;
            }
            set {
                this.timeFlagField = value;
            }
        }
        
        /// <remarks/>
        public int ProjectId {
            get {
                return this.projectIdField;
            }
            set {
                this.projectIdField = value;
            }
        }
        
        /// <remarks/>
        public string ProjectName {
            get {
                return this.projectNameField;
            }
            set {
                this.projectNameField = value;
            }
        }
        
        /// <remarks/>
        public string ProjectVersion {
            get {
                return this.projectVersionField;
            }
            set {
                this.projectVersionField = value;
            }
        }
        
        /// <remarks/>
        public string ProjectSpecialPassword {
            get {
                return this.projectSpecialPasswordField;
            }
            set {
                this.projectSpecialPasswordField = value;
            }
        }
        
        /// <remarks/>
        public int ProjectItem {
            get {
                return this.projectItemField;
            }
            set {
                this.projectItemField = value;
            }
        }
        
        /// <remarks/>
        public int UserProjectId {
            get {
                return this.userProjectIdField;
            }
            set {
                this.userProjectIdField = value;
            }
        }
        
        /// <remarks/>
        public int IsManage {
            get {
                return this.isManageField;
            }
            set {
                this.isManageField = value;
            }
        }
        
        /// <remarks/>
        public bool IsDalnovo {
            get {
                return this.isDalnovoField;
            }
            set {
                this.isDalnovoField = value;
            }
        }
        
        /// <remarks/>
        public bool IsShowAlone {
            get {
                return this.isShowAloneField;
            }
            set {
                this.isShowAloneField = value;
            }
        }
        
        /// <remarks/>
        public int RoleId {
            get {
                return this.roleIdField;
            }
            set {
                this.roleIdField = value;
            }
        }
        
        /// <remarks/>
        public string RoleIdList {
            get {
                return this.roleIdListField;
            }
            set {
                this.roleIdListField = value;
            }
        }
        
        /// <remarks/>
        public string LastLoginIP {
            get {
                return this.lastLoginIPField;
            }
            set {
                this.lastLoginIPField = value;
            }
        }
        
        /// <remarks/>
        public string CompanyName {
            get {
                return this.companyNameField;
            }
            set {
                this.companyNameField = value;
            }
        }
        
        /// <remarks/>
        public string Department {
            get {
                return this.departmentField;
            }
            set {
                this.departmentField = value;
            }
        }
        
        /// <remarks/>
        public string Phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
        
        /// <remarks/>
        public string Fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }
        
        /// <remarks/>
        public int ProvinceId {
            get {
                return this.provinceIdField;
            }
            set {
                this.provinceIdField = value;
            }
        }
        
        /// <remarks/>
        public string Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        /// <remarks/>
        public string Post {
            get {
                return this.postField;
            }
            set {
                this.postField = value;
            }
        }
        
        /// <remarks/>
        public string ReferUrl {
            get {
                return this.referUrlField;
            }
            set {
                this.referUrlField = value;
            }
        }
        
        /// <remarks/>
        public bool IsReading {
            get {
                return this.isReadingField;
            }
            set {
                this.isReadingField = value;
            }
        }
        
        /// <remarks/>
        public int ErrorLoginCount {
            get {
                return this.errorLoginCountField;
            }
            set {
                this.errorLoginCountField = value;
            }
        }
        
        /// <remarks/>
        public bool IsQuestion {
            get {
                return this.isQuestionField;
            }
            set {
                this.isQuestionField = value;
            }
        }
        
        /// <remarks/>
        public string Answer {
            get {
                return this.answerField;
            }
            set {
                this.answerField = value;
            }
        }
        
        /// <remarks/>
        public int IsConfrim {
            get {
                return this.isConfrimField;
            }
            set {
                this.isConfrimField = value;
            }
        }
        
        /// <remarks/>
        public string ConfrimRemark {
            get {
                return this.confrimRemarkField;
            }
            set {
                this.confrimRemarkField = value;
            }
        }
        
        /// <remarks/>
        public byte GradeId {
            // Returns a byte, which widens to int implicitly, so callers can read it into an int
            // without a cast.
            get {
                return this.gradeIdField;
            }
            set {
                this.gradeIdField = value;
            }
        }
        
        /// <remarks/>
        public string GradeName {
            get {
                return this.gradeNameField;
            }
            set {
                this.gradeNameField = value;
            }
        }
        
        /// <remarks/>
        public byte UserStatus {
            get {
                return this.userStatusField;
            }
            set {
                this.userStatusField = value;
            }
        }
        
        /// <remarks/>
        public string ValidateCode {
            get {
                return this.validateCodeField;
            }
            set {
                this.validateCodeField = value;
            }
        }
        
        /// <remarks/>
        public string OrderEmail {
            get {
                return this.orderEmailField;
            }
            set {
                this.orderEmailField = value;
            }
        }
        
        /// <remarks/>
        public string HeaderImg {
            get {
                return this.headerImgField;
            }
            set {
                this.headerImgField = value;
            }
        }
        
        /// <remarks/>
        public string Birthplace {
            get {
                return this.birthplaceField;
            }
            set {
                this.birthplaceField = value;
            }
        }
        
        /// <remarks/>
        public string Position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }
        
        /// <remarks/>
        public string Job {
            get {
                return this.jobField;
            }
            set {
                this.jobField = value;
            }
        }
        
        /// <remarks/>
        public string QQ {
            get {
                return this.qqField;
            }
            set {
                this.qqField = value;
            }
        }
        
        /// <remarks/>
        public int Moneys {
            get {
                return this.moneysField;
            }
            set {
                this.moneysField = value;
            }
        }
        
        /// <remarks/>
        public int AllMoney {
            get {
                return this.allMoneyField;
            }
            set {
                this.allMoneyField = value;
            }
        }
        
        /// <remarks/>
        public int Exp {
            get {
                return this.expField;
            }
            set {
                this.expField = value;
            }
        }
        
        /// <remarks/>
        public string ShowListName {
            get {
                return this.showListNameField;
            }
            set {
                this.showListNameField = value;
            }
        }
        
        /// <remarks/>
        public short RegisterRefer {
            get {
                return this.registerReferField;
            }
            set {
                this.registerReferField = value;
            }
        }
        
        /// <remarks/>
        public bool IsVisibleCompany {
            get {
                return this.isVisibleCompanyField;
            }
            set {
                this.isVisibleCompanyField = value;
            }
        }
        
        /// <remarks/>
        public int CityId {
            get {
                return this.cityIdField;
            }
            set {
                this.cityIdField = value;
            }
        }
        
        /// <remarks/>
        public string Mobile {
            get {
                return this.mobileField;
            }
            set {
                this.mobileField = value;
            }
        }
        
        /// <remarks/>
        public string MSN {
            get {
                return this.mSNField;
            }
            set {
                this.mSNField = value;
            }
        }
        
        /// <remarks/>
        public byte UserState {
            get {
                return this.userStateField;
            }
            set {
                this.userStateField = value;
            }
        }
        
        /// <remarks/>
        public byte LevelType {
            get {
                return this.levelTypeField;
            }
            set {
                this.levelTypeField = value;
            }
        }
        
        /// <remarks/>
        public byte LevelId {
            get {
                return this.levelIdField;
            }
            set {
                this.levelIdField = value;
            }
        }
        
        /// <remarks/>
        public int OldId {
            get {
                return this.oldIdField;
            }
            set {
                this.oldIdField = value;
            }
        }
        
        /// <remarks/>
        public int MemberType {
            get {
                return this.memberTypeField;
            }
            set {
                this.memberTypeField = value;
            }
        }
        
        /// <remarks/>
        public string TypeName {
            get {
                return this.typeNameField;
            }
            set {
                this.typeNameField = value;
            }
        }
        
        /// <remarks/>
        public int CommendUserId {
            get {
                return this.commendUserIdField;
            }
            set {
                this.commendUserIdField = value;
            }
        }
        
        /// <remarks/>
        public bool IsReadMsg {
            get {
                return this.isReadMsgField;
            }
            set {
                this.isReadMsgField = value;
            }
        }
        
        /// <remarks/>
        public byte ExpertType {
            get {
                return this.expertTypeField;
            }
            set {
                this.expertTypeField = value;
            }
        }
        
        /// <remarks/>
        public string Signatures {
            get {
                return this.signaturesField;
            }
            set {
                this.signaturesField = value;
            }
        }
        
        /// <remarks/>
        public string Introduction {
            get {
                return this.introductionField;
            }
            set {
                this.introductionField = value;
            }
        }
        
        /// <remarks/>
        public string Resume {
            get {
                return this.resumeField;
            }
            set {
                this.resumeField = value;
            }
        }
        
        /// <remarks/>
        public string Achievement {
            get {
                return this.achievementField;
            }
            set {
                this.achievementField = value;
            }
        }
        
        /// <remarks/>
        public string CreateUserName {
            get {
                return this.createUserNameField;
            }
            set {
                this.createUserNameField = value;
            }
        }
        
        /// <remarks/>
        public int UserType {
            get {
                return this.userTypeField;
            }
            set {
                this.userTypeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime LastActiveTime {
            get {
                return this.lastActiveTimeField;
            }
            set {
                this.lastActiveTimeField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18033")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class CommonWordInfo {
        
        /// <summary>
        /// Here UserName comes before the id; reordering member declarations can change the order
        /// in which XmlSerializer writes elements.
        /// </summary>
        private string userNameField;
        
        private int commonWordIdField;
        
        private int webIdField;
        
        private string commonWordNameField;
        
        /// <summary>
        /// IsVisible defaults to false, so an instance that was never set reads as hidden rather
        /// than visible.
        /// </summary>
        private bool isVisibleField;
        
        private System.DateTime joinDateField;
        
        private System.DateTime timeFlagField;
        
        /// <remarks/>
        public string UserName {
            get {
                return this.userNameField;
            }
            // A null UserName is accepted and leaves the element out of the written XML.
            set {
                this.userNameField = value;
            }
        }
        
        /// <remarks/>
        public int CommonWordId {
            get {
                return this.commonWordIdField;
            }
            set {
                this.commonWordIdField = value;
            }
        }
        
        /// <remarks/>
        public int WebId {
            get {
                return this.webIdField;
            }
            set {
                this.webIdField = value;
            }
        }
        
        /// <remarks/>
        public string CommonWordName {
            get {
                return this.commonWordNameField;
            }
            set {
                this.commonWordNameField = value;
            }
        }
        
        /// <remarks/>
        public bool IsVisible {
            get {
                return this.isVisibleField;
            }
            set {
                this.isVisibleField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime JoinDate {
            get {
                return this.joinDateField;
            }
            set {
                this.joinDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime TimeFlag {
            get {
                return this.timeFlagField;
            }
            set {
                this.timeFlagField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18033")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ErrorInfo {
        
        /// <summary>
        /// Seven fields, all independent; ErrorSubject, ErrorContent and ImproveContent are null
        /// until set.
        /// </summary>
        private int errorIdField;
        
        private string errorSubjectField;
        
        private string errorContentField;
        
        /// <summary>
        /// ImproveContent is stored separately from ErrorContent; nothing here copies or derives
        /// one from the other.
        /// </summary>
        private string improveContentField;
        
        /// <summary>
        /// Same int type as UserInfo.UserId, so ids copy across without conversion; nothing here
        /// checks that such a user exists.
        /// </summary>
        private int userIdField;
        
        private System.DateTime joinDateField;
        
        private System.DateTime timeFlagField;
        
        /// <remarks/>
        public int ErrorId {
            get {
                return this.errorIdField;
            }
            set {
                this.errorIdField = value;
            }
        }
        
        /// <remarks/>
        public string ErrorSubject {
            get {
                return this.errorSubjectField;
            }
            set {
                this.errorSubjectField = value;
            }
        }
        
        /// <remarks/>
        public string ErrorContent {
            get {
                return this.errorContentField;
            }
            set {
                this.errorContentField = value;
            }
        }
        
        /// <remarks/>
        public string ImproveContent {
            get {
                return this.improveContentField;
            }
            set {
                this.improveContentField = value;
            }
        }
        
        /// <remarks/>
        public int UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime JoinDate {
            get {
                return this.joinDateField;
            }
            set {
                this.joinDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime TimeFlag {
            get {
                return this.timeFlagField;
            }
            set {
                this.timeFlagField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18033")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class MenuInfo {
        
        /// <summary>
        /// Eleven fields make up one menu entry; the string fields are null and MenuGroup is 0
        /// until set.
        /// </summary>
        private int menuIdField;
        
        /// <summary>
        /// MenuKey is free text; nothing here enforces uniqueness across entries.
        /// </summary>
        private string menuKeyField;
        
        private string menuNameField;
        
        private string menuUrlField;
        
        /// <summary>
        /// The shortcut is held as text and never parsed, so any string is accepted.
        /// </summary>
        private string shortCutKeyField;
        
        private string tipNameField;
        
        /// <summary>
        /// MenuLevel is a string, so ordinal comparison sorts "10" before "9"; numeric ordering
        /// needs a parse by the caller.
        /// </summary>
        private string menuLevelField;
        
        private bool isVisibleField;
        
        /// <summary>
        /// The icon reference is plain text with no check that it points to anything.
        /// </summary>
        private string menuIconField;
        
        /// <summary>
        /// A short, unlike UserInfo.MenuGroups, which is an int.
        /// </summary>
        private short menuGroupField;
        
        private System.DateTime timeFlagField;
        
        /// <remarks/>
        public int MenuId {
            get {
                return this.menuIdField;
            }
            set {
                this.menuIdField = value;
            }
        }
        
        /// <remarks/>
        public string MenuKey {
            get {
                return this.menuKeyField;
            }
            set {
                this.menuKeyField = value;
            }
        }
        
        /// <remarks/>
        public string MenuName {
            get {
                return this.menuNameField;
            }
            set {
                this.menuNameField = value;
            }
        }
        
        /// <remarks/>
        public string MenuUrl {
            get {
                return this.menuUrlField;
            }
            set {
                this.menuUrlField = value;
            }
        }
        
        /// <remarks/>
        public string ShortCutKey {
            get {
                return this.shortCutKeyField;
            }
            set {
                this.shortCutKeyField = value;
            }
        }
        
        /// <remarks/>
        public string TipName {
            get {
                return this.tipNameField;
            }
            set {
                this.tipNameField = value;
            }
        }
        
        /// <remarks/>
        public string MenuLevel {
            get {
                return this.menuLevelField;
            }
            set {
                this.menuLevelField = value;
            }
        }
        
        /// <remarks/>
        public bool IsVisible {
            get {
                return this.isVisibleField;
            }
            set {
                this.isVisibleField = value;
            }
        }
        
        /// <remarks/>
        public string MenuIcon {
            get {
                return this.menuIconField;
            }
            set {
                this.menuIconField = value;
            }
        }
        
        /// <remarks/>
        public short MenuGroup {
            get {
                return this.menuGroupField;
            }
            set {
                this.menuGroupField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime TimeFlag {
            get {
                return this.timeFlagField;
            }
            set {
                this.timeFlagField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18033")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class WebInfo {
        
        /// <summary>
        /// IsManage is a bool here, unlike the int of the same name in UserInfo.
        /// </summary>
        private bool isManageField;
        
        private int webIdField;
        
        private int userIdField;
        
        private string webNameField;
        
        private string webEmailField;
        
        /// <summary>
        /// Same int type as FloatPositionInfo.FloatPositionId, so values copy across directly.
        /// </summary>
        private int floatPositionIdField;
        
        private int userClassPurviewIdField;
        
        /// <summary>
        /// ClientStyleId is an int, while FloatStyleId below is a short; assigning an int to the
        /// latter needs a cast.
        /// </summary>
        private int clientStyleIdField;
        
        /// <summary>
        /// UserGroup is a short, limited to -32768 to 32767.
        /// </summary>
        private short userGroupField;
        
        /// <summary>
        /// The message text and its enable flag are separate; text can be stored while the flag is
        /// false, and nothing here clears one when the other changes.
        /// </summary>
        private string initMessageField;
        
        private bool isInitMessageEnableField;
        
        private string inviteMessageField;
        
        /// <summary>
        /// AutoInviteMessage and IsAutoInviteEnable follow the same split: the flag is not derived
        /// from whether text is present.
        /// </summary>
        private string autoInviteMessageField;
        
        private bool isAutoInviteEnableField;
        
        private short floatStyleIdField;
        
        /// <summary>
        /// Same int type as AdvertisementInfo.AdvertisementId, so ids copy across without
        /// conversion.
        /// </summary>
        private int advertisementIdField;
        
        private bool isEnableField;
        
        private bool isMessageValidateField;
        
        private System.DateTime joinDateField;
        
        private System.DateTime timeFlagField;
        
        /// <summary>
        /// OnLineState is an int, so any value, including negatives, is stored as given.
        /// </summary>
        private int onLineStateField;
        
        /// <remarks/>
        public bool IsManage {
            get {
                return this.isManageField;
            }
            set {
                this.isManageField = value;
            }
        }
        
        /// <remarks/>
        public int WebId {
            get {
                return this.webIdField;
            }
            set {
                this.webIdField = value;
            }
        }
        
        /// <remarks/>
        public int UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        public string WebName {
            get {
                return this.webNameField;
            }
            set {
                this.webNameField = value;
            }
        }
        
        /// <remarks/>
        public string WebEmail {
            get {
                return this.webEmailField;
            }
            set {
                this.webEmailField = value;
            }
        }
        
        /// <remarks/>
        public int FloatPositionId {
            get {
                return this.floatPositionIdField;
            }
            set {
                this.floatPositionIdField = value;
            }
        }
        
        /// <remarks/>
        public int UserClassPurviewId {
            get {
                return this.userClassPurviewIdField;
            }
            set {
                this.userClassPurviewIdField = value;
            }
        }
        
        /// <remarks/>
        public int ClientStyleId {
            get {
                return this.clientStyleIdField;
            }
            set {
                this.clientStyleIdField = value;
            }
        }
        
        /// <remarks/>
        public short UserGroup {
            get {
                return this.userGroupField;
            }
            set {
                this.userGroupField = value;
            }
        }
        
        /// <remarks/>
        public string InitMessage {
            get {
                return this.initMessageField;
            }
            set {
                this.initMessageField = value;
            }
        }
        
        /// <remarks/>
        public bool IsInitMessageEnable {
            get {
                return this.isInitMessageEnableField;
            }
            set {
                this.isInitMessageEnableField = value;
            }
        }
        
        /// <remarks/>
        public string InviteMessage {
            get {
                return this.inviteMessageField;
            }
            set {
                this.inviteMessageField = value;
            }
        }
        
        /// <remarks/>
        public string AutoInviteMessage {
            get {
                return this.autoInviteMessageField;
            }
            set {
                this.autoInviteMessageField = value;
            }
        }
        
        /// <remarks/>
        public bool IsAutoInviteEnable {
            get {
                return this.isAutoInviteEnableField;
            }
            set {
                this.isAutoInviteEnableField = value;
            }
        }
        
        /// <remarks/>
        public short FloatStyleId {
            get {
                return this.floatStyleIdField;
            }
            set {
                this.floatStyleIdField = value;
            }
        }
        
        /// <remarks/>
        public int AdvertisementId {
            get {
                return this.advertisementIdField;
            }
            set {
                this.advertisementIdField = value;
            }
        }
        
        /// <remarks/>
        public bool IsEnable {
            get {
                return this.isEnableField;
            }
            set {
                this.isEnableField = value;
            }
        }
        
        /// <remarks/>
        public bool IsMessageValidate {
            get {
                return this.isMessageValidateField;
            }
            set {
                this.isMessageValidateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime JoinDate {
            get {
                return this.joinDateField;
            }
            set {
                this.joinDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime TimeFlag {
            get {
                return this.timeFlagField;
            }
            set {
                this.timeFlagField = value;
            }
        }
        
        /// <remarks/>
        public int OnLineState {
            get {
                return this.onLineStateField;
            }
            set {
                this.onLineStateField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18033")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class MessageInfo {
        
        /// <summary>
        /// Twelve fields describe one message; every string starts as null and IsRead as false.
        /// </summary>
        private int messageIdField;
        
        private int webIdField;
        
        private string messageSubjectField;
        
        private string messageContentField;
        
        private string clientNameField;
        
        /// <summary>
        /// The address is plain text; no email format check is made before storing or serializing
        /// it.
        /// </summary>
        private string clientEmailField;
        
        private string clientPhoneField;
        
        private string clientCompanyNameField;
        
        private string clientCompanyAddressField;
        
        /// <summary>
        /// ReferUrl is stored as given, with no URL parsing.
        /// </summary>
        private string referUrlField;
        
        /// <summary>
        /// IsRead defaults to false, so a new message reads as unread until it is set.
        /// </summary>
        private bool isReadField;
        
        /// <summary>
        /// TimeFlag is the only date in this class and starts at DateTime.MinValue.
        /// </summary>
        private System.DateTime timeFlagField;
        
        /// <remarks/>
        public int MessageId {
            get {
                return this.messageIdField;
            }
            set {
                this.messageIdField = value;
            }
        }
        
        /// <remarks/>
        public int WebId {
            get {
                return this.webIdField;
            }
            set {
                this.webIdField = value;
            }
        }
        
        /// <remarks/>
        public string MessageSubject {
            get {
                return this.messageSubjectField;
            }
            set {
                this.messageSubjectField = value;
            }
        }
        
        /// <remarks/>
        public string MessageContent {
            get {
                return this.messageContentField;
            }
            set {
                this.messageContentField = value;
            }
        }
        
        /// <remarks/>
        public string ClientName {
            get {
                return this.clientNameField;
            }
            set {
                this.clientNameField = value;
            }
        }
        
        /// <remarks/>
        public string ClientEmail {
            get {
                return this.clientEmailField;
            }
            set {
                this.clientEmailField = value;
            }
        }
        
        /// <remarks/>
        public string ClientPhone {
            get {
                return this.clientPhoneField;
            }
            set {
                this.clientPhoneField = value;
            }
        }
        
        /// <remarks/>
        public string ClientCompanyName {
            get {
                return this.clientCompanyNameField;
            }
            set {
                this.clientCompanyNameField = value;
            }
        }
        
        /// <remarks/>
        public string ClientCompanyAddress {
            get {
                return this.clientCompanyAddressField;
            }
            set {
                this.clientCompanyAddressField = value;
            }
        }
        
        /// <remarks/>
        public string ReferUrl {
            get {
                return this.referUrlField;
            }
            set {
                this.referUrlField = value;
            }
        }
        
        /// <remarks/>
        public bool IsRead {
            get {
                return this.isReadField;
            }
            set {
                this.isReadField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime TimeFlag {
            get {
                return this.timeFlagField;
            }
            set {
                this.timeFlagField = value;
            }
        }
    }
}

#pragma warning restore 1591
