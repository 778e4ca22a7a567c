/*
 * Carries the online-request status for one patient visit as a data contract serialized through
 * System.Runtime.Serialization. Each marked property reads or writes its own private field with no
 * checks, so values pass through unchanged both ways.
 */
namespace TALLEREN.DataModel
{
    using System;
    using System.Runtime.Serialization;

    // ONLINE_REQUEST [联机_申请记录信息表]       
    [DataContract]
    public class IHDMROnLine : IHDBaseInfo
    {
        #region Define

        private string m_strPatientID;
        /// <summary>
        /// Nullable, so a missing visit number serializes as null instead of a misleading 0.
        /// </summary>
        private int? m_nVisitID;
        /// <summary>
        /// Null means no status was supplied. The setter takes any value of the enum type without a
        /// range check, including an integer cast that matches no named value.
        /// </summary>
        private IHDEnumMROnLineStatus? m_eStatus;
        private string m_strRequestDoctorID;
        private DateTime? m_dtRequestDateTime;
        #endregion Define

        #region AttributeSet
        /// <summary>
        /// 病人ID
        /// </summary>
        [DataMember]
        public string strPatientID
        {
            get { return this.m_strPatientID; }
            set { this.m_strPatientID = value; }
        }
        /// <summary>
        /// With no Name set on DataMember, the property name is the serialized member name, so
        /// renaming nVisitID breaks data exchanged under the old name.
        /// </summary>
        [DataMember]
        public int? nVisitID
        {
            get { return this.m_nVisitID; }
            set { this.m_nVisitID = value; }
        }
        /// <summary>
        /// 联机状态
        /// </summary>
        [DataMember]
        public IHDEnumMROnLineStatus? eStatus
        {
            get { return this.m_eStatus; }
            set { this.m_eStatus = value; }
        }
        /// <summary>
        /// 开单医生
        /// </summary>
        [DataMember]
        public string strRequestDoctorID
        {
            get { return this.m_strRequestDoctorID; }
            set { this.m_strRequestDoctorID = value; }
        }
        /// <summary>
        /// 开单医生时间
        /// </summary>
        [DataMember]
        public DateTime? dtRequestDateTime
        {
            get { return this.m_dtRequestDateTime; }
            set { this.m_dtRequestDateTime = value; }
        }
        #endregion AttributeSet
    }
}
