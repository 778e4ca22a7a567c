using System.Runtime.Serialization;
using System.ServiceModel;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 医嘱剂量单位字典集合对象
    /// </summary>
    [CollectionDataContract]
    public class LANNEVELDosageUnitList : LANNEVELList<LANNEVELDosageUnit>
    {
        // 构造函数
        public LANNEVELDosageUnitList() { }
    }
}
