using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 药品库存信息列表
    /// </summary>
    [CollectionDataContract]
    public class IHDDrugStockInfoList: IHDList<IHDDrugStockInfo>
    {
    }
}
