using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 病人就珍记录
    /// </summary>
    [DataContract(Name = "IHDPatVisitRecord")]
    public class IHDPatVisitRecord : IHDBaseInfo
    {
        /// <summary>
        /// 病人ID
        /// </summary>
        [DataMember]
        public string strPatientID;
        /// <summary>
        /// 就诊方式
        /// </summary>
        [DataMember]
        public string stringClinicOrHospitalized;
        /// <summary>
        /// 就诊索引
        /// </summary>
        [DataMember]
        public int? nVisitIDNO;
        /// <summary>
        /// 就诊时间
        /// </summary>
        [DataMember]
        public DateTime? dtAdmissionDateTime;
        /// <summary>
        /// 科室
        /// </summary>
        [DataMember]
        public string strDeptName;
        /// <summary>
        /// 临床诊断
        /// </summary>
        [DataMember]
        public string strDiagnosisDesc;
        /// <summary>
        /// 医院名称
        /// </summary>
        [DataMember]
        public string strHospitalName;
        /// <summary>
        /// 医院代码
        /// </summary>
        [DataMember]
        public string strHospitalCode;
        /// <summary>
        /// 出院日期
        /// </summary>
        [DataMember]
        public DateTime? dtDischargeDateTime;
    }
    /// <summary>
    /// 病人就珍信息列表
    /// </summary>
    [CollectionDataContract(Name = "IHDPatVisitRecordList", ItemName = "IHDPatVisitRecord")]
    public class IHDPatVisitRecordList : IHDList<IHDPatVisitRecord>
    { }
}
