/*
 * Reports one patient visit together with whether the patient is in hospital and a medical-record
 * status, as a data-contract object with plain get/set properties over private fields.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 病人以及住院状况
    /// </summary>
    [DataContract]
    public class IHDPatientAndMRInfo : IHDBaseInfo
    {
        /// <summary>
        /// 病人表示
        /// </summary>
        private string m_strPatientId;
        /// <summary>
        /// 就诊标识
        /// </summary>
        private Nullable<Int32> m_nVisitId;
        /// <summary>
        /// 是否在院
        /// </summary>
        private Nullable<Boolean> m_bInhosptail;

        /// <summary>
        /// Nullable enum, so a missing status is null rather than the enum's default member.
        /// </summary>
        private Nullable<IHDEnumMRIndexStatus> m_eMRStatus;

        /// <summary>
        /// 病人标识
        /// </summary>
        [DataMember]
        public string strPatientId
        {
            get { return m_strPatientId; }
            set { m_strPatientId = value; }
        }
        /// <summary>
        /// 就诊标识
        /// </summary>
        [DataMember]
        public Nullable<Int32> nVisitId
        {
            get { return m_nVisitId; }
            set { m_nVisitId = value; }
        }
        /// <summary>
        /// 是否在院
        /// </summary>
        [DataMember]
        public Nullable<Boolean> bInhosptail
        {
            // A Nullable<bool> has three states, true, false and null, and null must not be read
            // as false.
            get { return m_bInhosptail; }
            set { m_bInhosptail = value; }
        }

        [DataMember]
        public Nullable<IHDEnumMRIndexStatus> eMRStatus
        {
            get { return m_eMRStatus; }
            set { m_eMRStatus = value; }
        }

    }
}
