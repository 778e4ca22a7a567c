/*
 * Holds one entry of the drug dictionary for exchange as a data contract, and IHDDrugDictList
 * carries several of them as a collection. The data contract serializer reads and writes only the
 * properties marked [DataMember]. Each property just stores into or returns its private backing
 * field, with no checks or conversions, so null, empty or out-of-range values pass through as
 * given. No Name is set on any member, so the property and class names themselves become the
 * serialized names. Renaming any of them stops matching with the other side of the exchange.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 药品字典定义
    /// </summary>
    [DataContract]
    public class IHDDrugDict: IHDBaseInfo
    {
        /// <summary>
        /// The backing fields carry no [DataMember], so the serializer goes through the properties
        /// instead. The field names can change freely, but the property names cannot.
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
        private string m_strDrugSpec;
        /// <summary>
        /// 药品规格
        /// </summary>
        [DataMember]
        public string strDrugSpec
        {
            get { return m_strDrugSpec; }
            set { m_strDrugSpec = value; }
        }
        private string m_strUnits;
        /// <summary>
        /// 计价单位
        /// </summary>
        [DataMember]
        public string strUnits
        {
            get { return m_strUnits; }
            set { m_strUnits = value; }
        }
        private string m_strDrugForm;
        /// <summary>
        /// 剂型编码
        /// </summary>
        [DataMember]
        public string strDrugForm
        {
            get { return m_strDrugForm; }
            set { m_strDrugForm = value; }
        }
        private string m_strToxiProperty;
        /// <summary>
        /// 药品特性。特殊药品、贵重药品、外用药品
        /// </summary>
        [DataMember]
        public string strToxiProperty
        {
            get { return m_strToxiProperty; }
            set { m_strToxiProperty = value; }
        }
        /// <summary>
        /// Nullable, so an unknown dose stays null rather than reading as 0. Check HasValue before
        /// arithmetic, because a null operand makes a lifted expression such as dDosePerUnit * 2
        /// null as well.
        /// </summary>
        private double? m_dDosePerUnit;
        /// <summary>
        /// 单次剂量
        /// </summary>
        [DataMember]
        public double? dDosePerUnit
        {
            get { return m_dDosePerUnit; }
            set { m_dDosePerUnit = value; }
        }
        private string m_strDoseUnits;
        /// <summary>
        /// 剂量单位
        /// </summary>
        [DataMember]
        public string strDoseUnits
        {
            get { return m_strDoseUnits; }
            set { m_strDoseUnits = value; }
        }
        /// <summary>
        /// This class gives the indicator values no meaning and accepts any int or null.
        /// </summary>
        private int? m_nDrugIndicator;
        /// <summary>
        /// 药品标识
        /// </summary>
        [DataMember]
        public int? nDrugIndicator
        {
            get { return m_nDrugIndicator; }
            set { m_nDrugIndicator = value; }
        }
        private string m_strInputCode;
        /// <summary>
        /// 助记符
        /// </summary>
        [DataMember]
        public string strInputCode
        {
            get { return m_strInputCode; }
            set { m_strInputCode = value; }
        }
        private string m_strAdministration;
        /// <summary>
        /// 使用标志
        /// </summary>
        [DataMember]
        public string strAdministration
        {
            get { return m_strAdministration; }
            set { m_strAdministration = value; }
        }
        private string m_strFrequency;
        /// <summary>
        /// 频次
        /// </summary>
        [DataMember]
        public string strFrequency
        {
            get { return m_strFrequency; }
            set { m_strFrequency = value; }
        }
        private string m_strNotes;
        /// <summary>
        /// 备注
        /// </summary>
        [DataMember]
        public string strNotes
        {
            get { return m_strNotes; }
            set { m_strNotes = value; }
        }
        /// <summary>
        /// Typed double? here while IHDDrugStockInfo.dPerAmount is decimal?, so copying between the
        /// two needs an explicit cast such as (decimal?)dPerAmount. That cast throws
        /// OverflowException for values beyond decimal's range of about 7.9e28.
        /// </summary>
        private double? m_dPerAmount;
        /// <summary>
        /// 按年龄算剂量的数量
        /// </summary>
        [DataMember]
        public double? dPerAmount
        {
            get { return m_dPerAmount; }
            set { m_dPerAmount = value; }
        }
        private string m_strMemos;
        /// <summary>
        /// 药典凭证号及其它描述
        /// </summary>
        [DataMember]
        public string strMemos
        {
            get { return m_strMemos; }
            set { m_strMemos = value; }
        }
    }
}
