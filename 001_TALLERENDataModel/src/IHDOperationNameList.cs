using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 一个IHDOperationName的泛型List对象
    /// 其中对应的IHDOperationName，是医院信息平台，配置表-手术名称代码 的内容
    /// </summary>
    [CollectionDataContract]
    public class IHDOperationNameList:List<IHDOperationName>
    {
    }
}
