/*
 * Bundles a surgical patient's identity, bed and diagnosis with one nested operation item, for
 * exchange as a data contract. IHDPatOperationOrderList carries several such orders. The nested
 * IHDOperation is serialized as part of this object through clsOperation. The other properties
 * pass their private fields through unchanged.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 病人手术医嘱信息
    /// </summary>
    [DataContract]
    public class IHDPatOperationOrder: IHDBaseInfo
    {
        private string m_strSex;
        /// <summary>
        /// 手术患者性别
        /// </summary>
        [DataMember]
        public string strSex
        {
            get { return m_strSex; }
            set { m_strSex = value; }
        }
        /// <summary>
        /// nAge and dtDateOfBirth are stored independently, and neither is computed from the other,
        /// so they can disagree.
        /// </summary>
        private int? m_nAge;
        /// <summary>
        /// 患者年龄
        /// </summary>
        [DataMember]
        public int? nAge
        {
            get { return m_nAge; }
            set { m_nAge = value; }
        }
        private DateTime? m_dtDateOfBirth;
        /// <summary>
        /// 出生日期
        /// </summary>
        [DataMember]
        public DateTime? dtDateOfBirth
        {
            get { return m_dtDateOfBirth; }
            set { m_dtDateOfBirth = value; }
        }
        private string m_strInpNo;
        /// <summary>
        /// 住院号
        /// </summary>
        [DataMember]
        public string strInpNo
        {
            get { return m_strInpNo; }
            set { m_strInpNo = value; }
        }
        /// <summary>
        /// The bed number is an int? and the bed label a free string. Neither is derived from the
        /// other.
        /// </summary>
        private int? m_nBedNo;
        /// <summary>
        /// 床号
        /// </summary>
        [DataMember]
        public int? nBedNo
        {
            get { return m_nBedNo; }
            set { m_nBedNo = value; }
        }
        private string m_strBedLabel;
        /// <summary>
        /// 床标签
        /// </summary>
        [DataMember]
        public string strBedLabel
        {
            get { return m_strBedLabel; }
            set { m_strBedLabel = value; }
        }
        private string m_strName;
        /// <summary>
        /// 姓名
        /// </summary>
        [DataMember]
        public string strName
        {
            get { return m_strName; }
            set { m_strName = value; }
        }
        private string m_strDiagnosis;
        /// <summary>
        /// 诊断
        /// </summary>
        [DataMember]
        public string strDiagnosis
        {
            get { return m_strDiagnosis; }
            set { m_strDiagnosis = value; }
        }
        /// <summary>
        /// The initializer gives a newly constructed object an empty IHDOperation. The data
        /// contract serializer runs neither field initializers nor constructors when deserializing,
        /// so after a round trip this is null if the payload omits it. The setter also accepts
        /// null.
        /// </summary>
        private IHDOperation m_clsOperation = new IHDOperation();
        /// <summary>
        /// 手术项信息
        /// </summary>
        [DataMember]
        public IHDOperation clsOperation
        {
            get { return m_clsOperation; }
            set { m_clsOperation = value; }
        }
    }
}
