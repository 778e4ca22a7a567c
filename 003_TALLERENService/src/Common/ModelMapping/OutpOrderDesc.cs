using System.Runtime.Serialization;

namespace ModelMapping
{
    /// <summary>
    /// 门诊医嘱主记录（暂存）（门诊医生诊疗服务传入）
    /// </summary>
    [DataContract]
    public class OutpOrderDesc
    {
        /// <summary>
        /// 病人ID
        /// </summary>
        [DataMember]
        public string PatientId { get; set; }

        /// <summary>
        /// 门诊次数
        /// </summary>
        [DataMember]
        public int? OutpId { get; set; }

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
        /// 处方标志
        /// </summary>
        [DataMember]
        public int? PrescIndicator { get; set; }

        /// <summary>
        /// 开单科室
        /// </summary>
        [DataMember]
        public string OrderedByDept { get; set; }

        /// <summary>
        /// 开单医生
        /// </summary>
        [DataMember]
        public string OrderedByDoctor { get; set; }
    }
}
