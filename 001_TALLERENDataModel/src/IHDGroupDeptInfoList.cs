using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 组科室信息列表类
    /// </summary>
     [CollectionDataContract(Name = "IHDGroupDeptInfoList", ItemName = "IHDGroupDeptInfo")]
     public  class IHDGroupDeptInfoList : IHDList<IHDGroupDeptInfo>
     { 

     
     }
}
