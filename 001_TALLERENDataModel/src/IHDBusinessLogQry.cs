/*
 * Carries the criteria for searching business event logs: user, computer, master and detail type,
 * a date range and a patient. Every criterion is a reference or a nullable value, so any of them
 * can be left unset. The class does nothing beyond plain field storage.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    public class IHDBusinessLogQry:IHDBaseInfo
    {
        private string m_strUserID;
        /// <summary>
        /// 用户id
        /// </summary>
        [DataMember]
        public string strUserID
        {
            get { return m_strUserID; }
            set { m_strUserID = value; }
        }
        private string m_strComputerID;
        /// <summary>
        /// 操作电脑物理地址
        /// </summary>
        [DataMember]
        public string strComputerID
        {
            get { return m_strComputerID; }
            set { m_strComputerID = value; }
        }
        /// <summary>
        /// Typed as an enum here, while the master log stores the same kind of value as int?, so
        /// comparing them requires converting one side.
        /// </summary>
        private IHDEnumBusinessMasterType? m_eBusinessMasterType;
        /// <summary>
        /// 操作类型
        /// </summary>
        [DataMember]
        public IHDEnumBusinessMasterType? eBusinessMasterType
        {
            get { return m_eBusinessMasterType; }
            set { m_eBusinessMasterType = value; }
        }
        private IHDEnumBusinessDetailType? m_eBusinessDetailType;
        /// <summary>
        /// 详情类型
        /// </summary>
        [DataMember]
        public IHDEnumBusinessDetailType? eBusinessDetailType
        {
            get { return m_eBusinessDetailType; }
            set { m_eBusinessDetailType = value; }
        }
        /// <summary>
        /// Nothing here enforces dtStartDate at or before dtEndDate; a start later than the end is
        /// stored as given.
        /// </summary>
        private DateTime? m_dtStartDate;
        /// <summary>
        /// 查询日志的开始日期
        /// </summary>
        [DataMember]
        public DateTime? dtStartDate
        {
            get { return m_dtStartDate; }
            set { m_dtStartDate = value; }
        }
        private DateTime? m_dtEndDate;
        /// <summary>
        /// 查询日志的结束日期
        /// </summary>
        [DataMember]
        public DateTime? dtEndDate
        {
            get { return m_dtEndDate; }
            set { m_dtEndDate = value; }
        }
        /// <summary>
        /// Named strPatientID, while the detail log spells its member strPtientId, so copying by
        /// member name will not link them.
        /// </summary>
        private string m_strPatientID;
        /// <summary>
        /// 病人id
        /// </summary>
        [DataMember]
        public string strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }
        
    }
}
