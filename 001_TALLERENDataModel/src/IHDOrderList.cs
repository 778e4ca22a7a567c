namespace TALLEREN.DataModel
{ 
    /// <summary>
    /// 取得医嘱结果的List
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute()]
    public class IHDOrderList : IHDList<IHDOrder>
    {
       
    }
}
