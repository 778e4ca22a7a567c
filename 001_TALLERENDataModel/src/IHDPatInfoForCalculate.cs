/*
 * Carries an inpatient's basic details: identifiers, bed, diagnosis, name, sex, birth date, charge
 * type, total costs and an inpatient number, plus a named collection for lists of patients. All
 * ten members are required data members with pass-through properties. The class computes nothing,
 * so dTotalCosts is whatever the sender supplied.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 住院病人基础信息信息类（网页）
    /// </summary>
    [DataContract(Name = "IHDPatInfoForCalculate")]
    public class IHDPatInfoForCalculate : IHDBaseInfo
    {
        private string m_strPatientId;//病人编码
        private int? m_nVisitId; //就诊序号
        /// <summary>
        /// The bed number is an int?, so only whole numbers fit; a bed label with letters cannot be
        /// stored here.
        /// </summary>
        private int? m_nBedNo; //病床号
        private string m_strDiagnosis;//诊断
        private string m_strName;//病人姓名
        private string m_strSex;//性别
        /// <summary>
        /// A nullable birth date; no age is derived in this class, so callers must handle null
        /// before computing one.
        /// </summary>
        private DateTime? m_dtDateOfBirth;//出生日期
        private string m_strChargeType;//病人性质（自费、保险等）
        /// <summary>
        /// A double? total, so the rounding caveats of binary floating point apply when it is
        /// compared with a sum of charge lines.
        /// </summary>
        private double? m_dTotalCosts; //总费用
        /// <summary>
        /// A text field held apart from the int? m_nVisitId; the class does not link or check the
        /// two.
        /// </summary>
        private string m_strInpNo;

        /// <summary>
        /// 病人编码
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strPatientId
        {
            get { return m_strPatientId; }
            set { m_strPatientId = value; }
        }
        /// <summary>
        /// 就诊序号
        /// </summary>
        [DataMember(IsRequired = true)]
        public int? nVisitId
        {
            get { return m_nVisitId; }
            set { m_nVisitId = value; }
        }
        /// <summary>
        /// 病床号
        /// </summary>
        [DataMember(IsRequired = true)]
        public int? nBedNo
        {
            get { return m_nBedNo; }
            set { m_nBedNo = value; }
        }
        /// <summary>
        /// 诊断
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strDiagnosis
        {
            get { return m_strDiagnosis; }
            set { m_strDiagnosis = value; }
        }
        /// <summary>
        /// 病人姓名
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strName
        {
            get { return m_strName; }
            set { m_strName = value; }
        }
        /// <summary>
        /// 性别
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strSex
        {
            get { return m_strSex; }
            set { m_strSex = value; }
        }
        /// <summary>
        /// 出生日期
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime? dtDateOfBirth
        {
            get { return m_dtDateOfBirth; }
            set { m_dtDateOfBirth = value; }
        }
        /// <summary>
        /// 病人性质（自费、保险等）
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strChargeType
        {
            get { return m_strChargeType; }
            set { m_strChargeType = value; }
        }
        /// <summary>
        /// 总费用
        /// </summary>
        [DataMember(IsRequired = true)]
        public double? dTotalCosts
        {
            get { return m_dTotalCosts; }
            set { m_dTotalCosts = value; }
        }
        /// <summary>
        /// 就诊号
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strInpNo
        {
            get { return m_strInpNo; }
            set { m_strInpNo = value; }
        }
    }

    /// <summary>
    /// 住院病人基础信息列表类（网页）
    /// </summary>
    [CollectionDataContract(Name = "IHDPatInfoForCalculateList", ItemName = "IHDPatInfoForCalculate")]
    public class IHDPatInfoForCalculateList : IHDList<IHDPatInfoForCalculate>
    {
        /// <summary>
        /// The parameterless constructor the serializer uses to create the collection before adding
        /// deserialized items.
        /// </summary>
        public IHDPatInfoForCalculateList() { }
    }
}
