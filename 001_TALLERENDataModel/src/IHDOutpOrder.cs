/*
 * Holds one outpatient visit order as a data contract: patient ID, visit number, serial number,
 * visit date, ordering department, treating doctor and order time. Each property stores and
 * returns its value unchanged, with no checks.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{    
    /// <summary>
    /// 门诊-门诊就诊表(包含两表:CLINIC_ORDER, CLINIC_ORDERSTD)
    /// </summary>
    [DataContract]
    public class IHDOutpOrder : IHDBaseInfo
    {
        private string m_strPatientID;
        /// <summary>
        /// 病人唯一号
        /// </summary>
        [DataMember]
        public string strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }

        /// <summary>
        /// Nullable, so "not set" stays distinct from visit 0.
        /// </summary>
        private int? m_nVisitNO;
        /// <summary>
        /// 就诊次数
        /// </summary>
        [DataMember]
        public int? nVisitNO
        {
            get { return m_nVisitNO; }
            set { m_nVisitNO = value; }
        }

        /// <summary>
        /// The serial number is a string and is not parsed or checked here.
        /// </summary>
        private string m_strSerialNO;
        /// <summary>
        /// 门诊流水号
        /// </summary>
        [DataMember]
        public string strSerialNO
        {
            get { return m_strSerialNO; }
            set { m_strSerialNO = value; }
        }

        /// <summary>
        /// This visit date and the order time below are separate nullable values; nothing here
        /// requires the order time to fall on the visit date.
        /// </summary>
        private DateTime? m_dtVisitDate;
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
        /// The ordering department and the doctor are plain strings, so codes and names are not
        /// validated.
        /// </summary>
        private string m_strOrderedBy;
        /// <summary>
        /// 开单科室
        /// </summary>
        [DataMember]
        public string strOrderedBy
        {
            get { return m_strOrderedBy; }
            set { m_strOrderedBy = value; }
        }

        private string m_strDoctor;
        /// <summary>
        /// 经治医生
        /// </summary>
        [DataMember]
        public string strDoctor
        {
            get { return m_strDoctor; }
            set { m_strDoctor = value; }
        }

        private DateTime? m_dtOrderDate;
        /// <summary>
        /// 开单时间
        /// </summary>
        [DataMember]
        public DateTime? dtOrderDate
        {
            get { return m_dtOrderDate; }
            set { m_dtOrderDate = value; }
        }
    }
}
