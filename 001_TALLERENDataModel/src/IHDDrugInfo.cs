/*
 * Carries descriptive reference text for one drug as a data contract: its names, pharmacological
 * action, indications, dosage, pharmacokinetics, adverse reactions, cautions and
 * contraindications. Every member is a string exposed through a [DataMember] property over a
 * private field, with no validation, so the serializer moves whatever text or null it is given.
 * The property names double as the serialized element names, so renaming one changes the contract.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 药品信息类
    /// </summary>
    [DataContract]
    public class IHDDrugInfo: IHDBaseInfo
    {
        /// <summary>
        /// strDrugCode is the one property that IHDDrugDict, IHDDrugStockInfo and this class all
        /// share by name. This class does not check it against either of them.
        /// </summary>
        private string m_strDrugCode;
        /// <summary>
        /// 药品编码
        /// </summary>
        [DataMember]
        public string strDrugCode
        {
            get { return m_strDrugCode; }
            set { m_strDrugCode = value; }
        }
        private string m_strDrugName;
        /// <summary>
        /// 药品名称
        /// </summary>
        [DataMember]
        public string strDrugName
        {
            get { return m_strDrugName; }
            set { m_strDrugName = value; }
        }
        private string m_strDrugEName;
        /// <summary>
        /// 药品英文名称
        /// </summary>
        [DataMember]
        public string strDrugEName
        {
            get { return m_strDrugEName; }
            set { m_strDrugEName = value; }
        }
        private string m_strAction;
        /// <summary>
        /// 药理作用
        /// </summary>
        [DataMember]
        public string strAction
        {
            get { return m_strAction; }
            set { m_strAction = value; }
        }
        private string m_strIndication;
        /// <summary>
        /// 适应症
        /// </summary>
        [DataMember]
        public string strIndication
        {
            get { return m_strIndication; }
            set { m_strIndication = value; }
        }
        /// <summary>
        /// Dosage is free text here, unlike the numeric dDosePerUnit in IHDDrugDict, so it cannot
        /// take part in calculations without first being parsed.
        /// </summary>
        private string m_strDosage;
        /// <summary>
        /// 剂量
        /// </summary>
        [DataMember]
        public string strDosage
        {
            get { return m_strDosage; }
            set { m_strDosage = value; }
        }
        private string m_strForm;
        /// <summary>
        /// 剂型
        /// </summary>
        [DataMember]
        public string strForm
        {
            get { return m_strForm; }
            set { m_strForm = value; }
        }
        /// <summary>
        /// Like every member of this class, this text has no length limit or format applied here
        /// and is stored exactly as assigned.
        /// </summary>
        private string m_strPharmacokinetics;
        /// <summary>
        /// 用药方法(药动学)
        /// </summary>
        [DataMember]
        public string strPharmacokinetics
        {
            get { return m_strPharmacokinetics; }
            set { m_strPharmacokinetics = value; }
        }
        private string m_strAdverseReaction;
        /// <summary>
        /// 不良反应
        /// </summary>
        [DataMember]
        public string strAdverseReaction
        {
            get { return m_strAdverseReaction; }
            set { m_strAdverseReaction = value; }
        }
        private string m_strAttention;
        /// <summary>
        /// 注意事项
        /// </summary>
        [DataMember]
        public string strAttention
        {
            get { return m_strAttention; }
            set { m_strAttention = value; }
        }
        private string m_strContraindication;
        /// <summary>
        /// 禁忌
        /// </summary>
        [DataMember]
        public string strContraindication
        {
            get { return m_strContraindication; }
            set { m_strContraindication = value; }
        }
    }
}
