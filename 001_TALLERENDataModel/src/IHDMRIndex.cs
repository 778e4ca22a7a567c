/*
 * Represents one index entry for a medical-record front page as a data contract. It holds patient
 * and visit identifiers, a nullable status, where the record is stored (volume label and access
 * path), when it was last accessed and which doctor submitted it. The properties only pass values
 * through to private fields.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 病案首页索引的封装类
    /// </summary>
    [DataContract]
    public class IHDMRIndex : IHDBaseInfo
    {
        private string m_strPatientID; //病人id
        /// <summary>
        /// Spelled nVistiID in the contract as well; since DataMember sets no Name, renaming the
        /// property would change the serialized member name.
        /// </summary>
        private Nullable<int> m_nVistiID; //就诊次数
        /// <summary>
        /// Nullable enum: null means no status is set, which is distinct from every defined
        /// IHDEnumMRStatus value, including the one numbered 0.
        /// </summary>
        private Nullable<IHDEnumMRStatus> m_eMRStatus; //状态
        private string m_strStorageVolumeLabel; //存储卷标
        private string m_strAccessPath; //存取路径
        /// <summary>
        /// Nullable, so the time can be left unset as null instead of holding DateTime.MinValue.
        /// </summary>
        private Nullable<DateTime> m_dtLastAccessDateTime; //最后存取时间
        private string m_strSubmitDoctorID; //提交医生id

         /// <summary>
        /// 病人ID 
        /// </summary>
        [DataMember]
        public String strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }

        /// <summary>
        /// 就诊总次数 
        /// </summary>
        [DataMember]
        public Nullable<int> nVistiID
        {
            get { return m_nVistiID; }
            set { m_nVistiID = value; }
        }

        /// <summary>
        /// 状态 
        /// </summary>
        [DataMember]
        public Nullable<IHDEnumMRStatus> eMRStatus
        {
            get { return m_eMRStatus; }
            set { m_eMRStatus = value; }
        }

        /// <summary>
        /// 存储卷标 
        /// </summary>
        [DataMember]
        public string strStorageVolumeLabel
        {
            get { return m_strStorageVolumeLabel; }
            set { m_strStorageVolumeLabel = value; }
        }

        /// <summary>
        /// 存取路径 
        /// </summary>
        [DataMember]
        public string strAccessPath
        {
            get { return m_strAccessPath; }
            set { m_strAccessPath = value; }
        }

        /// <summary>
        /// 最后存取时间 
        /// </summary>
        [DataMember]
        public Nullable<DateTime> dtLastAccessDateTime
        {
            get { return m_dtLastAccessDateTime; }
            set { m_dtLastAccessDateTime = value; }
        }

        /// <summary>
        /// 提交医生ID 
        /// </summary>
        [DataMember]
        public string strSubmitDoctorID
        {
            get { return m_strSubmitDoctorID; }
            set { m_strSubmitDoctorID = value; }
        }
    }
}
