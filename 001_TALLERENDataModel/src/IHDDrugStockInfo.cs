/*
 * Describes the stock held for one drug batch in one storeroom, for exchange as a data contract,
 * with IHDDrugStockInfoList carrying many such rows. Location, batch, expiry, quantity, pricing
 * and packaging travel together. Every property just stores or returns its private field, so
 * quantities, prices and dates are neither checked nor derived here. Numeric and date members are
 * nullable, so an absent value travels as null rather than as zero or DateTime.MinValue. The
 * property names are the serialized element names.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 药品库存信息类
    /// </summary>
    [DataContract]
    public class IHDDrugStockInfo: IHDBaseInfo
    {
        /// <summary>
        /// Storage and strSubStorage together give where the stock sits. They are independent
        /// strings, and nothing checks that the sub-location belongs to this storeroom.
        /// </summary>
        private string m_strStorage;
        /// <summary>
        /// 药材库房
        /// </summary>
        [DataMember]
        public string strStorage
        {
            get { return m_strStorage; }
            set { m_strStorage = value; }
        }
        private string m_strDrugCode;
        /// <summary>
        /// 药材编码
        /// </summary>
        [DataMember]
        public string strDrugCode
        {
            get { return m_strDrugCode; }
            set { m_strDrugCode = value; }
        }
        private string m_strDrugSpec;
        /// <summary>
        /// 药材规格
        /// </summary>
        [DataMember]
        public string strDrugSpec
        {
            get { return m_strDrugSpec; }
            set { m_strDrugSpec = value; }
        }
        private string m_strUnits;
        /// <summary>
        /// 药品单位
        /// </summary>
        [DataMember]
        public string strUnits
        {
            get { return m_strUnits; }
            set { m_strUnits = value; }
        }
        /// <summary>
        /// Serialized under this exact property name. The data contract serializer matches names
        /// exactly, so an incoming element with any other spelling leaves this member null.
        /// </summary>
        private string m_strBathchNo;
        /// <summary>
        /// 批次号
        /// </summary>
        [DataMember]
        public string strBathchNo 
        {
            get { return m_strBathchNo; }
            set { m_strBathchNo = value; }
        }
        /// <summary>
        /// Null means no expiry date was supplied. Nothing here compares the date with the current
        /// time, so an expired batch is carried like any other.
        /// </summary>
        private DateTime? m_dtExpireDate;
        /// <summary>
        /// 保质期
        /// </summary>
        [DataMember]
        public DateTime? dtExpireDate 
        {
            get { return m_dtExpireDate; }
            set { m_dtExpireDate = value; }
        }
        private string m_strFirmID;
        /// <summary>
        /// 生产厂商
        /// </summary>
        [DataMember]
        public string strFirmID 
        {
            get { return m_strFirmID; }
            set { m_strFirmID = value; }
        }
        /// <summary>
        /// This is the quantity of this batch only, and no total across batches is kept. A caller
        /// summing two rows with 30 and 20 gets 50. If either is null, a plain + makes the whole
        /// sum null, so use GetValueOrDefault() when a missing count should be treated as 0.
        /// </summary>
        private double? m_dQuantity;
        /// <summary>
        /// 数量（批次）
        /// </summary>
        [DataMember]
        public double? dQuantity 
        {
            get { return m_dQuantity; }
            set { m_dQuantity = value; }
        }
        private int? m_nSupplyIndicator;
        /// <summary>
        /// 供药标识
        /// </summary>
        [DataMember]
        public int? nSupplyIndicator 
        {
            get { return m_nSupplyIndicator; }
            set { m_nSupplyIndicator = value; }
        }
        /// <summary>
        /// Purchase price and dDisCount sit side by side but are never combined here. This class
        /// computes no discounted price, and the code does not fix whether the discount is a
        /// fraction or a percentage.
        /// </summary>
        private double? m_dPurchasePrice;
        /// <summary>
        /// 采购价
        /// </summary>
        [DataMember]
        public double? dPurchasePrice 
        {
            get { return m_dPurchasePrice; }
            set { m_dPurchasePrice = value; }
        }
        private double? m_dDisCount;
        /// <summary>
        /// 药品折扣
        /// </summary>
        [DataMember]
        public double? dDisCount 
        {
            get { return m_dDisCount; }
            set { m_dDisCount = value; }
        }
        private string m_strPackageSpec;
        /// <summary>
        /// 包装规格
        /// </summary>
        [DataMember]
        public string strPackageSpec 
        {
            get { return m_strPackageSpec; }
            set { m_strPackageSpec = value; }
        }
        private string m_strPackageUnits;
        /// <summary>
        /// 包装单位
        /// </summary>
        [DataMember]
        public string strPackageUnits
        {
            get { return m_strPackageUnits; }
            set { m_strPackageUnits = value; }
        }
        private string m_strSubStorage;
        /// <summary>
        /// 库位
        /// </summary>
        [DataMember]
        public string strSubStorage
        {
            get { return m_strSubStorage; }
            set { m_strSubStorage = value; }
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
        /// Typed decimal?, so the exact decimal digits survive serialization, unlike the double?
        /// members of this class.
        /// </summary>
        private decimal? m_dPerAmount;
        /// <summary>
        /// 按年龄算剂量的数量
        /// </summary>
        [DataMember]
        public decimal? dPerAmount
        {
            get { return m_dPerAmount; }
            set { m_dPerAmount = value; }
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
    }
}
