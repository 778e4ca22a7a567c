/*
 * Holds the query conditions that callers fill in and pass to the hospital data services, covering
 * orders, acts and act links, exams, events, messages, application and message-event
 * configuration, and several clinical lookups. Each class is a DataContract whose private fields
 * back public properties with plain get and set, so no property checks, converts or reacts to what
 * it is given. Scalar filters start as null, so any filter a caller leaves untouched reaches the
 * serializer as null. Collection filters start as empty list objects that the getters hand out by
 * reference, so callers fill them in place. No method here calls another, and nothing is shared
 * between instances: all state lives in each object's own fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{   
    /// <summary>
    /// 住院医嘱查询条件
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class IHDInHospitalOrderQry: IHDBaseInfo
    {
        #region 属性
        
        //是否按药品付费属性排序，并按药品付费属性分组
        private Nullable<Boolean> m_bOrderByDrugBillingAttr = null;
        /// <summary>
        /// This is a three-state flag: true, false, or null when left unset. The attribute sets no
        /// Name, so the serialized member name is the property name, and renaming the property
        /// breaks peers built against the old name. With no Order set, DataContractSerializer
        /// writes base-class members first and then this class's members in alphabetical order.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<Boolean> bOrderByDrugBillingAttr 
        {
            get 
            {
                return m_bOrderByDrugBillingAttr; 
            }
            set 
            {
                // The setter stores the value as given, null included, with no check, and nothing
                // in this class sorts or groups anything by it.
                m_bOrderByDrugBillingAttr = value; 
            }
        }
        //是否按外部协议指征排序，并按外部协议指征分组
        private Nullable<Boolean> m_bOrderByIndicator = null;
        /// <summary>
        /// This second three-state flag is independent of bOrderByDrugBillingAttr. Nothing here
        /// stops both from being true at once, and nothing ranks one above the other.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<Boolean> bOrderByIndicator 
        {
            get 
            {
                return m_bOrderByIndicator; 
            }
            set 
            {
                m_bOrderByIndicator = value; 
            }
        }
        //病区代码
        private string m_strWardCode = null;
        /// <summary>
        /// Null by default. An empty string is a different value from null and is kept as given,
        /// because no setter here trims or normalises text.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strWardCode 
        {
            get 
            {
                return m_strWardCode; 
            }
            set 
            {
                m_strWardCode = value; 
            }
        }
        //医嘱状态
        private IHDOrderStatusList m_clsListOrderStatus = new IHDOrderStatusList();
        /// <summary>
        /// The field initializer gives objects built with new an empty list. DataContractSerializer
        /// does not run constructors or field initializers when it reads, so if an incoming message
        /// omits this member, the property is null on the receiving side rather than empty.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public IHDOrderStatusList clsListOrderStatus
        {
            get
            {
                // Returns the stored instance itself, not a copy, so items added through this
                // getter become part of the query immediately.
                return m_clsListOrderStatus; 
            }
            set
            {
                // Replaces the whole list reference. Assigning null is accepted and leaves the
                // property null until another list is set.
                m_clsListOrderStatus = value; 
            }
        }
        //开始时间范围，起始
        private Nullable<DateTime> m_dtStartDateTimeFrom = null;
        /// <summary>
        /// Lower end of the start-time range. It pairs with dtStartDateTimeTo, but the two are
        /// independent nullables, so either end may be set alone and nothing checks that From is
        /// not later than To. DataContractSerializer writes a DateTime together with its Kind, so
        /// Local, Utc and Unspecified values arrive marked differently.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<DateTime> dtStartDateTimeFrom 
        {
            get 
            {
                return m_dtStartDateTimeFrom; 
            }
            set 
            {
                m_dtStartDateTimeFrom = value; 
            }
        }
        //开始时间范围，结束
        private Nullable<DateTime> m_dtStartDateTimeTo = null;
        /// <summary>
        /// Upper end of the start-time range. It is stored as given, so a value earlier than
        /// dtStartDateTimeFrom is accepted here without complaint.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<DateTime> dtStartDateTimeTo 
        {
            get 
            {
                return m_dtStartDateTimeTo; 
            }
            set 
            {
                m_dtStartDateTimeTo = value; 
            }
        }
        //开始时间大于此时间
        private Nullable<DateTime> m_dtStartDateTime = null;
        /// <summary>
        /// This single threshold is separate from the From/To pair above. A caller may set it
        /// together with the range, and this class does not reconcile the two.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<DateTime> dtStartDateTime 
        {
            get 
            {
                return m_dtStartDateTime; 
            }
            set 
            {
                m_dtStartDateTime = value; 
            }
        }
        //停止时间范围，起始
        private Nullable<DateTime> m_dtStopDateTimeFrom = null;
        /// <summary>
        /// Lower end of the stop-time group, stored independently of the other two stop-time
        /// members.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<DateTime> dtStopDateTimeFrom 
        {
            get 
            {
                return m_dtStopDateTimeFrom; 
            }
            set 
            {
                m_dtStopDateTimeFrom = value; 
            }
        }
        //停止时间范围，结束
        private Nullable<DateTime> m_dtStopDateTime = null;
        /// <summary>
        /// Stop-time member whose role is given only by the comment above it. Like its neighbours,
        /// it is stored and returned unchanged.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<DateTime> dtStopDateTime 
        {
            get 
            {
                return m_dtStopDateTime; 
            }
            set 
            {
                m_dtStopDateTime = value; 
            }
        }
        //停止时间大于此时间
        private Nullable<DateTime> m_dtStopDateTimeTo = null;
        /// <summary>
        /// Like every date filter here, it is a Nullable&lt;DateTime&gt;, so when unset it is
        /// serialized as nil rather than as DateTime.MinValue. A receiver can therefore tell "not
        /// given" from the earliest possible date.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<DateTime> dtStopDateTimeTo 
        {
            get 
            {
                return m_dtStopDateTimeTo; 
            }
            set 
            {
                m_dtStopDateTimeTo = value; 
            }
        }
        //床号
        private IHDBedNoList m_clsListBedNo = new IHDBedNoList();
        /// <summary>
        /// An empty list by default for objects built with new. The same deserialization rule as
        /// clsListOrderStatus applies: if the member is absent from a message, it arrives as null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public IHDBedNoList clsListBedNo
        {
            get
            {
                return m_clsListBedNo;
            }
            set
            {
                m_clsListBedNo = value;
            }
        }
        //医嘱分类
        private IHDOrderClassList m_clsListOrderClass = new IHDOrderClassList();
        /// <summary>
        /// Holds any number of order classes at once. The getter returns the live instance, so
        /// adding to it changes this query directly.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public IHDOrderClassList clsListOrderClass
        {
            get
            {
                return m_clsListOrderClass; 
            }
            set
            {
                m_clsListOrderClass = value; 
            }
        }
        //重复指示
        private IHDOrderRepeatIndicatorList m_eListRepeatIndicator = new IHDOrderRepeatIndicatorList();
        /// <summary>
        /// Unlike the single nullable enum members in other classes, this list can carry several
        /// values at once. An empty list and a null list are distinct states after deserialization.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public IHDOrderRepeatIndicatorList eListRepeatIndicator
        {
            get
            {
                return m_eListRepeatIndicator; 
            }
            set
            {
                m_eListRepeatIndicator = value; 
            }
        }
        //根据患者ID和就诊ID列表查询
        private List<string> m_strListPIDVID = new List<string>();
        /// <summary>
        /// A plain List&lt;string&gt;, serialized as a sequence of string elements. This class
        /// imposes no format, ordering or uniqueness on the entries, so duplicates stay in the list
        /// as added.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public List<string> strListPIDVID
        {
            get
            {
                return m_strListPIDVID; 
            }
            set
            {
                m_strListPIDVID = value; 
            }
        }
        //患者ID
        private string m_strPatientId=null;
        /// <summary>
        /// Spelled strPatientId here, while several other classes use strPatientID. Serialized
        /// names follow the property spelling exactly and are case-sensitive, so the two are
        /// different members on the wire.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strPatientId
        {
            get { return m_strPatientId; }
            set { m_strPatientId = value; }
        }
        private Nullable<int> m_nVisitId=null;
        /// <summary>
        /// Being a nullable int keeps visit 0 distinct from "no visit": 0 is a set value, while
        /// null means unset.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<int> nVisitId
        {
            get { return m_nVisitId; }
            set { m_nVisitId = value; }
        }
        
        #endregion
    }

    /// <summary>
    /// 活动查询条件
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class IHDActQry : IHDBaseInfo
    {
        #region 属性

        /// <summary>
        /// 活动时间范围
        /// </summary>
        private Nullable<DateTime> m_dtActTimeFrom = null;
        /// <summary>
        /// Start of the act-time range. The two ends are independent nullables, and no ordering
        /// between them is enforced.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<DateTime> dtActTimeFrom 
        {
            get 
            {
                return m_dtActTimeFrom; 
            }
            set 
            {
                m_dtActTimeFrom = value; 
            }
        }
        /// <summary>
        /// Upper end of the act-time range. It shares the summary on dtActTimeFrom and has no
        /// separate one.
        /// </summary>
        private Nullable<DateTime> m_dtActTimeTo = null;
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<DateTime> dtActTimeTo 
        {
            get 
            {
                return m_dtActTimeTo; 
            }
            set 
            {
                m_dtActTimeTo = value; 
            }
        }
        /// <summary>
        /// The actor may act as a performer, perspective, witness, etc.
        /// 操作者
        /// </summary>
        private string m_strObjectID = null;
        /// <summary>
        /// A single string holding the actor's identifier. Which role that actor plays is not
        /// recorded in this query.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strObjectID 
        {
            get 
            {
                return m_strObjectID; 
            }
            set 
            {
                m_strObjectID = value; 
            }
        }
        /// <summary>
        /// 活动代码
        /// </summary>
        private string m_strActCode = null;
        /// <summary>
        /// A free-form string with no lookup against any code table in this class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strActCode 
        {
            get 
            { 
                return m_strActCode; 
            }
            set 
            { 
                m_strActCode = value; 
            }
        }
        /// <summary>
        /// 医嘱序号
        /// </summary>
        private string m_strIndex1 = null;
        /// <summary>
        /// The three index strings share one summary, but they are three separate members on the
        /// wire. Setting strIndex2 does not require or imply that strIndex1 is set.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strIndex1 
        {
            get 
            { 
                return m_strIndex1; 
            }
            set 
            { 
                m_strIndex1 = value; 
            }
        }
        /// <summary>
        /// 医嘱序号
        /// </summary>
        private string m_strIndex2 = null;
        /// <summary>
        /// Second of the three independent index strings, null by default.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strIndex2 
        {
            get 
            {
                return m_strIndex2; 
            }
            set 
            {
                m_strIndex2 = value; 
            }
        }
        /// <summary>
        /// 医嘱序号
        /// </summary>
        private string m_strIndex3 = null;
        /// <summary>
        /// Third index string. Like the other two, any text is accepted unchanged.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strIndex3 
        {
            get 
            {
                return m_strIndex3; 
            }
            set 
            {
                m_strIndex3 = value; 
            }
        }
        /// <summary>
        /// 活动代码
        /// </summary>
        private string m_strActSubClassCode = null;
        /// <summary>
        /// Its summary matches strActCode's, but it is a separate member and is serialized under
        /// its own property name.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strActSubClassCode 
        {
            get 
            { 
                return m_strActSubClassCode; 
            }
            set 
            { 
                m_strActSubClassCode = value; 
            }
        }
        /// <summary>
        /// Time that an Act was electronically recorded or when editing began.
        /// </summary>
        private Nullable<DateTime> m_dtModifyTimeFrom = null;
        /// <summary>
        /// Lower end of the modify-time range. It is independent of the act-time range above, so
        /// both ranges may be set on the same query.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<DateTime> dtModifyTimeFrom 
        {
            get 
            { 
                return m_dtModifyTimeFrom; 
            }
            set 
            { 
                m_dtModifyTimeFrom = value; 
            }
        }
        /// <summary>
        /// Upper end of the modify-time range, sharing the summary on dtModifyTimeFrom.
        /// </summary>
        private Nullable<DateTime> m_dtModifyTimeTo = null;
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<DateTime> dtModifyTimeTo 
        {
            get 
            { 
                return m_dtModifyTimeTo;
            }
            set 
            { 
                m_dtModifyTimeTo = value;
            }
        }
        /// <summary>
        /// 就诊号
        /// </summary>
        private Nullable<int> m_nVisitID = null;
        /// <summary>
        /// Spelled nVisitID here but nVisitId in IHDInHospitalOrderQry. Because data member names
        /// are case-sensitive, the two serialize as different elements.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<int> nVisitID 
        {
            get 
            { 
                return m_nVisitID; 
            }
            set 
            { 
                m_nVisitID = value; 
            }
        }
        /// <summary>
        /// 就诊日期
        /// </summary>
        private Nullable<DateTime> m_dtVisitDate = null;
        /// <summary>
        /// A full DateTime, so any time-of-day part the caller sets is carried along, since nothing
        /// here truncates it to a date.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<DateTime> dtVisitDate
        {
            get { return m_dtVisitDate; }
            set { m_dtVisitDate = value; }
        }
        /// <summary>
        /// Helps track logical state changes of an act, independent of the state transitions recorded on hard copy of the Act.
        /// 状态
        /// </summary>
        private string m_strActStatusCode = null;
        /// <summary>
        /// A string code with no enum constraint, so any text is accepted.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strActStatusCode 
        {
            get 
            { 
                return m_strActStatusCode; 
            }
            set 
            { 
                m_strActStatusCode = value; 
            }
        }
        /// <summary>
        /// 活动ID
        /// </summary>
        private Nullable<long> m_lActID = null;
        /// <summary>
        /// A 64-bit nullable ID. Null means unset, while 0 is a real value that is sent as-is.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<long> lActID 
        {
            get 
            { 
                return m_lActID; 
            }
            set 
            { 
                m_lActID = value; 
            }
        }
        #endregion
    }


    /// <summary>
    /// 活动连接查询条件
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class IHDActLinkQry : IHDBaseInfo
    {
        #region 属性
        /// <summary>
        /// 活动ID
        /// </summary>
        private Nullable<long> m_lActID = null;
        /// <summary>
        /// Same name and type as IHDActQry.lActID, but it belongs to this separate contract and is
        /// serialized with this class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<long> lActID 
        {
            get 
            { 
                return m_lActID; 
            }
            set 
            { 
                m_lActID = value; 
            }
        }
        /// <summary>
        /// 查询Actor是主动Actor还是被动Actor
        /// </summary>
        private Nullable<IHDEnumActorLabel> m_eSourceOrTarget = null;
        /// <summary>
        /// A nullable enum, so the actor's direction can be left unspecified.
        /// DataContractSerializer writes enum values by member name, so renaming a member of
        /// IHDEnumActorLabel changes the value on the wire.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<IHDEnumActorLabel> eSourceOrTarget 
        {
            get 
            { 
                return m_eSourceOrTarget; 
            }
            set
            {
                m_eSourceOrTarget = value;
            } 
        }
        /// <summary>
        /// The type of act relationship captured.
        /// ACT活动代码
        /// </summary>
        private string m_strLinkCode = null;
        /// <summary>
        /// A relationship code held as plain text, independent of lActID and eSourceOrTarget.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strLinkCode 
        {
            get 
            { 
                return m_strLinkCode; 
            }
            set
            {
                m_strLinkCode = value;
            } 
        }
        #endregion
    }
    
    /// <summary>
    /// 检查信息查询参数类，用于封装向检查接口服务查询检查信息时用到查询参数信息
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class IHDExamQry : IHDBaseInfo
    {
        #region 属性
        /// <summary>
        /// 查询条件-String类型-患者ID
        /// 可以为空
        /// </summary>
        private string m_strPatientID = null;
        /// <summary>
        /// All three members of this class are nullable strings with no link between them. Nothing
        /// here requires at least one of them to be set.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strPatientID 
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }
        /// <summary>
        /// 查询条件-String类型-医嘱ID
        /// 可以为空
        /// </summary>
        private string m_strExamID = null;
        /// <summary>
        /// Stored as a string, not a number, so leading zeros and letters survive unchanged.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strExamID 
        {
            get { return m_strExamID; }
            set { m_strExamID = value; }
        }
        /// <summary>
        /// 查询条件-String类型-检查分类
        /// 可以为空
        /// </summary>
        private string m_strExamClass = null;
        /// <summary>
        /// An exam class string, null by default and never validated here.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strExamClass 
        {
            get { return m_strExamClass; }
            set { m_strExamClass = value; }
        }
        #endregion
    }

    /// <summary>
    /// 通用事件信息查询参数
    /// 封装从数据库中query事件信息时的查询参数
    /// </summary>
  [System.Runtime.Serialization.DataContractAttribute]
    public class IHDEvtInfoQry : IHDBaseInfo
    {
      #region 属性
      /// <summary>
        /// 事件（记录ID
        /// </summary>
        private Nullable<long> m_lEventID = null;

        /// <summary>
        /// A nullable long, null until set. Event IDs of 0 or below are stored like any other
        /// value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<long> lEventID
        {
            get
            {
                return m_lEventID;
            }
            set
            {
                m_lEventID = value;
            }
        }

        /// <summary>
        /// 事件类型
        /// </summary>
        private String m_strEventType = null;

        /// <summary>
        /// Event type as free text. IHDEvtRecordQry, IHDMsgInfoQry and IHDMsgRecordQry carry a
        /// member of the same name, but each belongs to its own contract.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public String strEventType
        {
            get
            {
                return m_strEventType;
            }
            set
            {
                m_strEventType = value;
            }
        }

        /// <summary>
        /// 患者ID
        /// </summary>
        private String m_strPatientID = null;

        /// <summary>
        /// Spelled strPatientID here. Any consumer that maps members by name must match this exact
        /// casing.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public String strPatientID
        {
            get
            {
                return m_strPatientID;
            }
            set
            {
                m_strPatientID = value;
            }
        }

        /// <summary>
        /// 就诊序号
        /// </summary>
        private Nullable<int> m_nVisitIDNO = null;

        /// <summary>
        /// Nullable int with the suffix IDNO. The name differs from nVisitID and nVisitId
        /// elsewhere, so it serializes as yet another element name.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<int> nVisitIDNO
        {
            get
            {
                return m_nVisitIDNO;
            }
            set
            {
                m_nVisitIDNO = value;
            }
        }

        /// <summary>
        /// 就诊日期
        /// </summary>
        private Nullable<DateTime> m_dtVisitDate = null;

        /// <summary>
        /// Visit date stored as a full DateTime, independent of nVisitIDNO. Both may be set
        /// together.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<DateTime> dtVisitDate
        {
            get
            {
                return m_dtVisitDate;
            }
            set
            {
                m_dtVisitDate = value;
            }
        }
        /// <summary>
        /// 记录号（医嘱号、检验条码号等）
        /// </summary>
        private String m_strIndex1 = null;

        /// <summary>
        /// A record number as text. The summary lists order numbers and lab barcodes, both of which
        /// fit because no format is enforced.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public String strIndex1
        {
            get
            {
                return m_strIndex1;
            }
            set
            {
                m_strIndex1 = value;
            }
        }

        /// <summary>
        /// 不同事件类型下的处理状态列表对象
        /// </summary>
        private IHDEvtHandleStatusList m_lstEventHandleStatus = new IHDEvtHandleStatusList();

        /// <summary>
        /// An empty list object by default that is handed out by reference. As with the other list
        /// members, it is null after deserialization if the message leaves it out.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public IHDEvtHandleStatusList lstEventHandleStatus
        {
            get
            {
                return m_lstEventHandleStatus;
            }
            set
            {
                m_lstEventHandleStatus = value;
            }
        }
        /// <summary>
        /// 事件时间（开始时间）
        /// </summary>
        private Nullable<DateTime> m_dtTimeFrom = null;

        /// <summary>
        /// Start of the event-time window, independent of dtVisitDate.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<DateTime> dtTimeFrom
        {
            get
            {
                return m_dtTimeFrom;
            }
            set
            {
                m_dtTimeFrom = value;
            }
        }

        /// <summary>
        /// 事件时间（结束时间）
        /// </summary>
        private Nullable<DateTime> m_dtTimeTo = null;

        /// <summary>
        /// End of the event-time window. Nothing compares it with dtTimeFrom.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<DateTime> dtTimeTo
        {
            get
            {
                return m_dtTimeTo;
            }
            set
            {
                m_dtTimeTo = value;
            }
        }
      /// <summary>
        /// 表的物理ID主键
        /// </summary>
        private String m_strRowID = null;

        /// <summary>
        /// A string key kept separate from the numeric lEventID, so the two can carry different
        /// values in the same query.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public String strRowID
        {
            get
            {
                return m_strRowID;
            }
            set
            {
                m_strRowID = value;
            }
        }
      #endregion
    }

  /// <summary>
    /// 通用事件记录查询参数
    /// 封装从数据库中query事件记录时的查询参数
    /// </summary>
  [System.Runtime.Serialization.DataContractAttribute]
  public class IHDEvtRecordQry : IHDBaseInfo
  {
    #region 属性
    /// <summary>
      /// 事件类型
      /// </summary>
      private String m_strEventType = null;

      /// <summary>
      /// Same filter set as IHDEvtInfoQry, minus the event ID, handle-status list and row ID, so a
      /// record query cannot filter on those.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public String strEventType
      {
          get
          {
              return m_strEventType;
          }
          set
          {
              m_strEventType = value;
          }
      }

      /// <summary>
      /// 患者ID
      /// </summary>
      private String m_strPatientID = null;

      /// <summary>
      /// Patient ID for event-record queries, null by default.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public String strPatientID
      {
          get
          {
              return m_strPatientID;
          }
          set
          {
              m_strPatientID = value;
          }
      }

      /// <summary>
      /// 就诊序号
      /// </summary>
      private Nullable<int> m_nVisitIDNO = null;

      /// <summary>
      /// Uses the same nVisitIDNO name as IHDEvtInfoQry, so both contracts share that element name.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public Nullable<int> nVisitIDNO
      {
          get
          {
              return m_nVisitIDNO;
          }
          set
          {
              m_nVisitIDNO = value;
          }
      }

      /// <summary>
      /// 就诊日期
      /// </summary>
      private Nullable<DateTime> m_dtVisitDate = null;

      /// <summary>
      /// Full DateTime, stored unchanged like every date member in this class.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public Nullable<DateTime> dtVisitDate
      {
          get
          {
              return m_dtVisitDate;
          }
          set
          {
              m_dtVisitDate = value;
          }
      }
      /// <summary>
      /// 记录号（医嘱号、检验条码号等）
      /// </summary>
      private String m_strIndex1 = null;

      /// <summary>
      /// Record number string. No relation to the time window below is enforced.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public String strIndex1
      {
          get
          {
              return m_strIndex1;
          }
          set
          {
              m_strIndex1 = value;
          }
      }

      /// <summary>
      /// 事件时间（开始时间）
      /// </summary>
      private Nullable<DateTime> m_dtTimeFrom = null;

      /// <summary>
      /// Start of the event-time window for records, independent of the visit date.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public Nullable<DateTime> dtTimeFrom
      {
          get
          {
              return m_dtTimeFrom;
          }
          set
          {
              m_dtTimeFrom = value;
          }
      }

      /// <summary>
      /// 事件时间（结束时间）
      /// </summary>
      private Nullable<DateTime> m_dtTimeTo = null;

      /// <summary>
      /// End of the window. It may be set without dtTimeFrom, in which case only this member is
      /// non-null.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public Nullable<DateTime> dtTimeTo
      {
          get
          {
              return m_dtTimeTo;
          }
          set
          {
              m_dtTimeTo = value;
          }
      }
      #endregion
  }

  /// <summary>
    /// 通用消息信息查询参数
    /// 封装从数据库中query消息信息时的查询参数
    /// </summary>
  [System.Runtime.Serialization.DataContractAttribute]
  public class IHDMsgInfoQry : IHDBaseInfo
  {
      #region 属性
      /// <summary>
      /// 消息（记录ID
      /// </summary>
      private Nullable<long> m_lMessageID = null;

      /// <summary>
      /// A nullable long message ID. IHDMsgRecordQry identifies messages through a string
      /// strMessageID instead, so the two contracts do not share this member.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public Nullable<long> lMessageID
      {
          get
          {
              return m_lMessageID;
          }
          set
          {
              m_lMessageID = value;
          }
      }

      /// <summary>
      /// 消息创建时间
      /// </summary>
      private Nullable<DateTime> m_dtCreatTime = null;

      /// <summary>
      /// A single creation time, in addition to the dtTimeFrom/dtTimeTo range further down. Both
      /// can be set, and this class does not reconcile them.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public Nullable<DateTime> dtCreatTime
      {
          get
          {
              return m_dtCreatTime;
          }
          set
          {
              m_dtCreatTime = value;
          }
      }

      /// <summary>
      /// 相关事件ID
      /// </summary>
      private Nullable<long> m_lRelatedEventID = null;

      /// <summary>
      /// Links the message query to an event by its numeric ID. Null means no event filter value is
      /// set.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public Nullable<long> lRelatedEventID
      {
          get
          {
              return m_lRelatedEventID;
          }
          set
          {
              m_lRelatedEventID = value;
          }
      }

      /// <summary>
      /// 相关事件类型
      /// </summary>
      private String m_strEventType = null;

      /// <summary>
      /// Event type text for the related event, separate from lRelatedEventID.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public String strEventType
      {
          get
          {
              return m_strEventType;
          }
          set
          {
              m_strEventType = value;
          }
      }

      /// <summary>
      /// 相关事件内容控制信息
      /// </summary>
      private String m_strControlCode = null;

      /// <summary>
      /// Control code string, returned exactly as stored.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public String strControlCode
      {
          get
          {
              return m_strControlCode; ;
          }
          set
          {
              m_strControlCode = value;
          }
      }

      /// <summary>
      /// 应用ID
      /// </summary>
      private String m_strAppID = null;

      /// <summary>
      /// Application identifier string. It has the same name as members in IHDMsgRecordQry,
      /// IHDAppInfoQry and IHDMsgEvtConfigQry.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public String strAppID
      {
          get
          {
              return m_strAppID;
          }
          set
          {
              m_strAppID = value;
          }
      }

      /// <summary>
      /// 患者ID
      /// </summary>
      private String m_strPatientID = null;

      /// <summary>
      /// Patient ID for message queries, null by default.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public String strPatientID
      {
          get
          {
              return m_strPatientID;
          }
          set
          {
              m_strPatientID = value;
          }
      }

      /// <summary>
      /// 就诊序号
      /// </summary>
      private Nullable<int> m_nVisitIDNO = null;

      /// <summary>
      /// Nullable visit number. A visit number of 0 stays distinct from an unset one.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public Nullable<int> nVisitIDNO
      {
          get
          {
              return m_nVisitIDNO;
          }
          set
          {
              m_nVisitIDNO = value;
          }
      }

      /// <summary>
      /// 就诊日期
      /// </summary>
      private Nullable<DateTime> m_dtVisitDate = null;

      /// <summary>
      /// Visit date as a full DateTime, independent of the creation-time members.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public Nullable<DateTime> dtVisitDate
      {
          get
          {
              return m_dtVisitDate;
          }
          set
          {
              m_dtVisitDate = value;
          }
      }
      /// <summary>
      /// 记录号（医嘱号、检验条码号等）
      /// </summary>
      private String m_strIndex1 = null;

      /// <summary>
      /// Record number string, accepted in any format.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public String strIndex1
      {
          get
          {
              return m_strIndex1;
          }
          set
          {
              m_strIndex1 = value;
          }
      }

      /// <summary>
      /// 不同事件类型下的处理状态列表对象
      /// </summary>
      private IHDMsgHandleStatusList m_lstMessageHandleStatus = new IHDMsgHandleStatusList();

      /// <summary>
      /// Handle-status list, created empty for new objects and returned by reference. It may be
      /// null after deserialization when absent from the message.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public IHDMsgHandleStatusList lstMessageHandleStatus
      {
          get
          {
              return m_lstMessageHandleStatus;
          }
          set
          {
              m_lstMessageHandleStatus = value;
          }
      }
      /// <summary>
      /// 消息创建时间（开始时间）
      /// </summary>
      private Nullable<DateTime> m_dtTimeFrom = null;

      /// <summary>
      /// Start of the creation-time range. It overlaps in meaning with dtCreatTime but is a
      /// separate member.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public Nullable<DateTime> dtTimeFrom
      {
          get
          {
              return m_dtTimeFrom;
          }
          set
          {
              m_dtTimeFrom = value;
          }
      }

      /// <summary>
      /// 消息创建时间（结束时间）
      /// </summary>
      private Nullable<DateTime> m_dtTimeTo = null;

      /// <summary>
      /// End of the creation-time range, with no ordering check against dtTimeFrom.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public Nullable<DateTime> dtTimeTo
      {
          get
          {
              return m_dtTimeTo;
          }
          set
          {
              m_dtTimeTo = value;
          }
      }
    #endregion
  }

  /// <summary>
    /// 通用消息记录查询参数
    /// 封装从数据库中query消息记录时的查询参数
    /// </summary>
  [System.Runtime.Serialization.DataContractAttribute]
  public class IHDMsgRecordQry : IHDBaseInfo
  {
      #region 属性
      /// <summary>
      /// 消息类型列表
      /// </summary>
      private IHDMsgRecordTypeList m_lstRecordType = new IHDMsgRecordTypeList();

      /// <summary>
      /// A list of message types, so one query can name several types at once. It starts empty for
      /// objects built with new.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public IHDMsgRecordTypeList lstRecordType
      {
          get
          {
              return m_lstRecordType;
          }
          set
          {
              m_lstRecordType = value;
          }
      }
      /// <summary>
      /// 相关事件ID
      /// </summary>
      private Nullable<long> m_lRelatedEventID = null;

      /// <summary>
      /// Related event ID as a nullable long, matching the member in IHDMsgInfoQry.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public Nullable<long> lRelatedEventID
      {
          get
          {
              return m_lRelatedEventID;
          }
          set
          {
              m_lRelatedEventID = value;
          }
      }

      /// <summary>
      /// 相关事件类型
      /// </summary>
      private String m_strEventType = null;

      /// <summary>
      /// Event type text, independent of the record-type list above.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public String strEventType
      {
          get
          {
              return m_strEventType;
          }
          set
          {
              m_strEventType = value;
          }
      }

      /// <summary>
      /// 应用ID
      /// </summary>
      private String m_strAppID = null;

      /// <summary>
      /// Application ID string, null by default.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public String strAppID
      {
          get
          {
              return m_strAppID;
          }
          set
          {
              m_strAppID = value;
          }
      }

      /// <summary>
      /// 患者ID
      /// </summary>
      private String m_strPatientID = null;

      /// <summary>
      /// Patient ID, stored as given.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public String strPatientID
      {
          get
          {
              return m_strPatientID;
          }
          set
          {
              m_strPatientID = value;
          }
      }

      /// <summary>
      /// 就诊序号
      /// </summary>
      private Nullable<int> m_nVisitIDNO = null;

      /// <summary>
      /// Nullable visit number, so 0 and unset stay distinct.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public Nullable<int> nVisitIDNO
      {
          get
          {
              return m_nVisitIDNO;
          }
          set
          {
              m_nVisitIDNO = value;
          }
      }

      /// <summary>
      /// 就诊日期
      /// </summary>
      private Nullable<DateTime> m_dtVisitDate = null;

      /// <summary>
      /// Visit date, kept in full with its time part.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public Nullable<DateTime> dtVisitDate
      {
          get
          {
              return m_dtVisitDate;
          }
          set
          {
              m_dtVisitDate = value;
          }
      }
      /// <summary>
      /// 记录号（医嘱号、检验条码号等）
      /// </summary>
      private String m_strIndex1 = null;

      /// <summary>
      /// Record number text, no format enforced.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public String strIndex1
      {
          get
          {
              return m_strIndex1;
          }
          set
          {
              m_strIndex1 = value;
          }
      }

      /// <summary>
      /// 消息接收方处理结果代码
      /// </summary>
      private Nullable<int> m_nHandleResultCode = null;

      /// <summary>
      /// A nullable int, so a result code of 0 is a real filter value while null leaves the code
      /// unset.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public Nullable<int> nHandleResultCode
      {
          get
          {
              return m_nHandleResultCode;
          }
          set
          {
              m_nHandleResultCode = value;
          }
      }
      /// <summary>
      /// 消息创建时间（开始时间）
      /// </summary>
      private Nullable<DateTime> m_dtTimeFrom = null;

      /// <summary>
      /// Start of the creation-time range for message records.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public Nullable<DateTime> dtTimeFrom
      {
          get
          {
              return m_dtTimeFrom;
          }
          set
          {
              m_dtTimeFrom = value;
          }
      }

      /// <summary>
      /// 消息创建时间（结束时间）
      /// </summary>
      private Nullable<DateTime> m_dtTimeTo = null;

      /// <summary>
      /// End of the creation-time range. Either end may be given alone.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public Nullable<DateTime> dtTimeTo
      {
          get
          {
              return m_dtTimeTo;
          }
          set
          {
              m_dtTimeTo = value;
          }
      }

      /// <summary>
      /// 消息ID
      /// </summary>
      private String m_strMessageID = null;

      /// <summary>
      /// A message ID held as a string, unlike the long lMessageID in IHDMsgInfoQry. Text that is
      /// not numeric is accepted.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public String strMessageID
      {
          get
          {
              return m_strMessageID;
          }
          set
          {
              m_strMessageID = value;
          }
      }

      
    #endregion
  }


  /// <summary>
    /// 通用应用信息查询条件
    /// </summary>
  [System.Runtime.Serialization.DataContractAttribute]
  public class IHDAppInfoQry : IHDBaseInfo
  {
    #region 属性
    /// <summary>
      /// 应用序号
      /// </summary>
      private Nullable<int> m_nSerialNO = null;
      /// <summary>
      /// A nullable int serial number, null until set. Its value is not checked against anything
      /// here.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public Nullable<int> nSerialNO 
      {
          get 
          { 
              return m_nSerialNO; 
          }
          set 
          {
              m_nSerialNO = value;
          }
      }
      /// <summary>
      /// 应用标识
      /// </summary>
      private string m_strAppID = null;
      /// <summary>
      /// Application identifier string, independent of nSerialNO.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public string strAppID 
      {
          get 
          {
              return m_strAppID; 
          }
          set 
          {
              m_strAppID = value;
          }
      }
      /// <summary>
      /// 应用IP
      /// </summary>
      private string m_strAppIP = null;
      /// <summary>
      /// The address is kept as plain text, with no parsing or format check, so any string is
      /// accepted.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public string strAppIP 
      {
          get 
          {
              return m_strAppIP; 
          }
          set
          {
              m_strAppIP = value;
          }
      }
    #endregion
  }


  /// <summary>
    /// 通用消息事件配置查询条件
    /// </summary>
  [System.Runtime.Serialization.DataContractAttribute]
  public class IHDMsgEvtConfigQry:IHDBaseInfo
  {
    #region 属性
    /// <summary>
      /// 消息事件配置序号
      /// </summary>
      private Nullable<int> m_nSerialNO = null;
      /// <summary>
      /// Configuration serial number. It has the same name and type as in IHDAppInfoQry but belongs
      /// to this separate contract.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public Nullable<int> nSerialNO 
      {
          get 
          {
              return m_nSerialNO; 
          }
          set
          {
              m_nSerialNO = value;
          }
      }
      /// <summary>
      /// 消息类型标识
      /// </summary>
      private string m_strMessageType = null;
      /// <summary>
      /// Message type string, independent of the event type and control code below.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public string strMessageType 
      {
          get 
          {
              return m_strMessageType; 
          }
          set 
          {
              m_strMessageType = value;
          }
      }
      /// <summary>
      /// 事件类型标识
      /// </summary>
      private string m_strEventType = null;
      /// <summary>
      /// Event type text for configuration lookups.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public string strEventType 
      {
          get 
          {
              return m_strEventType; 
          }
          set 
          {
              m_strEventType = value;
          }
      }
      /// <summary>
      /// 控制码标识
      /// </summary>
      private string m_strControlCode = null;
      /// <summary>
      /// Control code string, stored unchanged.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public string strControlCode 
      {
          get 
          {
              return m_strControlCode; 
          }
          set 
          {
              m_strControlCode = value;
          }
      }
      /// <summary>
      /// 应用标识
      /// </summary>
      private string m_strAppID = null;
      /// <summary>
      /// Application ID string. All four members of this class are optional and unrelated to one
      /// another here.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public string strAppID 
      {
          get 
          {
              return m_strAppID; 
          }
          set 
          {
              m_strAppID = value;
          }
      }

    #endregion
  }


  /// <summary>
  /// 病程接口服务查询条件类，用于封装向病程接口服务查询病程时用到的查询条件
  /// </summary>
  [System.Runtime.Serialization.DataContractAttribute]
  public class IHDCareReportQry
  {
      #region 封装对外调用接口方法参数的属性
      /// <summary>
      /// 患者ID
      /// </summary>
      private string m_strPatientID = null;
      /// <summary>
      /// Unlike most query classes in this file, this one derives from no base class, so its
      /// contract consists of only these five members.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public string strPatientID
      {
          get { return m_strPatientID; }
          set { m_strPatientID = value; }
      }

      /// <summary>
      /// 就诊号信息
      /// </summary>
      private Nullable<int> m_nVisitID = null;
      /// <summary>
      /// Nullable visit number, so 0 stays distinct from unset.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public Nullable<int> nVisitID
      {
          get { return m_nVisitID; }
          set { m_nVisitID = value; }
      }

      /// <summary>
      /// 病程记录流水号
      /// </summary>
      private Nullable<int> m_nItemNo = null;
      /// <summary>
      /// Nullable item number. Setting it does not require the patient or visit members to be set.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public Nullable<int> nItemNo
      {
          get { return m_nItemNo; }
          set { m_nItemNo = value; }
      }

      /// <summary>
      /// 病程记录代码
      /// </summary>
      private string m_strDocumentType = null;
      /// <summary>
      /// Document type code as free text.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public string strDocumentType
      {
          get { return m_strDocumentType; }
          set { m_strDocumentType = value; }
      }

      /// <summary>
      /// 文档唯一标识
      /// </summary>
      private string m_strDocumentIdentify = null;
      /// <summary>
      /// Document identifier string, independent of the other four members.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public string strDocumentIdentify
      {
          get { return m_strDocumentIdentify; }
          set { m_strDocumentIdentify = value; }
      }
      #endregion
  }

  /// <summary>
  /// 获取药品词典表查询参数类
  /// </summary>
  [System.Runtime.Serialization.DataContractAttribute]
  public class IHDDrugDictQry
  {
      #region 封装对外调用接口方法参数的属性

      /// <summary>
      /// 药品代码
      /// </summary>
      private string m_strDrugCode = null;
      /// <summary>
      /// This class has no base class either, so only these four members are serialized. The drug
      /// code is plain text.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public string strDrugCode
      {
          get { return m_strDrugCode;  }
          set { m_strDrugCode = value;  }
      }

      /// <summary>
      /// 药品规格
      /// </summary>
		private string m_strDrugSpec = null;
      /// <summary>
      /// Drug specification string, null by default and stored as given.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public string strDrugSpec
      {
          get { return m_strDrugSpec; }
          set { m_strDrugSpec = value; }
      }

      /// <summary>
      /// 药品类别
      /// </summary>
      private Nullable<int> m_nDrugIndicator = null;
      /// <summary>
      /// A nullable int, so category 0 is a real value while null means no category is given.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public Nullable<int> nDrugIndicator
      {
          get { return m_nDrugIndicator; }
          set { m_nDrugIndicator = value; }
      }

      /// <summary>
      /// 药品名称
      /// </summary>
      private string m_strDrugName = null;
      /// <summary>
      /// Drug name text. No matching rule, exact or partial, is defined in this class.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public string strDrugName
      {
          get { return m_strDrugName; }
          set { m_strDrugName = value; }
      }
            
            #endregion
  }

    /// <summary>
    /// 健康档案检验结果查询参数类
    /// </summary>
  [System.Runtime.Serialization.DataContractAttribute]
  public class IHDLabResultQry:IHDBaseInfo
  {
      #region 封装对外调用接口方法参数的属性
     /// <summary>
     /// 病患ID
     /// </summary>
      private string m_strPatientId=null;
      /// <summary>
      /// Patient ID for lab-result queries, spelled strPatientId like the order query.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public string strPatientId
      {
          get { return m_strPatientId; }
          set { m_strPatientId = value; }
      }
     /// <summary>
      /// 就诊序号
      /// </summary>
      private Nullable<int> m_nVisitId=null;
      /// <summary>
      /// Nullable visit number. This class has only these two members of its own.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public Nullable<int> nVisitId
      {
          get { return m_nVisitId; }
          set { m_nVisitId = value; }
      }
      #endregion
  }
  /// <summary>
  /// 检验结果查询 具体子项目检验结果常量参数类
  /// </summary>

  [System.Runtime.Serialization.DataContractAttribute]
  public class IHDLabTestResultQry:IHDBaseInfo
  {
      #region 封装对外调用接口方法参数的属性
      /// <summary>
      /// 病患ID
      /// </summary>
      private string m_strPatientId = null;
      /// <summary>
      /// Patient ID for lab test-item queries, null by default.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public string strPatientId
      {
          get { return m_strPatientId; }
          set { m_strPatientId = value; }
      }
      /// <summary>
      /// 就诊序号
      /// </summary>
      private Nullable<int> m_nVisitId = null;
      /// <summary>
      /// Nullable visit number, with 0 distinct from unset.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public Nullable<int> nVisitId
      {
          get { return m_nVisitId; }
          set { m_nVisitId = value; }
      }
      /// <summary>
      /// 报告分组代码
      /// </summary>
      private string m_strReportItemCode = null;
      /// <summary>
      /// Report group code string, independent of strTestNo.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public string strReportItemCode
      {
          get { return m_strReportItemCode; }
          set { m_strReportItemCode = value; }
      }
      /// <summary>
      /// 报告状态
      /// </summary>
      private Nullable<IHDEnumLabResultStatus> m_eLabResultStatus = null;
      /// <summary>
      /// A nullable enum, so "no status filter" is expressible as null. It is serialized by enum
      /// member name.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public Nullable<IHDEnumLabResultStatus> eLabResultStatus
      {
          get { return m_eLabResultStatus; }
          set { m_eLabResultStatus = value; }
      }
      /// <summary>
      /// 检验申请序号
      /// </summary>
      private string m_strTestNo = null;
      /// <summary>
      /// Test request number kept as a string, so leading zeros survive.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public string strTestNo
      {
          get { return m_strTestNo; }
          set { m_strTestNo = value; }
      }
      /// <summary>
      /// 标本种类
      /// </summary>
      private string m_strSpecimen = null;
      /// <summary>
      /// Specimen type as free text, null by default.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public string strSpecimen 
      {
          get { return m_strSpecimen; }
          set { m_strSpecimen = value; }
      }
      #endregion
  }
  /// <summary>
  /// Billing-item query with an optional item-class enum plus code and name strings, all null by
  /// default and stored unchanged.
  /// </summary>
  [System.Runtime.Serialization.DataContractAttribute]
  public class IHDGetBillingQry : IHDBaseInfo
  {
      #region 封装对外调用接口方法参数的属性
      /// <summary>
      /// 医疗收费项目
      /// </summary>
      private Nullable<IHDEnumClinicItemClass> m_eClinicItemClass = null;
      /// <summary>
      /// Nullable enum, so the class can be left open. Renaming a member of IHDEnumClinicItemClass
      /// changes the serialized value.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public Nullable<IHDEnumClinicItemClass> eClinicItemClass
      {
          get { return m_eClinicItemClass; }
          set { m_eClinicItemClass = value; }
      }
            /// <summary>
      /// 项目代码
      /// </summary>
      private string m_strItemCode = null;
      /// <summary>
      /// Item code text, independent of the name below.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public string strItemCode
      {
          get { return m_strItemCode; }
          set { m_strItemCode = value; }
      }
            /// <summary>
      /// 项目名称
      /// </summary>
      private string m_strItemName = null;
      /// <summary>
      /// Item name text. No matching rule is defined in this class.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public string strItemName
      {
          get { return m_strItemName; }
          set { m_strItemName = value; }
      }
      #endregion
  }
  /// <summary>
  /// 健康档案生命体征查询需要参数组装
  /// </summary>
  [System.Runtime.Serialization.DataContractAttribute]
  public class IHDVitalSignsQry
  {
      #region 封装对外调用接口方法参数的属性
      /// <summary>
      /// 患者ID
      /// </summary>
      private string m_strPatientID = null;
      /// <summary>
      /// Another class with no base class, so only these five members are serialized. This one is
      /// the patient ID.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public string strPatientID
      {
          get { return m_strPatientID; }
          set { m_strPatientID = value; }
      }
      /// <summary>
      /// 就诊号
      /// </summary>
      private Nullable<int> m_nVisitID = null;
      /// <summary>
      /// Nullable visit number, with 0 distinct from unset.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public Nullable<int> nVisitID
      {
          get { return m_nVisitID; }
          set { m_nVisitID = value; }
      }
      /// <summary>
      /// 记录日期
      /// </summary>
      private Nullable<DateTime> m_dtRecodingDate = null;
      /// <summary>
      /// Carries a full DateTime even though it names a date. Any time-of-day part the caller sets
      /// is serialized with it, because nothing here truncates it.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public Nullable<DateTime> dtRecodingDate
      {
          get { return m_dtRecodingDate; }
          set { m_dtRecodingDate = value; }
      }
      /// <summary>
      /// 生命体征单元项目代码（多项之间用逗号分割），如果为空则为特征数据总表中的全部生命体征项目
      /// </summary>
      private string m_strVitalSigns = null;
      /// <summary>
      /// Kept as one string, with no splitting in this class. Two codes joined by a comma travel as
      /// that exact single text, and null or an empty string each remain as given.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public string strVitalSigns
      {
          get { return m_strVitalSigns; }
          set { m_strVitalSigns = value; }
      }
      /// <summary>
      /// 时间点（用于获取特定时间点的生命体征特征数据项目，常用于医嘱执行）为null时表示没有指定时间点
      /// </summary>
      private Nullable<DateTime> m_dtTimePoint = null;
      /// <summary>
      /// Independent of dtRecodingDate. Both may be set, and this class does not check that they
      /// fall on the same day.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute]
      public Nullable<DateTime> dtTimePoint
      {
          get { return m_dtTimePoint; }
          set { m_dtTimePoint = value; }
      }

      #endregion
  }
}
