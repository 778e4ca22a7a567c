/*
 * Pairs an order-cost query with an order-cost list and gathers such pairs in IHDOrderCostsList.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
     [DataContract]
    public class IHDOrderCosts
    {
         /// <summary>
         /// DataContractSerializer does not run field initializers when deserializing. If a message
         /// omits either member, its field stays null despite these defaults.
         /// </summary>
         IHDOrderCostQry m_clsOrderCostQry=new IHDOrderCostQry ();
         IHDOrderCostList m_clsListOrderCost=new IHDOrderCostList ()  ;
         [DataMember]
        public IHDOrderCostQry clsOrderCostQry
         {
             get { return m_clsOrderCostQry; }
             set { m_clsOrderCostQry = value; }
        }  
        
        [DataMember]
        public IHDOrderCostList clsListOrderCost
        {
            get { return m_clsListOrderCost; }
            set { m_clsListOrderCost = value; }
        }

    }

    [CollectionDataContract]
   public class IHDOrderCostsList:IHDList <IHDOrderCosts>
    {
    }
}
