/*
 * Links a patient to a user as a data contract: the patient's ID and name, the user's login and
 * name, a validity window from dtStartDate to dtEndDate, a time switch and a validity value.
 * Nothing here checks the window against the current time or against eTimeSwitch, so deciding
 * whether a link is active is left to callers.
 */
using System;
using System.Runtime.Serialization; 

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 用户所辖病人 （[EI-S-102]病房） 基础字典
    /// </summary>
    [DataContract]
    public class IHDPatientOfUserInfo : IHDBaseInfo
    {

        #region 公共字段
        #region 私有成员
        private string m_strPatientID;
        /// <summary>
        /// 患者ID
        /// </summary>
        [DataMember]
        public string strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }
        private string m_strPatientName;
        /// <summary>
        /// 患者姓名
        /// </summary>
        [DataMember]
        public string strPatientName
        {
            get { return m_strPatientName; }
            set { m_strPatientName = value; }
        }
        private string m_strUserID;
        /// <summary>
        /// 用户登录名
        /// </summary>
        [DataMember]
        public string strUserID
        {
            get { return m_strUserID; }
            set { m_strUserID = value; }
        }
        private string m_strUserName;
        /// <summary>
        /// 用户姓名
        /// </summary>
        [DataMember]
        public string strUserName
        {
            get { return m_strUserName; }
            set { m_strUserName = value; }
        }
        /// <summary>
        /// Both ends of the window are nullable: null means that end was not supplied, and no check
        /// keeps the start before the end.
        /// </summary>
        private DateTime? m_dtStartDate;
        /// <summary>
        /// 生效日期
        /// </summary>
        [DataMember]
        public DateTime? dtStartDate
        {
            get { return m_dtStartDate; }
            set { m_dtStartDate = value; }
        }
        private DateTime? m_dtEndDate;
        /// <summary>
        /// 失效日期
        /// </summary>
        [DataMember]
        public DateTime? dtEndDate
        {
            get { return m_dtEndDate; }
            set { m_dtEndDate = value; }
        }
        /// <summary>
        /// Unlike the other members, eTimeSwitch and nValid are not nullable. An unset instance
        /// therefore reports the enum's zero member and 0 rather than null, and an unset value
        /// cannot be told apart from one set to zero.
        /// </summary>
        private IHDEnumTimeSwitch m_eTimeSwitch;
        /// <summary>
        /// 时段开关
        /// </summary>
        [DataMember]
        public IHDEnumTimeSwitch eTimeSwitch
        {
            get { return m_eTimeSwitch; }
            set { m_eTimeSwitch = value; }
        }
        private int m_nValid;
        /// <summary>
        /// 有效性
        /// </summary>
        [DataMember]
        public int nValid
        {
            get { return m_nValid; }
            set { m_nValid = value; }
        }
        #endregion
        #endregion
    }
}
