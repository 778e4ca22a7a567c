using System.Runtime.Serialization;

namespace ModelMapping
{
    /// <summary>
    /// 门诊医生助手记录（门诊医生诊疗服务传入）
    /// </summary>
    [DataContract]
    public class OutpDoctorAssistant
    {
        /// <summary>
        /// 就诊日期
        /// </summary>
        [DataMember]
        public System.DateTime? VisitDate { get; set; }

        /// <summary>
        /// 就诊号
        /// </summary>
        [DataMember]
        public int? VisitNo { get; set; }

        /// <summary>
        /// 病人ID
        /// </summary>
        [DataMember]
        public string PatientId { get; set; }

        /// <summary>
        /// 医生
        /// </summary>
        [DataMember]
        public string Doctor { get; set; }

        /// <summary>
        /// 助手
        /// </summary>
        [DataMember]
        public string Assistant { get; set; }
    }
}
