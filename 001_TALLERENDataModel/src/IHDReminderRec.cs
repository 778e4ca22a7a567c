/*
 * Defines a reminder attached to a patient visit record, holding patient and visit IDs, an item
 * number, reminder date, text, operator and entry time, plus its collection type declared ahead of
 * it. Each property stores straight into its field. Every property is a required data member, so a
 * message missing any element fails to deserialize.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 历史信息集合
    /// </summary>
    [CollectionDataContract(Name = "IHDReminderRecList", ItemName = "IHDReminderRec")]
    public class IHDReminderRecList : IHDList<IHDReminderRec>
    {
        /// <summary>
        /// The parameterless constructor the serializer needs to create the collection before it
        /// adds each deserialized reminder.
        /// </summary>
        public IHDReminderRecList() { }
    }

    /// <summary>
    /// 历史记录（如手术通知单）中的提醒对象
    /// </summary>
    [DataContract(Name = "IHDReminderRec")]
    public class IHDReminderRec : IHDBaseInfo
    {
        private string m_strPatientID;    // 病人ID
        private int? m_nVisitID;    // 病人就诊ID
        private int? m_nItemNo;    // 检验记录中项目号
        /// <summary>
        /// Two separate timestamps are kept, this one and m_dtEnterDateTime; nothing here sets
        /// either automatically or keeps them in order.
        /// </summary>
        private DateTime? m_dtReminderDate;    // 录入时间
        private string m_strContext;    // 提示内容
        private string m_strOperator;    // 录入人
        private DateTime? m_dtEnterDateTime;    // 录入日期时间

        /// <summary>
        /// 病人ID
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strPatientID
        {
            // Setters are listed before getters, which has no effect; the this. prefix only
            // qualifies the field.
            set { this.m_strPatientID = value; }
            get { return this.m_strPatientID; }
        }
        /// <summary>
        /// 病人就诊ID
        /// </summary>
        [DataMember(IsRequired = true)]
        public int? nVisitID
        {
            set { this.m_nVisitID = value; }
            get { return this.m_nVisitID; }
        }
        /// <summary>
        /// 检验记录中项目号
        /// </summary>
        [DataMember(IsRequired = true)]
        public int? nItemNo
        {
            set { this.m_nItemNo = value; }
            get { return this.m_nItemNo; }
        }
        /// <summary>
        /// 录入时间
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime? dtReminderDate
        {
            set { this.m_dtReminderDate = value; }
            get { return this.m_dtReminderDate; }
        }
        /// <summary>
        /// 提示内容
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strContext
        {
            set { this.m_strContext = value; }
            get { return this.m_strContext; }
        }
        /// <summary>
        /// 录入人
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strOperator
        {
            set { this.m_strOperator = value; }
            get { return this.m_strOperator; }
        }
        /// <summary>
        /// 录入日期时间
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime? dtEnterDateTime
        {
            set { this.m_dtEnterDateTime = value; }
            get { return this.m_dtEnterDateTime; }
        }
    }
}
