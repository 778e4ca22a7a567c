/*
 * Extends the drug stock record with an upper-level stock figure and a drug name. It also declares
 * a collection type so lists of these records serialize as a data-contract collection.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    // 药品库存效期信息
    [DataContract]
    public class LANNEVELDrugStockExpInfo : LANNEVELDrugStockInfo
    {
        // 上一级库存
        private int? m_nUpperLevel;
        /// <summary>
        /// Nullable, so an absent upper-level figure is null rather than a zero stock.
        /// </summary>
        [DataMember]
        public int? nUpperLevel
        {
            get { return m_nUpperLevel; }
            set { m_nUpperLevel = value; }
        }

        // 药品名称
        private string m_strDrugName;
        [DataMember]
        public string strDrugName
        {
            get { return m_strDrugName; }
            set { m_strDrugName = value; }
        }
    }

    // 药品库存效期信息列表
    [CollectionDataContract]
    public class LANNEVELDrugStockExpInfoList : LANNEVELList<LANNEVELDrugStockExpInfo>
    {
    }
}
