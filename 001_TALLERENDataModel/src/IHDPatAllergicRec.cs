/*
 * Defines a patient allergy record and a list type for sending several together. A record holds
 * patient and visit keys, an outpatient number, the item tested, the ordering and performing staff
 * codes with their display names, the result and free text. Every value is a DataMember property
 * over a private field with no checks. Nullable numbers and dates stay null when not supplied.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// Serialized as a plain sequence of IHDPatAllergicRec elements through the
    /// CollectionDataContract attribute. The type declares no members of its own.
    /// </summary>
    [CollectionDataContract]
    public class IHDPatAllergicRecList : IHDList<IHDPatAllergicRec>
    {
    }

    /// <summary>
    /// 病人过敏记录对象类
    /// </summary> 
    [DataContract]
    public class IHDPatAllergicRec : IHDBaseInfo
    {
        /// <summary>         
        /// 门诊或住院
        /// </summary>
        private string m_strOutpOrInp;
        /// <summary>
        /// A free string, not an enum, so any value is accepted. Both nOutpID and nVisitId exist on
        /// the record, and nothing here clears one of them according to this value.
        /// </summary>
        [DataMember]
        public string strOutpOrInp
        {
            get { return m_strOutpOrInp; }
            set { m_strOutpOrInp = value; }
        }

        /// <summary>        
        /// 结果
        /// </summary>
        private string m_strResults;
        [DataMember]
        public string strResults
        {
            get { return m_strResults; }
            set { m_strResults = value; }
        }

        /// <summary>        
        /// 病人编号
        /// </summary>
        private string m_strPatientID;
        [DataMember]
        public string strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }

        /// <summary>        
        /// 日期
        /// </summary>
        private DateTime? m_dtRecDate;
        /// <summary>
        /// A nullable date that sits beside nItemNo. Nothing in the class makes a date and item
        /// number pair unique, so duplicates pass through unchanged.
        /// </summary>
        [DataMember]
        public DateTime? dtRecDate
        {
            get { return m_dtRecDate; }
            set { m_dtRecDate = value; }
        }

        /// <summary>        
        /// 序号
        /// </summary>
        private int? m_nItemNo;
        [DataMember]
        public int? nItemNo
        {
            get { return m_nItemNo; }
            set { m_nItemNo = value; }
        }

        /// <summary>        
        /// 姓名
        /// </summary>
        private string m_strName;
        [DataMember]
        public string strName
        {
            get { return m_strName; }
            set { m_strName = value; }
        }

        /// <summary>        
        /// 住院次数
        /// </summary>
        private int? m_nVisitId;
        /// <summary>
        /// Spelled nVisitId here, while IHDRemindCaption and the nursing record use nVisitID.
        /// Serialized names are case-sensitive, so values must be copied between these types by
        /// hand.
        /// </summary>
        [DataMember]
        public int? nVisitId
        {
            get { return m_nVisitId; }
            set { m_nVisitId = value; }
        }

        /// <summary>        
        /// 门诊病人流水号
        /// </summary>
        private int? m_nOutpID;
        [DataMember]
        public int? nOutpID
        {
            get { return m_nOutpID; }
            set { m_nOutpID = value; }
        }

        /// <summary>        
        /// 项目名称
        /// </summary>
        private string m_strItemName;
        [DataMember]
        public string strItemName
        {
            get { return m_strItemName; }
            set { m_strItemName = value; }
        }

        /// <summary>        
        /// 项目编码
        /// </summary>
        private string m_strItemCode;
        [DataMember]
        public string strItemCode
        {
            get { return m_strItemCode; }
            set { m_strItemCode = value; }
        }

        /// <summary>        
        /// 医师
        /// </summary>
        private string m_strDoctor;
        [DataMember]
        public string strDoctor
        {
            get { return m_strDoctor; }
            set { m_strDoctor = value; }
        }

        /// <summary>        
        /// 开单医师
        /// </summary>
        private string m_strOrderBy;
        [DataMember]
        public string strOrderBy
        {
            get { return m_strOrderBy; }
            set { m_strOrderBy = value; }
        }

        /// <summary>
        /// The name is set separately from strOrderBy. The class never derives one from the other,
        /// so the code can be present while the name is null, or the reverse.
        /// </summary>
        private string m_strOrderByName;
        [DataMember]
        public string strOrderByName
        {
            get { return m_strOrderByName; }
            set { m_strOrderByName = value; }
        }

        /// <summary>        
        /// 开试验操作者：
        /// </summary>
        private string m_strOperator;
        [DataMember]
        public string strOperator
        {
            get { return m_strOperator; }
            set { m_strOperator = value; }
        }

        /// <summary>        
        /// 结果查看:Performed by，结果调整:skin test performed by
        /// </summary>
        private string m_strPerformedBy;
        [DataMember]
        public string strPerformedBy
        {
            get { return m_strPerformedBy; }
            set { m_strPerformedBy = value; }
        }

        /// <summary>
        /// Like strOrderByName, this display name is independent of strPerformedBy and may disagree
        /// with it or be null.
        /// </summary>
        private string m_strPerformedByName;
        [DataMember]
        public string strPerformedByName
        {
            get { return m_strPerformedByName; }
            set { m_strPerformedByName = value; }
        }

        /// <summary>        
        /// 内容
        /// </summary>
        private string m_strContext;
        /// <summary>
        /// Free text, held exactly as given with no length or format check in this type.
        /// </summary>
        [DataMember]
        public string strContext
        {
            get { return m_strContext; }
            set { m_strContext = value; }
        }
    }
}
