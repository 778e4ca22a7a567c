/*
 * Carries one blood bag record between callers: patient and department identity, the patient's ABO
 * and Rh groups, donor details, component and volume, and the dates the bag was gathered and
 * issued. Each value sits in a private field behind a plain property with no validation, and only
 * the properties are marked for serialization. Because [DataContract] gives no Name, the contract
 * name is the class name, so renaming the class changes the wire name. No member sets IsRequired,
 * so an incoming message that omits an element leaves that property null instead of failing.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 血袋信息
    /// </summary>
    [DataContract]
    public class IHDBloodRecInfo : IHDBaseInfo
    {
        /// <summary>
        /// Backing fields are not serialized themselves; the DataContractSerializer reads and
        /// writes them only through the [DataMember] properties, whose names become the element
        /// names.
        /// </summary>
        private string m_strPatientID;
        private string m_strBloodID;
        private string m_strPatientName;
        private string m_strDeptCode;
        private string m_strDeptName;
        private string m_strPatBloodGroup;
        private string m_strRH;
        private string m_strDonorName;
        private string m_strDonorWorkUnit;
        /// <summary>
        /// Age is held as text, so nothing here checks that it is numeric or in range.
        /// </summary>
        private string m_strAge;
        private string m_strSex;
        private string m_strBloodType;
        /// <summary>
        /// Nullable dates and numbers let a record leave them unknown; a null is written as a nil
        /// element and read back as null.
        /// </summary>
        private DateTime? m_dtBloodGatherDate;
        /// <summary>
        /// Capacity is a double?, so fractional volumes are kept, and this class enforces no upper
        /// limit.
        /// </summary>
        private double? m_dBloodCapacity;
        private string m_strBloodSource;
        private string m_strBloodOutID;
        private DateTime? m_dtBloodOutDate;

        /// <summary>
        /// 住院号
        /// </summary>
        [DataMember]
        public string strPatientID
        {
            // The setter stores the value as given; empty strings and null are both accepted and
            // stay distinct on the wire.
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }
        /// <summary>
        /// 血袋编号
        /// </summary>
        [DataMember]
        public string strBloodID
        {
            // Members without an Order are written in alphabetical order of their names, so
            // renaming a property also moves its element within the serialized record.
            get { return m_strBloodID; }
            set { m_strBloodID = value; }
        }
        /// <summary>
        /// 姓名
        /// </summary>
        [DataMember]
        public string strPatientName
        {
            get { return m_strPatientName; }
            set { m_strPatientName = value; }
        }
        /// <summary>
        /// 住院科室
        /// </summary>
        [DataMember]
        public string strDeptCode
        {
            get { return m_strDeptCode; }
            set { m_strDeptCode = value; }
        }
        /// <summary>
        /// 住院科室名称
        /// </summary>
        [DataMember]
        public string strDeptName
        {
            get { return m_strDeptName; }
            set { m_strDeptName = value; }
        }
        /// <summary>
        /// ABO血型
        /// </summary>
        [DataMember]
        public string strPatBloodGroup
        {
            get { return m_strPatBloodGroup; }
            set { m_strPatBloodGroup = value; }
        }
        /// <summary>
        /// Rh血型
        /// </summary>
        [DataMember]
        public string strRH
        {
            get { return m_strRH; }
            set { m_strRH = value; }
        }
        /// <summary>
        /// 供血者姓名
        /// </summary>
        [DataMember]
        public string strDonorName
        {
            get { return m_strDonorName; }
            set { m_strDonorName = value; }
        }
        /// <summary>
        /// 供血者单位
        /// </summary>
        [DataMember]
        public string strDonorWorkUnit
        {
            get { return m_strDonorWorkUnit; }
            set { m_strDonorWorkUnit = value; }
        }
        /// <summary>
        /// 供血者年龄
        /// </summary>
        [DataMember]
        public string strAge
        {
            get { return m_strAge; }
            set { m_strAge = value; }
        }
        /// <summary>
        /// 性别
        /// </summary>
        [DataMember]
        public string strSex
        {
            get { return m_strSex; }
            set { m_strSex = value; }
        }
        /// <summary>
        /// 成分
        /// </summary>
        [DataMember]
        public string strBloodType
        {
            get { return m_strBloodType; }
            set { m_strBloodType = value; }
        }
        /// <summary>
        /// 采集日期
        /// </summary>
        [DataMember]
        public DateTime? dtBloodGatherDate
        {
            get { return m_dtBloodGatherDate; }
            set { m_dtBloodGatherDate = value; }
        }
        /// <summary>
        /// 最大容量
        /// </summary>
        [DataMember]
        public double? dBloodCapacity
        {
            get { return m_dBloodCapacity; }
            set { m_dBloodCapacity = value; }
        }
        /// <summary>
        /// 来源
        /// </summary>
        [DataMember]
        public string strBloodSource
        {
            get { return m_strBloodSource; }
            set { m_strBloodSource = value; }
        }
        /// <summary>
        /// 血袋输出记录编号
        /// </summary>
        [DataMember]
        public string strBloodOutID
        {
            get { return m_strBloodOutID; }
            set { m_strBloodOutID = value; }
        }
        /// <summary>
        /// 输入日期
        /// </summary>
        [DataMember]
        public DateTime? dtBloodOutDate
        {
            get { return m_dtBloodOutDate; }
            set { m_dtBloodOutDate = value; }
        }
    }
}
