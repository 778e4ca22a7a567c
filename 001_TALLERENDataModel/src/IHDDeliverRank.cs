/*
 * Bundles one master record with its list of item rows into a single data contract, and declares a
 * collection contract for several bundles. Both parts start as new empty objects when constructed,
 * so code that builds a bundle can add items without a null check.
 */
namespace TALLEREN.DataModel
{
    /// <summary>
    /// 体温单交款（综合）
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class IHDDeliverRank : IHDBaseInfo
    {
        /// <summary>
        /// The data-contract serializer does not run field initializers. After deserialization,
        /// this field and the item list below are null if the payload omitted them, and both
        /// setters also accept null.
        /// </summary>
        private IHDDeliverRankMaster m_clsDeliverRankMaster = new IHDDeliverRankMaster();
        /// <summary>
        /// 交班概要
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public IHDDeliverRankMaster clsDeliverRankMaster
        {
            get { return this.m_clsDeliverRankMaster; }
            set { this.m_clsDeliverRankMaster = value; }
        }

        private IHDDeliverRankItemList m_clsListDeliverRankItem = new IHDDeliverRankItemList();
        /// <summary>
        /// 交班细表List
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public IHDDeliverRankItemList clsListDeliverRankItem
        {
            get { return this.m_clsListDeliverRankItem; }
            set { this.m_clsListDeliverRankItem = value; }
        }
    }
    [System.Runtime.Serialization.CollectionDataContractAttribute]
    public class IHDDeliverRankList : IHDList<IHDDeliverRank>{
    }
}
