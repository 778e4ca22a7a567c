/*
 * Carries one stock-quantity row for a drug code, spec-and-firm id and storage through
 * DataContract serialization, and gathers such rows in a CollectionDataContract list. Only the
 * four DataMember properties are serialized, each under its property name.
 */
using System.Runtime.Serialization;
namespace TALLEREN.DataModel
{
    /// <summary>
    /// 库存量
    /// </summary>
    [DataContract]
    public class IHDDrugStockQuanty : IHDBaseInfo
    {
        private string m_strDrugCode;
        private string m_strDrugSpecandFirmId;
        private string m_strStorage;
        /// <summary>
        /// Nullable, so a quantity that was never set stays distinct from a stock of zero.
        /// </summary>
        private double? m_dQuanty;
        [DataMember]
        public string strDrugCode { get { return m_strDrugCode; } set { m_strDrugCode = value; } }
        [DataMember]
        public string strDrugSpecandFirmId { get { return m_strDrugSpecandFirmId; } set { m_strDrugSpecandFirmId = value; } }
        [DataMember]
        public string strStorage { get { return m_strStorage; } set { m_strStorage = value; } }
        [DataMember]
        public double? dQuanty { get { return m_dQuanty; } set { m_dQuanty = value; } }
    }
    /// <summary>
    /// 库存量集合
    /// </summary>
    [CollectionDataContract]
    public class IHDDrugStockQuantyList : IHDList<IHDDrugStockQuanty>
    {
    }
}
