/*
 * Carries only a patient identifier and a visit number as a data-contract object; neither property
 * checks its value, so a null or empty id and a null visit number are all accepted.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 病人表示和就诊标记
    /// </summary>
    [DataContract]
    public class IHDPatientAndVisitId:IHDBaseInfo
    {
        /// <summary>
        /// 病人标识
        /// </summary>
        private string m_strPatientId;
        /// <summary>
        /// 就诊标识
        /// </summary>
        private Nullable<Int32> m_nVisitId;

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
            // Nullable int, so a visit number of 0 is a real value, distinct from an unset null.
            get { return m_nVisitId; }
            set { m_nVisitId = value; }
        }
    }
}
