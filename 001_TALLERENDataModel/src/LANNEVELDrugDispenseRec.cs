/*
 * A data-contract record for one drug dispensing entry. It extends LANNEVELBaseInfo with pharmacy,
 * patient, prescription, drug, quantity and charge fields. Each property is a plain get/set over
 * its own private field with no checks, so values pass through unchanged. The dispensing time and
 * all numeric fields are nullable, so a missing value stays null rather than becoming zero or
 * DateTime.MinValue. A field added here is serialized only if it carries the DataMember attribute.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    // 药品发放记录
    [DataContract]
    public class LANNEVELDrugDispenseRec : LANNEVELBaseInfo
    {
        // 药房代码
        private string m_strPVOS;
        [DataMember]
        public string strPVOS
        {
            get { return m_strPVOS; }
            set { m_strPVOS = value; }
        }

        // 药房号
        private string m_strDispensary;
        [DataMember]
        public string strDispensary
        {
            get { return m_strDispensary; }
            set { m_strDispensary = value; }
        }

        // 发药时间
        private DateTime? m_dtDispensaryDatetime;
        /// <summary>
        /// Nullable, so a record with no dispensing time holds null and readers must check HasValue
        /// before using the date.
        /// </summary>
        [DataMember]
        public DateTime? dtDispensaryDatetime
        {
            get { return m_dtDispensaryDatetime; }
            set { m_dtDispensaryDatetime = value; }
        }

        // 开药医生
        private string m_strOrderedby;
        [DataMember]
        public string strOrderedby
        {
            get { return m_strOrderedby; }
            set { m_strOrderedby = value; }
        }

        // 住院号
        private string m_strPatientId;
        [DataMember]
        public string strPatientId
        {
            get { return m_strPatientId; }
            set { m_strPatientId = value; }
        }

        // 住院次数
        private int? m_nVisitID;
        /// <summary>
        /// Paired with strPatientId, this identifies the stay the dispensing belongs to. It is null
        /// when unknown rather than 0.
        /// </summary>
        [DataMember]
        public int? nVisitID
        {
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }

        // 处方号
        private int? m_nOrderNo;
        /// <summary>
        /// nOrderNo and nOrderSubNo together locate one item. Items from the same prescription
        /// share nOrderNo and differ in nOrderSubNo.
        /// </summary>
        [DataMember]
        public int? nOrderNo
        {
            get { return m_nOrderNo; }
            set { m_nOrderNo = value; }
        }

        // 项目子序号
        private int? m_nOrderSubNo;
        [DataMember]
        public int? nOrderSubNo
        {
            get { return m_nOrderSubNo; }
            set { m_nOrderSubNo = value; }
        }

        // 药品代码
        private string m_strDrugCode;
        [DataMember]
        public string strDrugCode
        {
            get { return m_strDrugCode; }
            set { m_strDrugCode = value; }
        }

        // 药品名称
        private string m_strDrugName;
        [DataMember]
        public string strDrugName
        {
            get { return m_strDrugName; }
            set { m_strDrugName = value; }
        }

        // 规格
        private string m_strDrugSpec;
        [DataMember]
        public string strDrugSpec
        {
            get { return m_strDrugSpec; }
            set { m_strDrugSpec = value; }
        }

        // 基本单位
        private string m_strDrugUnits;
        [DataMember]
        public string strDrugUnits
        {
            get { return m_strDrugUnits; }
            set { m_strDrugUnits = value; }
        }

        // 生厂家代码
        private string m_strFirmId;
        [DataMember]
        public string strFirmId
        {
            get { return m_strFirmId; }
            set { m_strFirmId = value; }
        }

        // 发药数量
        private int? m_nDispensaryAmount;
        /// <summary>
        /// The quantity is a whole number, so fractional amounts cannot be held here, unlike the
        /// double-valued nAmount of the outpatient prescription item.
        /// </summary>
        [DataMember]
        public int? nDispensaryAmount
        {
            get { return m_nDispensaryAmount; }
            set { m_nDispensaryAmount = value; }
        }

        // 发放者
        private string m_strDispensaryProvider;
        [DataMember]
        public string strDispensaryProvider
        {
            get { return m_strDispensaryProvider; }
            set { m_strDispensaryProvider = value; }
        }

        // 费用
        private double? m_dCosts;
        /// <summary>
        /// dCosts and dCharges are stored independently. Nothing here derives either one from the
        /// other or from the quantity.
        /// </summary>
        [DataMember]
        public double? dCosts
        {
            get { return m_dCosts; }
            set { m_dCosts = value; }
        }

        // 价格
        private double? m_dCharges;
        [DataMember]
        public double? dCharges
        {
            get { return m_dCharges; }
            set { m_dCharges = value; }
        }

        // 记帐标志
        private int? m_nChargeIndicator;
        /// <summary>
        /// Kept as a raw nullable int with no enumeration, so its meaning is set by whoever reads
        /// and writes it.
        /// </summary>
        [DataMember]
        public int? nChargeIndicator
        {
            get { return m_nChargeIndicator; }
            set { m_nChargeIndicator = value; }
        }
    }
}
