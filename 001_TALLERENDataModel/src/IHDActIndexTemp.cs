/*
 * Defines a serializable activity index entry and a matching collection type. Each value lives in
 * a nullable or reference-typed private field behind a plain get/set property, so null means a
 * value was never set rather than a default such as 0 or DateTime.MinValue. Properties marked
 * [DataMember] form the contract that DataContractSerializer reads and writes under their property
 * names. Two extra properties without that attribute, strPatientID and eActOperatorID, give second
 * names to fields already in the contract. The list class only fixes the element type so the
 * collection itself can be serialized as a contract type.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 活动索引数据
    /// </summary>
    [DataContract]
    public class IHDActIndexTemp : IHDBaseInfo
    {
        /// <summary>
        /// Nullable 64-bit key; a newly built entry keeps null here until a value is assigned, so
        /// callers test HasValue rather than comparing with 0.
        /// </summary>
        private long? m_lSerialNo;
        /// <summary>
        /// Class, subclass and code are three independent strings; nothing in this class checks
        /// that a subclass belongs to its class or that any of them is non-empty.
        /// </summary>
        private string m_strActClassCode;
        private string m_strActSubClassCode;
        private string m_strActCode;
        private string m_strActDepict;
        /// <summary>
        /// The start, record, last-modified, visit and end times are all DateTime?, so a missing
        /// time stays null and nothing here orders them; for example, an end time earlier than the
        /// start time is stored as given.
        /// </summary>
        private DateTime? m_dtActTime;
        private DateTime? m_dtActRecordTime;
        /// <summary>
        /// The field and its property are spelled with "Ac" rather than "Act"; since the property
        /// name is the serialized member name, renaming it would change the contract.
        /// </summary>
        private DateTime? m_dtAcLastModifyTime;
        private string m_strSubjectId;
        private string m_strSubject;
        /// <summary>
        /// Backing field shared by strObjectId and strPatientID, so writing through either property
        /// changes what the other returns.
        /// </summary>
        private string m_strObjectId;
        private string m_strObject;
        private string m_strActLocation;
        /// <summary>
        /// The three index strings and the three query index strings further down are stored as
        /// given, with no check on length or content.
        /// </summary>
        private string m_strIndex1;
        private string m_strIndex2;
        private string m_strIndex3;
        /// <summary>
        /// Nullable int, so an entry with no visit number holds null instead of 0.
        /// </summary>
        private int? m_nVisitID;
        private DateTime? m_dtVisitDate;
        private string m_strActStatusCode;
        private string m_strActStatusDepict;
        private string m_strActTitle;
        private string m_strActKeyWord;
        private DateTime? m_dtActEndTime;
        /// <summary>
        /// Single backing field for both eActOperatorId and eActOperatorID; being a nullable enum,
        /// null means no operation code was set, which differs from the enum's zero value.
        /// </summary>
        private IHDEnumActOperatorID? m_eActOperatorId;
        private string m_strActClientId;
        private string m_strQryIndex1;
        private string m_strQryIndex2;
        private string m_strQryIndex3;

        /// <summary>
        /// 流水号，主键
        /// </summary>
        [DataMember]
        public long? lSerialNo
        {
            // Plain pass-through accessors; no property in this class validates or normalizes what
            // it is given.
            get { return m_lSerialNo; }
            set { m_lSerialNo = value; }
        }
        /// <summary>
        /// 活动类型
        /// </summary>
        [DataMember]
        public string strActClassCode
        {
            get { return m_strActClassCode; }
            set { m_strActClassCode = value; }
        }
        /// <summary>
        /// 活动子类
        /// </summary>
        [DataMember]
        public string strActSubClassCode
        {
            get { return m_strActSubClassCode; }
            set { m_strActSubClassCode = value; }
        }
        /// <summary>
        /// 活动编码
        /// </summary>
        [DataMember]
        public string strActCode
        {
            get { return m_strActCode; }
            set { m_strActCode = value; }
        }
        /// <summary>
        /// 活动描述
        /// </summary>
        [DataMember]
        public string strActDepict
        {
            get { return m_strActDepict; }
            set { m_strActDepict = value; }
        }
        /// <summary>
        /// 活动开始时间
        /// </summary>
        [DataMember]
        public DateTime? dtActTime
        {
            get { return m_dtActTime; }
            set { m_dtActTime = value; }
        }
        /// <summary>
        /// 活动记录时间
        /// </summary>
        [DataMember]
        public DateTime? dtActRecordTime
        {
            get { return m_dtActRecordTime; }
            set { m_dtActRecordTime = value; }
        }
        /// <summary>
        /// 最后修改时间
        /// </summary>
        [DataMember]
        public DateTime? dtAcLastModifyTime
        {
            get { return m_dtAcLastModifyTime; }
            set { m_dtAcLastModifyTime = value; }
        }
        /// <summary>
        /// 活动主体标识
        /// </summary>
        [DataMember]
        public string strSubjectId
        {
            get { return m_strSubjectId; }
            set { m_strSubjectId = value; }
        }
        /// <summary>
        /// 活动主体描述
        /// </summary>
        [DataMember]
        public string strSubject
        {
            get { return m_strSubject; }
            set { m_strSubject = value; }
        }
        /// <summary>
        /// 病人ID：订单服务用的名字，同 strObjectId
        /// </summary>
        public string strPatientID
        {
            // Alias over m_strObjectId with no [DataMember], so it never appears in the serialized
            // form; a value set here travels only under the name strObjectId.
            get { return m_strObjectId; }
            set { m_strObjectId = value; }
        }
        /// <summary>
        /// 活动作用对象的标识
        /// </summary>
        [DataMember]
        public string strObjectId
        {
            // Reads and writes the same field as strPatientID, so the two properties always return
            // the same value.
            get { return m_strObjectId; }
            set { m_strObjectId = value; }
        }
        /// <summary>
        /// 活动作用对象的描述
        /// </summary>
        [DataMember]
        public string strObject
        {
            get { return m_strObject; }
            set { m_strObject = value; }
        }
        /// <summary>
        /// 活动地点
        /// </summary>
        [DataMember]
        public string strActLocation
        {
            get { return m_strActLocation; }
            set { m_strActLocation = value; }
        }
        /// <summary>
        /// 索引1
        /// </summary>
        [DataMember]
        public string strIndex1
        {
            get { return m_strIndex1; }
            set { m_strIndex1 = value; }
        }
        /// <summary>
        /// 索引2
        /// </summary>
        [DataMember]
        public string strIndex2
        {
            get { return m_strIndex2; }
            set { m_strIndex2 = value; }
        }
        /// <summary>
        /// 索引3
        /// </summary>
        [DataMember]
        public string strIndex3
        {
            get { return m_strIndex3; }
            set { m_strIndex3 = value; }
        }
        /// <summary>
        /// 就诊次数
        /// </summary>
        [DataMember]
        public int? nVisitID
        {
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }
        /// <summary>
        /// 就诊日期
        /// </summary>
        [DataMember]
        public DateTime? dtVisitDate
        {
            get { return m_dtVisitDate; }
            set { m_dtVisitDate = value; }
        }
        /// <summary>
        /// 活动状态代码
        /// </summary>
        [DataMember]
        public string strActStatusCode
        {
            get { return m_strActStatusCode; }
            set { m_strActStatusCode = value; }
        }
        /// <summary>
        /// 活动状态描述
        /// </summary>
        [DataMember]
        public string strActStatusDepict
        {
            get { return m_strActStatusDepict; }
            set { m_strActStatusDepict = value; }
        }
        /// <summary>
        /// 活动标题
        /// </summary>
        [DataMember]
        public string strActTitle
        {
            get { return m_strActTitle; }
            set { m_strActTitle = value; }
        }
        /// <summary>
        /// 关键字
        /// </summary>
        [DataMember]
        public string strActKeyWord
        {
            get { return m_strActKeyWord; }
            set { m_strActKeyWord = value; }
        }
        /// <summary>
        /// 活动结束时间
        /// </summary>
        [DataMember]
        public DateTime? dtActEndTime
        {
            get { return m_dtActEndTime; }
            set { m_dtActEndTime = value; }
        }
        /// <summary>
        /// 活动操作代码：订单服务用的名字，同 eActOperatorId
        /// </summary>
        public IHDEnumActOperatorID? eActOperatorID
        {
            // Second name over m_eActOperatorId, differing from eActOperatorId only in the case of
            // its last letter; it has no [DataMember], so only eActOperatorId is written to or
            // read from the contract.
            get { return m_eActOperatorId; }
            set { m_eActOperatorId = value; }
        }
        /// <summary>
        /// 活动操作代码
        /// </summary>
        [DataMember]
        public IHDEnumActOperatorID? eActOperatorId
        {
            // Contract-visible accessor for the operation code; setting it also changes what
            // eActOperatorID returns.
            get { return m_eActOperatorId; }
            set { m_eActOperatorId = value; }
        }
        /// <summary>
        /// 活动对应的客户端标识
        /// </summary>
        [DataMember]
        public string strActClientId
        {
            // Client identifier is kept as a plain string and not tied to any other member of the
            // entry.
            get { return m_strActClientId; }
            set { m_strActClientId = value; }
        }
        /// <summary>
        /// 查询索引1
        /// </summary>
        [DataMember]
        public string strQryIndex1
        {
            get { return m_strQryIndex1; }
            set { m_strQryIndex1 = value; }
        }
        /// <summary>
        /// 查询索引2
        /// </summary>
        [DataMember]
        public string strQryIndex2
        {
            get { return m_strQryIndex2; }
            set { m_strQryIndex2 = value; }
        }
        /// <summary>
        /// 查询索引3
        /// </summary>
        [DataMember]
        public string strQryIndex3
        {
            get { return m_strQryIndex3; }
            set { m_strQryIndex3 = value; }
        }
    }

    /// <summary>
    /// 活动索引数据列表
    /// </summary>
    [CollectionDataContract]
    public class IHDActIndexTempList : IHDList<IHDActIndexTemp>
    {}
}
